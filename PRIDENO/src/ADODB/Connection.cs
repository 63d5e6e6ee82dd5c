/*
 * Declares the ADODB _ADO base interface that Connection15 extends, and the Connection coclass
 * interface over _Connection, so new Connection() creates the ADODB connection object. The GUIDs
 * are those of the ADODB type library.
 */
using System;
using System.Runtime.InteropServices;

namespace ADODB
{
    [ComImport, Guid("00000534-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface _ADO
    {
    }

    [ComImport, Guid("00001550-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(ConnectionClass)), TypeIdentifier]
    public interface Connection : _Connection
    {
    }

    [ComImport, Guid("00000514-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class ConnectionClass
    {
    }
}
