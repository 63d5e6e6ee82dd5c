/*
 * Stand-in for Sunisoft.IrisSkin.SkinEngine, a third-party skin engine that no package registry
 * serves. It holds the settings that Frm_Main's designer gives it and paints nothing: with no
 * SkinFile the forms keep the plain Windows Forms look.
 */
using System.ComponentModel;
using System.Drawing;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public bool __DrawButtonFocusRectangle { get; set; }
        public Color DisabledButtonTextColor { get; set; }
        public Color DisabledMenuFontColor { get; set; }
        public Color InactiveCaptionColor { get; set; }
        public string SerialNumber { get; set; }
        public string SkinFile { get; set; }
    }
}
