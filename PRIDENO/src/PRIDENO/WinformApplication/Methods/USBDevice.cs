/*
 * Declares two plain data structs with sequential field layout. PnPEntityInfo holds a device's
 * text identifiers, vendor and product IDs, and class GUID. USBControllerDevice pairs two strings,
 * Antecedent and Dependent.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Management;

namespace PRIDENO.WinformApplication.Methods
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PnPEntityInfo
    {
        public string PNPDeviceID;
        public string Name;
        public string Description;
        public string Service;
        public string Status;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public Guid ClassGuid;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct USBControllerDevice
    {
        public string Antecedent;
        public string Dependent;
    }
}
