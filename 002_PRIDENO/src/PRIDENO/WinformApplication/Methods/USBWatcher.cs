/*
 * USBWatcher is an empty class with no members.
 */
using System.Management;

namespace PRIDENO.WinformApplication.Methods
{
    class USBWatcher
    {
        
    }
}
