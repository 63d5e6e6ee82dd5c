/*
 * Declares the ADOX catalog types used to build database schemas: the column data-type and
 * key-type enums, plus the Columns, Keys, Tables, Properties and Property COM interfaces. The
 * TypeIdentifier attributes make these embedded interop types, matched to the ADOX type library by
 * GUID and name rather than by a referenced interop assembly. Each interface declares only the
 * members this code calls. The collections inherit the _Collection base, and each Append adds a
 * new item to its catalog collection.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADOX
{
    /// <summary>
    /// These numeric values are passed straight to ADOX as data-type codes, so they must keep these
    /// exact numbers.
    /// </summary>
    [TypeIdentifier("00000600-0000-0010-8000-00aa006d2ea4", "ADOX.DataTypeEnum")]
    public enum DataTypeEnum
    {
        adEmpty = 0,
        adTinyInt = 16,
        adSmallInt = 2,
        adInteger = 3,
        adBigInt = 20,
        adUnsignedTinyInt = 17,
        adUnsignedSmallInt = 18,
        adUnsignedInt = 19,
        adUnsignedBigInt = 21,
        adSingle = 4,
        adDouble = 5,
        adCurrency = 6,
        adDecimal = 14,
        adNumeric = 131,
        adBoolean = 11,
        adError = 10,
        adUserDefined = 132,
        adVariant = 12,
        adIDispatch = 9,
        adIUnknown = 13,
        adGUID = 72,
        adDate = 7,
        adDBDate = 133,
        adDBTime = 134,
        adDBTimeStamp = 135,
        adBSTR = 8,
        adChar = 129,
        adVarChar = 200,
        adLongVarChar = 201,
        adWChar = 130,
        adVarWChar = 202,
        adLongVarWChar = 203,
        adBinary = 128,
        adVarBinary = 204,
        adLongVarBinary = 205,
        adChapter = 136,
        adFileTime = 64,
        adPropVariant = 138,
        adVarNumeric = 139
    }

    [TypeIdentifier("00000600-0000-0010-8000-00aa006d2ea4", "ADOX.KeyTypeEnum")]
    public enum KeyTypeEnum
    {
        adKeyPrimary = 1,
        adKeyForeign = 2,
        adKeyUnique = 3
    }

    [ComImport, DefaultMember("Item"), TypeIdentifier, Guid("0000061D-0000-0010-8000-00AA006D2EA4")]
    public interface Columns : _Collection
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, DefaultParameterValue(DataTypeEnum.adVarWChar)] DataTypeEnum Type, [In, Optional, DefaultParameterValue(0)] int DefinedSize);
    }

    /// <summary>
    /// Value is the default member at DispId 0, so reading or setting a Property goes through it.
    /// </summary>
    [ComImport, Guid("00000503-0000-0010-8000-00AA006D2EA4"), DefaultMember("Value"), TypeIdentifier]
    public interface Property
    {
        [DispId(0)]
        object Value { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    [ComImport, Guid("00000504-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface Properties : _Collection
    {
        [DispId(0x00000000)]
        Property this[[In, MarshalAs(UnmanagedType.Struct)] object Item] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, TypeIdentifier, Guid("00000623-0000-0010-8000-00AA006D2EA4"), DefaultMember("Item")]
    public interface Keys : _Collection
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, DefaultParameterValue(KeyTypeEnum.adKeyPrimary)] KeyTypeEnum Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string RelatedTable, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string RelatedColumn);
    }

    [ComImport, Guid("00000611-0000-0010-8000-00AA006D2EA4"), DefaultMember("Item"), TypeIdentifier]
    public interface Tables : _Collection
    {
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }
}
