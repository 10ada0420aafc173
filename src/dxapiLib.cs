/*
 * Declares the managed view of a dispatch-based COM control: one interface of callable methods,
 * one of outgoing events, and the plumbing that turns those outgoing calls into .NET events. Calls
 * made through _Ddxapi or dxapi reach the control by dispatch identifier, with strings marshalled
 * as BSTR and results as VARIANT. Subscribing to an event on a dxapi reference reaches
 * _DdxapiEvents_EventProvider, which looks up the control's connection point for _DdxapiEvents
 * once and advises a fresh _DdxapiEvents_SinkHelper for every handler added. When the control
 * calls an event method on a sink, the sink forwards the arguments to the one delegate it holds.
 * Removing a handler unadvises, by its cookie, the first sink holding an equal delegate.
 */
namespace dxapiLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _Ddxapi exposed interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("6586855C-BB29-434E-ACFE-C4533EDABD3D")]
    public interface _Ddxapi {
        
        /// <summary>
        /// Members are reached through IDispatch by their DispIdAttribute values, not by their
        /// order in this interface. Each number must match the control's own dispatch identifier,
        /// so reordering members is harmless but renumbering one sends the call to a different
        /// control method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
        
        /// <summary>
        /// Every method except AboutBox returns a VARIANT (UnmanagedType.Struct on an object
        /// return). It arrives boxed as whatever type the control put in it, so callers must check
        /// or convert the runtime type rather than assume one. Both arguments go to the control as
        /// BSTRs, and a null string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Login([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string username, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string password);
        
        /// <summary>
        /// dest_port and conf_code are passed as 32-bit signed integers with no range check here,
        /// so any value, including a negative one, reaches the control unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Connect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dest_host, int dest_port, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string conf_data, int conf_code);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object FinishMessageProcess([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_id);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetField([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string field_name);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object InitMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object LastAcknowledgedMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string date, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_id);
        
        /// <summary>
        /// Parameterless methods such as this one still return a VARIANT; if the control leaves it
        /// empty, the caller receives null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Logout();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SetField([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string field_name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string new_value);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object AddLoginCondition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string field_name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cond_operation, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string eq_value);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object TakeMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_id);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetNextFieldName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string field_name);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendMessageTo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string address_data);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetCompilationType();
        
        /// <summary>
        /// The answer comes back as a VARIANT rather than a bool, so it needs the same runtime type
        /// check as every other result here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object IsDefined([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string field_name);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetVersion();
    }
    
    /// <summary>
    /// dxapi coclass interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6586855C-BB29-434E-ACFE-C4533EDABD3D")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(dxapiClass))]
    public interface dxapi : _Ddxapi, _DdxapiEvents_Event {
    }
    
    /// <summary>
    /// _Ddxapi Events interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("D1ABD525-28AA-4CC3-97FF-79F5DB2E0B51")]
    public interface _DdxapiEvents {
        
        /// <summary>
        /// The control calls these methods on each advised sink by the DispIdAttribute values 1 to
        /// 6, which must match its own event identifiers. The GUID declared on this interface is
        /// what the event provider passes to FindConnectionPoint, so it must be the identifier the
        /// control's connection point is registered under.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnConnection(int result_code);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDisconnection(int reason_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string reason_text);
        
        /// <summary>
        /// The two ints and two BSTRs are handed to the OnError delegate in this order;
        /// next_action_code and next_action_data are not interpreted anywhere in this code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnError(int error_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string error_text, int next_action_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string next_action_data);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDataReceived([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string source_id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_data);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStatusChanged(int status_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string status_text);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMessageReceived([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_id);
    }
    
    /// <summary>
    /// Each delegate copies the parameter list of the matching _DdxapiEvents method, so a sink can
    /// forward the arguments unchanged. ComVisibleAttribute(false) keeps these delegate types out
    /// of what COM sees.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DdxapiEvents_OnConnectionEventHandler(int result_code);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DdxapiEvents_OnDisconnectionEventHandler(int reason_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string reason_text);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DdxapiEvents_OnErrorEventHandler(int error_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string error_text, int next_action_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string next_action_data);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DdxapiEvents_OnDataReceivedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string source_id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_data);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DdxapiEvents_OnStatusChangedEventHandler(int status_code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string status_text);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DdxapiEvents_OnMessageReceivedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message_id);
    
    /// <summary>
    /// _DdxapiEvents managed event interface
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DdxapiEvents), typeof(_DdxapiEvents_EventProvider))]
    public interface _DdxapiEvents_Event {
        
        /// <summary>
        /// Through ComEventInterfaceAttribute, the runtime routes adding or removing a handler on a
        /// dxapi reference to the matching accessor of _DdxapiEvents_EventProvider. None of these
        /// events carries a return value back to the control.
        /// </summary>
        event _DdxapiEvents_OnConnectionEventHandler OnConnection;
        
        event _DdxapiEvents_OnDisconnectionEventHandler OnDisconnection;
        
        event _DdxapiEvents_OnErrorEventHandler OnError;
        
        event _DdxapiEvents_OnDataReceivedEventHandler OnDataReceived;
        
        event _DdxapiEvents_OnStatusChangedEventHandler OnStatusChanged;
        
        event _DdxapiEvents_OnMessageReceivedEventHandler OnMessageReceived;
    }
    
    /// <summary>
    /// ClassInterfaceType.None makes COM see this object only through the _DdxapiEvents it
    /// implements, which is the interface the connection point is advised with. The provider fills
    /// in one of the six delegate fields per sink, so a sink forwards one event and lets the other
    /// five fall through.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DdxapiEvents_SinkHelper : _DdxapiEvents {
        
        /// <summary>
        /// These fields are public so the provider can assign the handler after Advise and its
        /// remove predicates can compare it. At most one of the six is non-null on a sink the
        /// provider created.
        /// </summary>
        public _DdxapiEvents_OnConnectionEventHandler m_OnConnectionDelegate;
        
        public _DdxapiEvents_OnDisconnectionEventHandler m_OnDisconnectionDelegate;
        
        public _DdxapiEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public _DdxapiEvents_OnDataReceivedEventHandler m_OnDataReceivedDelegate;
        
        public _DdxapiEvents_OnStatusChangedEventHandler m_OnStatusChangedDelegate;
        
        public _DdxapiEvents_OnMessageReceivedEventHandler m_OnMessageReceivedDelegate;
        
        /// <summary>
        /// Holds the cookie Advise returns for this sink. Unadvise needs exactly this value, so it
        /// must not change while the sink is advised. It stays zero until Advise succeeds.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each sink is advised for the whole interface, so the control may call any of these
        /// methods on it, including ones it holds no handler for; the null check drops those.
        /// Example: with one OnError and one OnConnection handler there are two sinks. An OnError
        /// call reaches both, but only the sink holding the OnError delegate invokes anything.
        /// </summary>
        public void OnConnection(int result_code) {
            if ((this.m_OnConnectionDelegate != null)) {
                this.m_OnConnectionDelegate(result_code);
            }
            else {
                return;
            }
        }
        
        public void OnDisconnection(int reason_code, string reason_text) {
            if ((this.m_OnDisconnectionDelegate != null)) {
                this.m_OnDisconnectionDelegate(reason_code, reason_text);
            }
            else {
                return;
            }
        }
        
        public void OnError(int error_code, string error_text, int next_action_code, string next_action_data) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(error_code, error_text, next_action_code, next_action_data);
            }
            else {
                return;
            }
        }
        
        public void OnDataReceived(string source_id, string message_name, string message_data) {
            if ((this.m_OnDataReceivedDelegate != null)) {
                this.m_OnDataReceivedDelegate(source_id, message_name, message_data);
            }
            else {
                return;
            }
        }
        
        public void OnStatusChanged(int status_code, string status_text) {
            if ((this.m_OnStatusChangedDelegate != null)) {
                this.m_OnStatusChangedDelegate(status_code, status_text);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// As with the other five methods, returning without a handler is silent, and the control
        /// gets no sign of whether anyone listened.
        /// </summary>
        public void OnMessageReceived(string message_type, string message_id) {
            if ((this.m_OnMessageReceivedDelegate != null)) {
                this.m_OnMessageReceivedDelegate(message_type, message_id);
            }
            else {
                return;
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only this assembly's provider creates sinks. A sink
        /// starts with no handler and a zero cookie; AdviseSink sets the cookie and the event add
        /// accessor sets the handler.
        /// </summary>
        internal _DdxapiEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnConnectionDelegate = null;
            this.m_OnDisconnectionDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m_OnDataReceivedDelegate = null;
            this.m_OnStatusChangedDelegate = null;
            this.m_OnMessageReceivedDelegate = null;
        }
    }
    
    /// <summary>
    /// Hooks managed handlers to the control's _DdxapiEvents connection point, one sink per handler.
    /// </summary>
    internal sealed class _DdxapiEvents_EventProvider : _DdxapiEvents_Event {
        
        /// <summary>
        /// Found once in the constructor and used for every Advise and Unadvise; the provider holds
        /// no other link to the control.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Holds one entry per added handler, in the order added. The list keeps each advised sink
        /// reachable and holds the cookie that removal needs.
        /// </summary>
        private System.Collections.Generic.List<_DdxapiEvents_SinkHelper> m_aEventSinkHelpers;
        
        public _DdxapiEvents_EventProvider(object pSrc) {
            // The lookup key is the GUID declared on _DdxapiEvents, so the connection point found
            // is the one that calls that interface's methods. The cast throws InvalidCastException
            // when pSrc does not implement IConnectionPointContainer, and then no provider is
            // built.
            System.Guid eventsGuid = typeof(_DdxapiEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pSrc)).FindConnectionPoint(ref eventsGuid, out this.m_ConnectionPoint);
            // Starts empty; sinks appear only as handlers are added.
            this.m_aEventSinkHelpers = new System.Collections.Generic.List<_DdxapiEvents_SinkHelper>();
        }
        
        /// <summary>
        /// Creates a sink, advises it and keeps it; the caller sets its handler.
        /// </summary>
        private _DdxapiEvents_SinkHelper AdviseSink() {
            _DdxapiEvents_SinkHelper sink = new _DdxapiEvents_SinkHelper();
            // Advise runs before the caller assigns the handler, so an event fired in between
            // meets a null delegate and is dropped. If Advise throws, the sink is never added to
            // the list, leaving nothing to unadvise.
            this.m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            // Adding the same handler twice creates two sinks here, so it is invoked twice per
            // event until it is removed twice.
            this.m_aEventSinkHelpers.Add(sink);
            return sink;
        }
        
        /// <summary>
        /// Unadvises and drops the first kept sink that holds the handler.
        /// </summary>
        private void UnadviseSink(System.Predicate<_DdxapiEvents_SinkHelper> holdsHandler) {
            // FindIndex returns -1 when no sink matches, so removing a handler that was never
            // added, or was already removed, does nothing. When the same handler was added more
            // than once, the earliest-added sink is the one chosen.
            int index = this.m_aEventSinkHelpers.FindIndex(holdsHandler);
            if ((index >= 0)) {
                // Unadvise uses this sink's own cookie and runs before RemoveAt, so if it throws,
                // the sink stays in the list with its cookie still recorded.
                this.m_ConnectionPoint.Unadvise(this.m_aEventSinkHelpers[index].m_dwCookie);
                this.m_aEventSinkHelpers.RemoveAt(index);
            }
        }
        
        /// <summary>
        /// Each add accessor gives the handler its own sink and connection. The matching remove
        /// finds that sink by the delegate stored in this event's field.
        /// </summary>
        public event _DdxapiEvents_OnConnectionEventHandler OnConnection {
            add { this.AdviseSink().m_OnConnectionDelegate = value; }
            // The null test skips sinks that hold a different event, whose field for this one is
            // null. Equals matches delegates with the same target and method, so removing a
            // handler matches a sink added with that handler even though each subscription builds
            // a separate delegate instance.
            remove { this.UnadviseSink(sink => ((sink.m_OnConnectionDelegate != null) && sink.m_OnConnectionDelegate.Equals(value))); }
        }
        
        public event _DdxapiEvents_OnDisconnectionEventHandler OnDisconnection {
            add { this.AdviseSink().m_OnDisconnectionDelegate = value; }
            remove { this.UnadviseSink(sink => ((sink.m_OnDisconnectionDelegate != null) && sink.m_OnDisconnectionDelegate.Equals(value))); }
        }
        
        public event _DdxapiEvents_OnErrorEventHandler OnError {
            add { this.AdviseSink().m_OnErrorDelegate = value; }
            remove { this.UnadviseSink(sink => ((sink.m_OnErrorDelegate != null) && sink.m_OnErrorDelegate.Equals(value))); }
        }
        
        public event _DdxapiEvents_OnDataReceivedEventHandler OnDataReceived {
            add { this.AdviseSink().m_OnDataReceivedDelegate = value; }
            remove { this.UnadviseSink(sink => ((sink.m_OnDataReceivedDelegate != null) && sink.m_OnDataReceivedDelegate.Equals(value))); }
        }
        
        public event _DdxapiEvents_OnStatusChangedEventHandler OnStatusChanged {
            add { this.AdviseSink().m_OnStatusChangedDelegate = value; }
            remove { this.UnadviseSink(sink => ((sink.m_OnStatusChangedDelegate != null) && sink.m_OnStatusChangedDelegate.Equals(value))); }
        }
        
        public event _DdxapiEvents_OnMessageReceivedEventHandler OnMessageReceived {
            // Like the five accessors above it, removal here unadvises at most one sink per call,
            // even when the same handler was added several times.
            add { this.AdviseSink().m_OnMessageReceivedDelegate = value; }
            remove { this.UnadviseSink(sink => ((sink.m_OnMessageReceivedDelegate != null) && sink.m_OnMessageReceivedDelegate.Equals(value))); }
        }
    }
}
