namespace MSIOFFLib {
    /// <summary>
    /// Definition of the _DMSIOffEvents dispinterface: the events MSIOffClass raises. Its IID
    /// is the one _DMSIOffEvents_EventProvider.Init asks the connection point container for.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("74304482-AC4B-11D1-A50A-00C04FD7A1BD")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DMSIOffEvents {
    }
    
    /// <summary>
    /// Managed event interface of _DMSIOffEvents. The runtime routes its add and remove calls
    /// to _DMSIOffEvents_EventProvider, which hooks the component's connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DMSIOffEvents), typeof(_DMSIOffEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _DMSIOffEvents_Event {
    }
    
    /// <summary>
    /// Definition of the MSIOff coclass interface. "new MSIOff()" creates an MSIOffClass, which
    /// offers the _DMSIOff methods and the _DMSIOffEvents events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("74304481-AC4B-11D1-A50A-00C04FD7A1BD")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MSIOffClass))]
    public interface MSIOff : _DMSIOff, _DMSIOffEvents_Event {
    }
}
