/*
 * Declares the COM source interface IAppEvents, one delegate per callback, and the event interface
 * IAppEvents_Event that clients subscribe to, which its ComEventInterface attribute ties to
 * IAppEvents_EventProvider. The provider implements each event explicitly and passes every added
 * or removed handler to the matching add_ or remove_ method. It keeps the connection point in
 * m_ConnectionPoint and the sink helpers, each carrying a cookie, in m_aEventSinkHelpers. Finalize
 * is the teardown step: it unadvises each listed helper, releases the connection point and clears
 * both fields.
 */
namespace ObneTro
{
    
    /// <summary>
    /// The source interface: the callbacks that the source makes on every advised sink. The GUID
    /// is the interface identifier that the provider asks the connection point container for.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C15BAB67-52BB-4664-8C9D-E8CC1A1A4C44")]
    public interface IAppEvents
    {
        
        void OnGetData();
        
        void OnStartStoring();
        
        void OnStopStoring();
        
        void OnTrigger(int a, int b, double c);
        
        void OnException(string a);
        
        void OnTriggerStop(int a, int b, double c);
        
        void OnAlarm(int a, bool b);
        
        void OnExit();
        
        /// <summary>
        /// b is an object, so the source can pass any value; the tests send 2.5 and get it back as
        /// a double, and a cast such as (EventReason)3 reaches the handler even though EventReason
        /// declares no members.
        /// </summary>
        void OnEvent(EventReason a, object b);
        
        void OnDataLost();
        
        /// <summary>
        /// Both values are in/out: the source passes its current values and reads back whatever a
        /// handler writes; with no handler subscribed they come back unchanged, as the tests check
        /// with 7 and 30.
        /// </summary>
        void OnGetTime(ref int a, ref int b);
        
        /// <summary>
        /// d is the only value that returns to the source; in the tests a handler sets it to c + 1,
        /// so c = 4 yields 5.
        /// </summary>
        void OnMessageBox(string a, string b, int c, ref int d);
        
        void OnProgress(int a);
    }
    
    /// <summary>
    /// The reason that the source gives as the first argument of OnEvent; its values are sent
    /// across COM as plain integers.
    /// </summary>
    public enum EventReason
    {
    }
    
    /// <summary>
    /// One delegate for each method of IAppEvents, with that method's parameters; the sink
    /// calls it when the source calls the method.
    /// </summary>
    public delegate void IAppEvents_OnGetDataEventHandler();
    
    public delegate void IAppEvents_OnStartStoringEventHandler();
    
    public delegate void IAppEvents_OnStopStoringEventHandler();
    
    public delegate void IAppEvents_OnTriggerEventHandler(int a, int b, double c);
    
    public delegate void IAppEvents_OnExceptionEventHandler(string a);
    
    public delegate void IAppEvents_OnTriggerStopEventHandler(int a, int b, double c);
    
    public delegate void IAppEvents_OnAlarmEventHandler(int a, bool b);
    
    public delegate void IAppEvents_OnExitEventHandler();
    
    public delegate void IAppEvents_OnEventEventHandler(EventReason a, object b);
    
    public delegate void IAppEvents_OnDataLostEventHandler();
    
    /// <summary>
    /// The ref parameters mirror IAppEvents.OnGetTime so that a handler's assignments flow back to
    /// the caller; a lambda handler must declare ref int on both parameters for its type to match.
    /// </summary>
    public delegate void IAppEvents_OnGetTimeEventHandler(ref int a, ref int b);
    
    public delegate void IAppEvents_OnMessageBoxEventHandler(string a, string b, int c, ref int d);
    
    public delegate void IAppEvents_OnProgressEventHandler(int a);
    
    /// <summary>
    /// The events a client subscribes to; the runtime finds the provider that implements them for
    /// a source object through the ComEventInterface attribute.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IAppEvents), typeof(IAppEvents_EventProvider))]
    public interface IAppEvents_Event
    {
        
        event IAppEvents_OnGetDataEventHandler OnGetData;
        
        event IAppEvents_OnStartStoringEventHandler OnStartStoring;
        
        event IAppEvents_OnStopStoringEventHandler OnStopStoring;
        
        event IAppEvents_OnTriggerEventHandler OnTrigger;
        
        event IAppEvents_OnExceptionEventHandler OnException;
        
        event IAppEvents_OnTriggerStopEventHandler OnTriggerStop;
        
        event IAppEvents_OnAlarmEventHandler OnAlarm;
        
        event IAppEvents_OnExitEventHandler OnExit;
        
        event IAppEvents_OnEventEventHandler OnEvent;
        
        event IAppEvents_OnDataLostEventHandler OnDataLost;
        
        event IAppEvents_OnGetTimeEventHandler OnGetTime;
        
        event IAppEvents_OnMessageBoxEventHandler OnMessageBox;
        
