/*
 * Declares the hotkey delegate and the receive-state and range-type enums. CDataCalculate uses
 * ERangeType.
 */
using System.Windows.Forms;

namespace PRIDENO.WinformApplication.Methods
{
    public delegate void HotkeyEventHandler(int hotKeyID);
    public enum EReceiveState
    {
        数据收到,
        数据未收到,
        数据合格,
        数据不合格
    }
    public enum ERangeType
    {
        Curr0_20mA,
        Curr4_20mA,
        Vol0_10V
    }
}
