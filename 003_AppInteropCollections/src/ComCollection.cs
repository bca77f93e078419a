using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace App.Interop.Collections
{
    /// <summary>
    /// ComImport with this Guid binds the class to the COM object; the extern members have no
    /// managed body and are dispatched to it.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisibleAttribute(true)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("F935DC2A-1CF0-11D0-ADB9-00C04FD58A0B")]
    public class ComCollection : ICountable, IRemovableByName, IEnumerable
    {
        [DispIdAttribute(1), MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id; the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [DispIdAttribute(-4), MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The name is passed as a BSTR.
        /// </summary>
        [DispIdAttribute(1001), MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name);
    }
}
