/*
 * Declares the ADODB connection interfaces as embedded COM interop types: the ConnectionString
 * property, Open and Close, and the Error description. _Connection extends Connection15 and
 * redeclares ConnectionString with new, so both interfaces bind it to DispId 0.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
    [ComImport, DefaultMember("ConnectionString"), Guid("00001515-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface Connection15 : _ADO
    {
        [DispId(0)]
        string ConnectionString { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, Guid("00000500-0000-0010-8000-00AA006D2EA4"), DefaultMember("Description"), TypeIdentifier]
    public interface Error
    {
        [DispId(0)]
        string Description { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [DefaultMember("ConnectionString"), Guid("00001550-0000-0010-8000-00AA006D2EA4"), ComImport, TypeIdentifier]
    public interface _Connection : Connection15
    {
        [DispId(0)]
        new string ConnectionString { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Close and Open are bound by DispIds 5 and 10, which must match the ADODB type library.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        void Open([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string ConnectionString, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UserID, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Password, [In, Optional, DefaultParameterValue(-1)] int Options);
    }
}