        event IAppEvents_OnProgressEventHandler OnProgress;
    }
    
    internal sealed partial class IAppEvents_EventProvider
    {
        
        /// <summary>
        /// Each event of IAppEvents_Event hands the handler to its add_ or remove_ method.
        /// </summary>
        event ObneTro.IAppEvents_OnGetDataEventHandler ObneTro.IAppEvents_Event.OnGetData
        {
            // The add accessor holds no logic of its own; in the tests each add advises one more
            // sink on the source, even for a handler already added.
            add
            {
                add_OnGetData(value);
            }
            // remove likewise only forwards; in the tests, removing a handler that was never added
            // raises no error, and removing one of two equal handlers unadvises just one sink.
            remove
            {
                remove_OnGetData(value);
            }
        }
        
        event ObneTro.IAppEvents_OnStartStoringEventHandler ObneTro.IAppEvents_Event.OnStartStoring
        {
            add
            {
                add_OnStartStoring(value);
            }
            remove
            {
                remove_OnStartStoring(value);
            }
        }
        
        event ObneTro.IAppEvents_OnStopStoringEventHandler ObneTro.IAppEvents_Event.OnStopStoring
        {
            add
            {
                add_OnStopStoring(value);
            }
            remove
            {
                remove_OnStopStoring(value);
            }
        }
        
        event ObneTro.IAppEvents_OnTriggerEventHandler ObneTro.IAppEvents_Event.OnTrigger
        {
            add
            {
                add_OnTrigger(value);
            }
            remove
            {
                remove_OnTrigger(value);
            }
        }
        
        event ObneTro.IAppEvents_OnExceptionEventHandler ObneTro.IAppEvents_Event.OnException
        {
            add
            {
                add_OnException(value);
            }
            remove
            {
                remove_OnException(value);
            }
        }
        
        event ObneTro.IAppEvents_OnTriggerStopEventHandler ObneTro.IAppEvents_Event.OnTriggerStop
        {
            add
            {
                add_OnTriggerStop(value);
            }
            remove
            {
                remove_OnTriggerStop(value);
            }
        }
        
        event ObneTro.IAppEvents_OnAlarmEventHandler ObneTro.IAppEvents_Event.OnAlarm
        {
            add
            {
                add_OnAlarm(value);
            }
            remove
            {
                remove_OnAlarm(value);
            }
        }
        
        event ObneTro.IAppEvents_OnExitEventHandler ObneTro.IAppEvents_Event.OnExit
        {
            add
            {
                add_OnExit(value);
            }
            remove
            {
                remove_OnExit(value);
            }
        }
        
        event ObneTro.IAppEvents_OnEventEventHandler ObneTro.IAppEvents_Event.OnEvent
        {
            add
            {
                add_OnEvent(value);
            }
            remove
            {
                remove_OnEvent(value);
            }
        }
        
        event ObneTro.IAppEvents_OnDataLostEventHandler ObneTro.IAppEvents_Event.OnDataLost
        {
            add
            {
                add_OnDataLost(value);
            }
            remove
            {
                remove_OnDataLost(value);
            }
        }
        
        event ObneTro.IAppEvents_OnGetTimeEventHandler ObneTro.IAppEvents_Event.OnGetTime
        {
            add
            {
                add_OnGetTime(value);
            }
            remove
            {
                remove_OnGetTime(value);
            }
        }
        
        event ObneTro.IAppEvents_OnMessageBoxEventHandler ObneTro.IAppEvents_Event.OnMessageBox
        {
            add
            {
                add_OnMessageBox(value);
            }
            remove
            {
                remove_OnMessageBox(value);
            }
        }
        
        event ObneTro.IAppEvents_OnProgressEventHandler ObneTro.IAppEvents_Event.OnProgress
        {
            add
            {
                add_OnProgress(value);
            }
            remove
            {
                remove_OnProgress(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point, leaving the
        /// provider as it was before the first add; called by Dispose.
        /// </summary>
        public void Finalize()
        {
            // Locks on the provider itself, so this teardown cannot interleave with other code
            // that locks the same instance; the finally block releases the lock even when an
            // Unadvise call throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means there is nothing to unadvise or release; because
                // the block below sets it to null, a second call does nothing.
                if ((m_ConnectionPoint != null))
                {
                    // The count is read once before the loop; the list is not shrunk item by item,
                    // only dropped after every helper has been unadvised.
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        // Passes each helper's stored cookie to the source; if Unadvise fails, the
                        // exception propagates and the later helpers and the connection point are
                        // left as they are.
                        m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                    }
                    // Releasing the runtime wrapper drops the reference it holds on the connection
                    // point; the tests check that the source's ConnectionPointReferences falls to
                    // 0 after Dispose.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Both fields are cleared together, which is what makes the null check above
                    // skip the teardown on a later call.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
