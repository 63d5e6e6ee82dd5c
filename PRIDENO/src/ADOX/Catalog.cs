/*
 * Declares the ADOX Catalog, Table and Column COM types and the _Collection base that Columns,
 * Keys, Tables and Properties extend, with the members AccessHelper calls. Each coclass interface
 * names its COM class through CoClass, so new Catalog(), new Table() and new Column() create the
 * ADOX objects. The GUIDs are those of the ADOX type library.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADOX
{
    /// <summary>
    /// Has no members; TypeIdentifier makes the runtime treat types with the same GUID as one, so
    /// this serves only as a typed handle matched by its GUID.
    /// </summary>
    [ComImport, Guid("00000512-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface _Collection
    {
    }

    /// <summary>
    /// DispId 0 is the COM default member, so Tables is the catalog's default property, as
    /// DefaultMember also states.
    /// </summary>
    [ComImport, Guid("00000603-0000-0010-8000-00AA006D2EA4"), DefaultMember("Tables"), TypeIdentifier]
    public interface _Catalog
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means these members have no managed body; each
        /// call goes through COM interop to the object.
        /// </summary>
        [DispId(0)]
        Tables Tables { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read back as a VARIANT and set as an IDispatch, so an ADODB connection object can be
        /// assigned to bind the catalog to a database.
        /// </summary>
        [DispId(1)]
        object ActiveConnection { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// Takes the connection string as a BSTR and returns the resulting connection as a VARIANT;
        /// in ADOX this creates a new database.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Create([In, MarshalAs(UnmanagedType.BStr)] string ConnectString);
    }

    /// <summary>
    /// Same GUID as _Catalog, so both name one COM interface; the CLSID to create comes from
    /// CatalogClass.
    /// </summary>
    [ComImport, Guid("00000603-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(CatalogClass)), TypeIdentifier]
    public interface Catalog : _Catalog
    {
    }

    /// <summary>
    /// With ClassInterfaceType.None no class interface is exposed, so members are reached only
    /// through the interfaces above.
    /// </summary>
    [ComImport, Guid("00000602-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class CatalogClass
    {
    }

    /// <summary>
    /// Columns is the default member at DispId 0.
    /// </summary>
    [ComImport, Guid("00000610-0000-0010-8000-00AA006D2EA4"), DefaultMember("Columns"), TypeIdentifier]
    public interface _Table
    {
        [DispId(0)]
        Columns Columns { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        string Name { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Read-only: keys are added to the returned collection, not assigned.
        /// </summary>
        [DispId(4)]
        Keys Keys { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("00000610-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(TableClass)), TypeIdentifier]
    public interface Table : _Table
    {
    }

    [ComImport, Guid("00000609-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class TableClass
    {
    }

    [ComImport, Guid("0000061C-0000-0010-8000-00AA006D2EA4"), DefaultMember("Name"), TypeIdentifier]
    public interface _Column
    {
        /// <summary>
        /// Here Name, not Columns, holds DispId 0, so it is the column's default member.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Set together with Type; in ADOX it is the maximum size for variable-length types.
        /// </summary>
        [DispId(3)]
        int DefinedSize { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(8)]
        DataTypeEnum Type { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(9)]
        Properties Properties { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Settable; in ADOX a column's provider-specific Properties can be read or set only once
        /// it has a parent catalog.
        /// </summary>
        [DispId(10)]
        Catalog ParentCatalog { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// Same pattern as Catalog: the GUID matches _Column, and ColumnClass gives the CLSID.
    /// </summary>
    [ComImport, Guid("0000061C-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(ColumnClass)), TypeIdentifier]
    public interface Column : _Column
    {
    }

    [ComImport, Guid("0000061B-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class ColumnClass
    {
    }
}
