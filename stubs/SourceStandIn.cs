// Stand-in for the source application, which cannot run here: a real COM object, built in
// managed code, whose connection point container hands out one connection point for IAppEvents.
// It keeps the sinks advised on it and raises their events as the application does.
namespace ObneTro
{
    
    /// <summary>
    /// A source object: its container and connection point have vtables in unmanaged memory, so
    /// the runtime's own COM interop calls them, AddRef and Release included.
    /// </summary>
    public sealed class SourceStandIn
    {
        
        private const int S_OK = 0;
        
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        
        private delegate int FindMethod(System.IntPtr pThis, ref System.Guid riid, out System.IntPtr ppv);
        
        private delegate int CountMethod(System.IntPtr pThis);
        
        private delegate int PointerMethod(System.IntPtr pThis, System.IntPtr p);
        
        private delegate int AdviseMethod(System.IntPtr pThis, System.IntPtr pUnkSink, out int pdwCookie);
        
        private delegate int UnadviseMethod(System.IntPtr pThis, int dwCookie);
        
        // The delegates behind every vtable slot, kept as long as this object.
        private readonly System.Collections.Generic.List<System.Delegate> m_aMethods = new System.Collections.Generic.List<System.Delegate>();
        
        // The advised sinks by cookie, in the order they were advised.
        private readonly System.Collections.Generic.SortedDictionary<int, ObneTro.IAppEvents> m_Sinks = new System.Collections.Generic.SortedDictionary<int, ObneTro.IAppEvents>();
        
        // References held on the container [0] and on the connection point [1].
        private readonly int[] m_anReferences = new int[2];
        
        private readonly System.IntPtr m_pContainer;
        
        private readonly System.IntPtr m_pConnectionPoint;
        
        private int m_nLastCookie;
        
        // Keeps this object alive while the runtime holds a reference to its COM objects.
        private System.Runtime.InteropServices.GCHandle m_hSelf;
        
        /// <summary>
        /// Lays out the container (EnumConnectionPoints, FindConnectionPoint) and the connection
        /// point (GetConnectionInterface, GetConnectionPointContainer, Advise, Unadvise) after
        /// IUnknown, in their interfaces' slot order.
        /// </summary>
        public SourceStandIn()
        {
            m_pContainer = Build(0, typeof(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer).GUID,
                new PointerMethod(NotImplemented),
                new FindMethod(FindConnectionPoint));
            m_pConnectionPoint = Build(1, typeof(System.Runtime.InteropServices.ComTypes.IConnectionPoint).GUID,
                new PointerMethod(NotImplemented),
                new PointerMethod(NotImplemented),
                new AdviseMethod(Advise),
                new UnadviseMethod(Unadvise));
        }
        
        ~SourceStandIn()
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(m_pContainer);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(m_pConnectionPoint);
        }
        
        /// <summary>
        /// The source object as the runtime hands it to a client: a wrapper of the container.
        /// </summary>
        public object ComObject
        {
            get
            {
                return System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(m_pContainer);
            }
        }
        
        /// <summary>
        /// How many sinks are advised on the connection point.
        /// </summary>
        public int Advised
        {
            get
            {
                return m_Sinks.Count;
            }
        }
        
        /// <summary>
        /// How many references others hold on the connection point.
        /// </summary>
        public int ConnectionPointReferences
        {
            get
            {
                return m_anReferences[1];
            }
        }
        
        /// <summary>
        /// Raises an event: calls it on every advised sink, in the order they were advised.
        /// </summary>
        public void Raise(System.Action<ObneTro.IAppEvents> call)
        {
            foreach (ObneTro.IAppEvents pSink in new System.Collections.Generic.List<ObneTro.IAppEvents>(m_Sinks.Values))
            {
                call(pSink);
            }
        }
        
        /// <summary>
        /// Lays out one COM object: a pointer to its vtable, then IUnknown's three slots and the
        /// given methods.
        /// </summary>
        private System.IntPtr Build(int nObject, System.Guid iid, params System.Delegate[] aMethods)
        {
            System.Collections.Generic.List<System.Delegate> aSlots = new System.Collections.Generic.List<System.Delegate>();
            aSlots.Add(new FindMethod((System.IntPtr pThis, ref System.Guid riid, out System.IntPtr ppv) =>
            {
                ppv = System.IntPtr.Zero;
                if (((riid != iid) && (riid != new System.Guid("00000000-0000-0000-C000-000000000046"))))
                {
                    return E_NOINTERFACE;
                }
                AddRef(nObject);
                ppv = pThis;
                return S_OK;
            }));
            aSlots.Add(new CountMethod(pThis => AddRef(nObject)));
            aSlots.Add(new CountMethod(pThis => Release(nObject)));
            aSlots.AddRange(aMethods);
            m_aMethods.AddRange(aSlots);
            System.IntPtr pObject = System.Runtime.InteropServices.Marshal.AllocHGlobal(((aSlots.Count + 1) * System.IntPtr.Size));
            System.Runtime.InteropServices.Marshal.WriteIntPtr(pObject, (pObject + System.IntPtr.Size));
            for (int nSlot = 0; (nSlot < aSlots.Count); nSlot = (nSlot + 1))
            {
                System.Runtime.InteropServices.Marshal.WriteIntPtr(pObject, ((nSlot + 1) * System.IntPtr.Size), System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(aSlots[nSlot]));
            }
            return pObject;
        }
        
        private int AddRef(int nObject)
        {
            lock (m_anReferences)
            {
                if (((m_anReferences[0] + m_anReferences[1]) == 0))
                {
                    m_hSelf = System.Runtime.InteropServices.GCHandle.Alloc(this);
                }
                m_anReferences[nObject] = (m_anReferences[nObject] + 1);
                return m_anReferences[nObject];
            }
        }
        
        private int Release(int nObject)
        {
            lock (m_anReferences)
            {
                m_anReferences[nObject] = (m_anReferences[nObject] - 1);
                if (((m_anReferences[0] + m_anReferences[1]) == 0))
                {
                    m_hSelf.Free();
                }
                return m_anReferences[nObject];
            }
        }
        
        private int NotImplemented(System.IntPtr pThis, System.IntPtr p)
        {
            return E_NOTIMPL;
        }
        
        private int FindConnectionPoint(System.IntPtr pThis, ref System.Guid riid, out System.IntPtr ppCP)
        {
            ppCP = System.IntPtr.Zero;
            if ((riid != typeof(ObneTro.IAppEvents).GUID))
            {
                return CONNECT_E_NOCONNECTION;
            }
            AddRef(1);
            ppCP = m_pConnectionPoint;
            return S_OK;
        }
        
        private int Advise(System.IntPtr pThis, System.IntPtr pUnkSink, out int pdwCookie)
        {
            m_nLastCookie = (m_nLastCookie + 1);
            m_Sinks.Add(m_nLastCookie, ((ObneTro.IAppEvents)(System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(pUnkSink))));
            pdwCookie = m_nLastCookie;
            return S_OK;
        }
        
        private int Unadvise(System.IntPtr pThis, int dwCookie)
        {
            return (m_Sinks.Remove(dwCookie) ? S_OK : CONNECT_E_NOCONNECTION);
        }
    }
}
