/*
 * Declares managed bindings for a COM component: a coclass whose methods the runtime forwards to
 * the underlying COM object, the dispatch interface those methods come from, and a hidden helper
 * type meant for receiving the object's events. Calls on MSIOffClass have no managed body and are
 * routed by their DispIds, so the numbers on the class and on _DMSIOff must match one for one.
 * ClassInterfaceType.None on both classes stops the runtime from generating an extra class
 * interface, so COM sees only the interfaces each class lists.
 */
namespace MSIOFFLib {
    /// <summary>
    /// Definition of the hidden _DMSIOffEvents_SinkHelper
    ///    coclass. We'll be using this CoClass to hook _DMSIOffEvents
    ///    connection points, and we'll A) hide it from the user and B) use
    ///    it to implement managed _DMSIOffEvents interface which will allow the
    ///    actual user coclass (MSIOffClass)
    ///    to act as an event broadcaster.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DMSIOffEvents_SinkHelper : _DMSIOffEvents {
        
        /// <summary>
        /// Connection cookie for the event hookup. It holds zero from construction, and nothing in
        /// this file assigns it any other value.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly can create the helper. It starts unconnected,
        /// with a zero cookie.
        /// </summary>
        internal _DMSIOffEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// Definition of the (coclass) MSIOffClass.
    ///    The user should instantiate this class, and hook a managed event handler to 
    ///    it.  The implementation of the managed event handler will be called on
    ///    _DMSIOffEvents callbacks.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("74304483-AC4B-11D1-A50A-00C04FD7A1BD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MSIOFFLib._DMSIOffEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MSIOffClass : _DMSIOff, MSIOff, _DMSIOffEvents_Event {
        
        /// <summary>
        /// Extern plus InternalCall means the runtime supplies the body by calling into the COM
        /// object, and PreserveSig keeps the signature exactly as declared. pCancel is passed by
        /// reference, so the component can write a value back that the caller reads after the call
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void MSInfoRefresh(int fForSave, ref int pCancel);
        
        /// <summary>
        /// The file name is marshaled as a BSTR, the length-prefixed COM string type. The int
        /// result is handed back to the caller as the component returns it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int MSInfoLoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szFileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void MSInfoSelectAll();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void MSInfoCopy();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void MSInfoUpdateView();
        
        /// <summary>
        /// dwMSInfoView, pBuffer and dwLength are passed through to the component in that order.
        /// pBuffer is by reference, so the component may change it before returning, and the int
        /// result goes back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int MSInfoGetData(int dwMSInfoView, ref int pBuffer, int dwLength);
    }
    
    /// <summary>
    /// Definition of the _DMSIOff interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("74304481-AC4B-11D1-A50A-00C04FD7A1BD")]
    public interface _DMSIOff {
        
        /// <summary>
        /// The interface is IDispatch-based, so each call is resolved by its DispId rather than by
        /// its position in the declaration. Reordering these members does not change which
        /// component method runs, but changing a DispId does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void MSInfoRefresh(int fForSave, ref int pCancel);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int MSInfoLoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szFileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void MSInfoSelectAll();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void MSInfoCopy();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void MSInfoUpdateView();
        
        /// <summary>
        /// Uses the same DispId 7 as MSIOffClass.MSInfoGetData. The class implements this
        /// interface, so in C# both declarations need identical parameter lists and return types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int MSInfoGetData(int dwMSInfoView, ref int pBuffer, int dwLength);
    }
}
