/*
 * Lists the message box kinds. CalculateKB passes Error when its fit fails.
 */
using System.Windows.Forms;

namespace PRIDENO.WinformApplication.Methods
{
    public enum MsgboxType 
    {
        Warning,
        Information,
        Error
    }
}
