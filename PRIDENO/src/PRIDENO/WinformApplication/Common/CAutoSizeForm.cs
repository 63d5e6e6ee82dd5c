/*
 * Scales a form's controls with the form. controllInitializeSize records the form's size and every
 * control's position, size and font; controlAutoSize then sets each recorded control to those
 * values times the ratio between the form's current and recorded size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PRIDENO.WinformApplication.Common
{
    public class CAutoSizeForm
    {
        private struct ControlRect
        {
            public Control Ctrl;
            public Rectangle Bounds;
            public Font Font;
        }

        private Size formSize;
        private List<ControlRect> oldCtrl = new List<ControlRect>();

        /// 记录窗体及其所有控件的初始大小、位置和字体
        public void controllInitializeSize(Control mForm)
        {
            formSize = mForm.Size;
            oldCtrl.Clear();
            AddControl(mForm);
        }

        private void AddControl(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                ControlRect rect = new ControlRect();
                rect.Ctrl = c;
                rect.Bounds = c.Bounds;
                rect.Font = c.Font;
                oldCtrl.Add(rect);
                AddControl(c);
            }
        }

        /// 按窗体当前大小缩放所有控件
        public void controlAutoSize(Control mForm)
        {
            if (oldCtrl.Count == 0 || formSize.Width == 0 || formSize.Height == 0)
            {
                return;
            }
            float wScale = (float)mForm.Width / formSize.Width;
            float hScale = (float)mForm.Height / formSize.Height;
            foreach (ControlRect rect in oldCtrl)
            {
                rect.Ctrl.Bounds = new Rectangle((int)(rect.Bounds.Left * wScale), (int)(rect.Bounds.Top * hScale),
                                                 (int)(rect.Bounds.Width * wScale), (int)(rect.Bounds.Height * hScale));
                rect.Ctrl.Font = new Font(rect.Font.FontFamily, rect.Font.Size * System.Math.Min(wScale, hScale), rect.Font.Style, rect.Font.Unit, rect.Font.GdiCharSet);
            }
        }
    }
}
