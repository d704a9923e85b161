namespace ObneTro
{
    
    
    /// <summary>
    /// An event sink helper class handles the details of wiring an event sink with a source connection point.
    /// </summary>
    /// <remarks>
    /// The Event Provider will populate the appropriate delegate when a client subscribes to an event.
    /// </remarks>
    // This class wraps the incoming sink as a COM object
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IAppEvents_SinkHelper : IAppEvents
    {
        
        /// <summary>
        /// Each sink instance carries exactly one non-null delegate, the one for the event it was
        /// created for; every other field stays null, so the other callbacks on that sink do
        /// nothing.
        /// </summary>
        public IAppEvents_OnGetDataEventHandler m_OnGetDataDelegate;
        
        public IAppEvents_OnStartStoringEventHandler m_OnStartStoringDelegate;
        
        public IAppEvents_OnStopStoringEventHandler m_OnStopStoringDelegate;
        
        public IAppEvents_OnTriggerEventHandler m_OnTriggerDelegate;
        
        public IAppEvents_OnExceptionEventHandler m_OnExceptionDelegate;
        
        public IAppEvents_OnTriggerStopEventHandler m_OnTriggerStopDelegate;
        
        public IAppEvents_OnAlarmEventHandler m_OnAlarmDelegate;
        
        public IAppEvents_OnExitEventHandler m_OnExitDelegate;
        
        public IAppEvents_OnEventEventHandler m_OnEventDelegate;
        
        public IAppEvents_OnDataLostEventHandler m_OnDataLostDelegate;
        
        public IAppEvents_OnGetTimeEventHandler m_OnGetTimeDelegate;
        
        public IAppEvents_OnMessageBoxEventHandler m_OnMessageBoxDelegate;
        
        public IAppEvents_OnProgressEventHandler m_OnProgressDelegate;
        
        // The connection point cookie from IConnectionPoint::Advise, which is used to unregister with the connection point
        public int m_dwCookie;
        
        // Methods of IAppEvents
        public void OnGetData()
        {
            // The null check is required because the source calls every method on every advised
            // sink, including sinks created for other events.
            if ((m_OnGetDataDelegate != null))
            {
                m_OnGetDataDelegate();
            }
        }
        
        public void OnStartStoring()
        {
            if ((m_OnStartStoringDelegate != null))
            {
                m_OnStartStoringDelegate();
            }
        }
        
        public void OnStopStoring()
        {
            if ((m_OnStopStoringDelegate != null))
            {
                m_OnStopStoringDelegate();
            }
        }
        
        /// <summary>
        /// Arguments are passed through unchanged; this helper gives them no meaning of its own.
        /// </summary>
        public void OnTrigger(int a, int b, double c)
        {
            if ((m_OnTriggerDelegate != null))
            {
                m_OnTriggerDelegate(a, b, c);
            }
        }
        
        public void OnException(string a)
        {
            if ((m_OnExceptionDelegate != null))
            {
                m_OnExceptionDelegate(a);
            }
        }
        
        public void OnTriggerStop(int a, int b, double c)
        {
            if ((m_OnTriggerStopDelegate != null))
            {
                m_OnTriggerStopDelegate(a, b, c);
            }
        }
        
        public void OnAlarm(int a, bool b)
        {
            if ((m_OnAlarmDelegate != null))
            {
                m_OnAlarmDelegate(a, b);
            }
        }
        
        public void OnExit()
        {
            if ((m_OnExitDelegate != null))
            {
                m_OnExitDelegate();
            }
        }
        
        /// <summary>
        /// b arrives as a COM variant marshalled to object, so its runtime type depends on the
        /// value the source sends.
        /// </summary>
        public void OnEvent(EventReason a, object b)
        {
            if ((m_OnEventDelegate != null))
            {
                m_OnEventDelegate(a, b);
            }
        }
        
        public void OnDataLost()
        {
            if ((m_OnDataLostDelegate != null))
            {
                m_OnDataLostDelegate();
            }
        }
        
        /// <summary>
        /// Both values are ref, so whatever the handler writes is returned to the COM caller. With
        /// no handler the values go back exactly as received.
        /// </summary>
        public void OnGetTime(ref int a, ref int b)
        {
            if ((m_OnGetTimeDelegate != null))
            {
                // Only one handler can write the results per sink. If several OnGetTime handlers
                // are subscribed, the source sees each sink's answer separately.
                m_OnGetTimeDelegate(ref a, ref b);
            }
        }
        
        /// <summary>
        /// d is ref, so the handler's value is the reply returned to the caller. With no handler
        /// subscribed, d returns unchanged.
        /// </summary>
        public void OnMessageBox(string a, string b, int c, ref int d)
        {
            if ((m_OnMessageBoxDelegate != null))
            {
                m_OnMessageBoxDelegate(a, b, c, ref d);
            }
        }
        
        public void OnProgress(int a)
        {
            if ((m_OnProgressDelegate != null))
            {
                m_OnProgressDelegate(a);
            }
        }
        
        /// <summary>
        /// Internal so that only the provider creates sinks; every delegate starts null and the
        /// cookie starts at 0 until Advise assigns a real one.
        /// </summary>
        internal IAppEvents_SinkHelper()
        {
            // 0 is overwritten with the Advise cookie before the sink is stored.
            m_dwCookie = 0;
            m_OnGetDataDelegate = null;
            m_OnStartStoringDelegate = null;
            m_OnStopStoringDelegate = null;
            m_OnTriggerDelegate = null;
            m_OnExceptionDelegate = null;
            m_OnTriggerStopDelegate = null;
            m_OnAlarmDelegate = null;
            m_OnExitDelegate = null;
            m_OnEventDelegate = null;
            m_OnDataLostDelegate = null;
            m_OnGetTimeDelegate = null;
            m_OnMessageBoxDelegate = null;
            m_OnProgressDelegate = null;
        }
    }
    
    /// <remarks>
    /// This class implements the Event Provider interface for the source interface IAppEvents.
    /// 
    /// This implementation will track all of the event sinks (COM objects that implement 
    /// the source interface) for the purpose of invoking methods on those event sinks when 
    /// events are fired from the .NET wrapper.
    /// </remarks>
    internal sealed partial class IAppEvents_EventProvider : ObneTro.IAppEvents_Event, System.IDisposable
    {
        
        // The aggregate component that supports the connection point container interface
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        // An arraylist of event sinks we've already created
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // A handle to the connection point on the .NET side that holds our list of event sinks
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Binds the provider to the source's connection point for IAppEvents and starts an empty
        /// sink list; called under the lock from every add method.
        /// </summary>
        private void Init()
        {
            // Interface identifier of the source interface, used to ask the container for the
            // matching connection point.
            System.Guid tmpGuid = typeof(ObneTro.IAppEvents).GUID;
            
            // Find an IConnectionPoint on the source object that supports the event strongly typed as System.Type
            // Store away the result so we can call Advise/Unadvise later on.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out this.m_ConnectionPoint);
            
            // A fresh list is created on every Init; the list is nulled whenever the connection
            // point is released, so the two are always both set or both null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnGetData(ObneTro.IAppEvents_OnGetDataEventHandler value)
        {
            // All add and remove methods lock this same object, so Init, the list and the
            // connection point are never changed by two threads at once. Callers that also lock
            // the provider share this monitor.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs lazily on the first subscription and again after the last handler is
                // removed, because removal nulls the connection point.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                // Each subscription gets its own sink and its own Advise call, so the source holds
                // one connection per handler rather than one shared connection. The cookie
                // returned here is the only way to Unadvise this sink later.
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                // The delegate is set after Advise returns. A callback arriving in between finds
                // the field still null and is skipped by the sink's null check rather than
                // failing.
                pSinkHelper.m_OnGetDataDelegate = value;
                // The sink is listed only after Advise succeeds. If Advise throws, nothing is
                // recorded and the lock is still released by the finally block.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnGetData(ObneTro.IAppEvents_OnGetDataEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        // Matching uses Delegate.Equals, so a removal finds a sink whose handler
                        // has the same target and method, not only the same instance. Only the
                        // first match is removed. A handler added twice owns two sinks and must be
                        // removed twice.
                        if (((pSinkHelper.m_OnGetDataDelegate != null) && pSinkHelper.m_OnGetDataDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                // Releasing here and nulling the fields returns the provider to
                                // its starting state. The next add sees a null connection point
                                // and runs Init again, which finds a fresh connection point and
                                // builds a new list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            // Stop after the first match; any further sinks holding an equal
                            // delegate stay advised.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnGetData: lazy Init, one new sink and one Advise per handler, all
        /// under the lock.
        /// </summary>
        public void add_OnStartStoring(ObneTro.IAppEvents_OnStartStoringEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnStartStoringDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_OnGetData: the first equal delegate is unadvised, and the
        /// connection point is released when the list empties.
        /// </summary>
        public void remove_OnStartStoring(ObneTro.IAppEvents_OnStartStoringEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnStartStoringDelegate != null) && pSinkHelper.m_OnStartStoringDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// One sink per handler; the cookie is kept on the sink for the matching remove.
        /// </summary>
        public void add_OnStopStoring(ObneTro.IAppEvents_OnStopStoringEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnStopStoringDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one matching sink only; a duplicate subscription needs a second remove.
        /// </summary>
        public void remove_OnStopStoring(ObneTro.IAppEvents_OnStopStoringEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnStopStoringDelegate != null) && pSinkHelper.m_OnStopStoringDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Lazy Init, then a dedicated sink whose only non-null delegate is the trigger handler.
        /// </summary>
        public void add_OnTrigger(ObneTro.IAppEvents_OnTriggerEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnTriggerDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// An empty or null list makes this a no-op; the last removal releases the connection
        /// point.
        /// </summary>
        public void remove_OnTrigger(ObneTro.IAppEvents_OnTriggerEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnTriggerDelegate != null) && pSinkHelper.m_OnTriggerDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscribe pattern; the exception text is delivered to this handler through its own
        /// sink.
        /// </summary>
        public void add_OnException(ObneTro.IAppEvents_OnExceptionEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnExceptionDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching uses Delegate.Equals; only the first matching sink is unadvised.
        /// </summary>
        public void remove_OnException(ObneTro.IAppEvents_OnExceptionEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnExceptionDelegate != null) && pSinkHelper.m_OnExceptionDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each call advises a new sink, even if the same handler is already subscribed.
        /// </summary>
        public void add_OnTriggerStop(ObneTro.IAppEvents_OnTriggerStopEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnTriggerStopDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Release of the connection point happens only when the removed sink was the only one
        /// listed.
        /// </summary>
        public void remove_OnTriggerStop(ObneTro.IAppEvents_OnTriggerStopEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnTriggerStopDelegate != null) && pSinkHelper.m_OnTriggerStopDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscribe pattern under the shared lock.
        /// </summary>
        public void add_OnAlarm(ObneTro.IAppEvents_OnAlarmEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnAlarmDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink with an equal alarm handler and stops searching.
        /// </summary>
        public void remove_OnAlarm(ObneTro.IAppEvents_OnAlarmEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnAlarmDelegate != null) && pSinkHelper.m_OnAlarmDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A dedicated sink per handler; the source calls every advised sink when it raises an
        /// event.
        /// </summary>
        public void add_OnExit(ObneTro.IAppEvents_OnExitEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnExitDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// After the last removal, a later add reinitializes from the stored container.
        /// </summary>
        public void remove_OnExit(ObneTro.IAppEvents_OnExitEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnExitDelegate != null) && pSinkHelper.m_OnExitDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscribe pattern; the handler receives the reason and the variant payload
        /// unchanged.
        /// </summary>
        public void add_OnEvent(ObneTro.IAppEvents_OnEventEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnEventDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only one sink is removed per call, matched by Delegate.Equals.
        /// </summary>
        public void remove_OnEvent(ObneTro.IAppEvents_OnEventEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnEventDelegate != null) && pSinkHelper.m_OnEventDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Lazy Init, Advise, then the cookie and handler are stored on the sink before it is
        /// listed.
        /// </summary>
        public void add_OnDataLost(ObneTro.IAppEvents_OnDataLostEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnDataLostDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A null list means nothing is subscribed, and the call returns without effect.
        /// </summary>
        public void remove_OnDataLost(ObneTro.IAppEvents_OnDataLostEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnDataLostDelegate != null) && pSinkHelper.m_OnDataLostDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each handler gets its own sink, so each one writes its own ref results back to the
        /// source.
        /// </summary>
        public void add_OnGetTime(ObneTro.IAppEvents_OnGetTimeEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnGetTimeDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching sink; other equal handlers stay advised.
        /// </summary>
        public void remove_OnGetTime(ObneTro.IAppEvents_OnGetTimeEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnGetTimeDelegate != null) && pSinkHelper.m_OnGetTimeDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The handler's ref reply travels back through its own sink's callback.
        /// </summary>
        public void add_OnMessageBox(ObneTro.IAppEvents_OnMessageBoxEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnMessageBoxDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Releases the connection point when the removed sink was the last one listed.
        /// </summary>
        public void remove_OnMessageBox(ObneTro.IAppEvents_OnMessageBoxEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnMessageBoxDelegate != null) && pSinkHelper.m_OnMessageBoxDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscribe pattern; progress values are passed to the handler unchanged.
        /// </summary>
        public void add_OnProgress(ObneTro.IAppEvents_OnProgressEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Create a new Event Sink Helper and store away the information necessary to Unadvise later...
                ObneTro.IAppEvents_SinkHelper pSinkHelper = new ObneTro.IAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out pSinkHelper.m_dwCookie);
                pSinkHelper.m_OnProgressDelegate = value;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only the first sink with an equal progress handler is unadvised.
        /// </summary>
        public void remove_OnProgress(ObneTro.IAppEvents_OnProgressEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Walk list of event sinks to find the sink that has a matching delegate and unadvises on that sink.
                if ((m_aEventSinkHelpers != null))
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nCurrent = 0; (nCurrent < nCount); nCurrent = (nCurrent + 1))
                    {
                        ObneTro.IAppEvents_SinkHelper pSinkHelper = ((ObneTro.IAppEvents_SinkHelper)(m_aEventSinkHelpers[nCurrent]));
                        if (((pSinkHelper.m_OnProgressDelegate != null) && pSinkHelper.m_OnProgressDelegate.Equals(value)))
                        {
                            // Remove this sink from the list of sink helpers.
                            m_aEventSinkHelpers.RemoveAt(nCurrent);
                            // Unadvise the connection point using the cookie from the IConnectionPoint::Advise
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // If the list of sink helpers is empty, then release the connection point since we're not using it anymore.
                            if ((nCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Make sure we also default the aggregate member.. we will re-init if this object gets reused later
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public IAppEvents_EventProvider(object objSource)
        {
            // The source must implement IConnectionPointContainer; otherwise this cast throws
            // InvalidCastException at construction, before any subscription.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSource));
        }
        
        /// <summary>
        /// Runs the Finalize cleanup immediately, then suppresses finalization so the same cleanup
        /// is not run again by the garbage collector.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            // Must follow the Finalize call; suppressing first would not change this explicit
            // call, but the order keeps cleanup before deregistration from the finalizer queue.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The GUID ties this enum to its type library entry. The numeric values are what travel over
    /// COM, so they must not be renumbered.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D1B0A3F4-1F61-48EF-87BF-5B11727D706D")]
    public enum AOOperationMode
    {
        
        /// <summary>
        /// Values are sent across COM as plain integers, so each member keeps the exact number
        /// shown.
        /// </summary>
        aomFixed = 0,
        
        aomSweep = 1,
        
        aomStepSweep = 2,
        
        aomBurst = 3,
        
        aomChirp = 4,
    }

    /// <summary>
    /// Same rule as the other enums: the GUID and integer values must match what the source
    /// application expects.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("12F8DD91-00EA-4FB5-B72F-64261BC6E4C5")]
    public enum AOSweepMode
    {
        
        /// <summary>
        /// Numbers are part of the COM contract; reordering members would change what is sent.
        /// </summary>
        aosSingle = 0,
        
        aosLoop = 1,
    }
    
    /// <summary>
    /// The GUID and values are fixed by the type library; adding a member needs a value the source
    /// understands.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1F6111E5-7777-4A16-B9F3-E9F03E71A7E8")]
    public enum AOWaveForm
    {
        
        /// <summary>
        /// Each member's integer is what the source receives; keep these numbers stable.
        /// </summary>
        aowSine = 0,
        
        aowTrian = 1,
        
        aowRect = 2,
        
        aowSaw = 3,
        
        aowWhiteNoise = 4,
        
        aowArbitrary = 5,
    }

}
