/*
 * Exercises the event provider end to end against SourceStandIn. Each test builds a fresh source
 * and makes a provider from its COM object through the ComEventInterface attribute. It then
 * subscribes, raises, unsubscribes or disposes, and checks the source's advised-sink and
 * connection-point reference counts and the values that handlers receive or return. m_nProgress is
 * per test instance, which xUnit creates anew for each test.
 */
namespace ObneTro
{
    
    /// <summary>
    /// The provider's jobs, run through the runtime's COM interop on the stand-in source.
    /// </summary>
    public class EventProviderTests
    {
        
        /// <summary>
        /// Makes the provider as the runtime does, from the ComEventInterface attribute of
        /// IAppEvents_Event.
        /// </summary>
        private static ObneTro.IAppEvents_Event MakeProvider(object objSource)
        {
            System.Runtime.InteropServices.ComEventInterfaceAttribute attribute = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)(System.Attribute.GetCustomAttribute(typeof(ObneTro.IAppEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute))));
            // Activator.CreateInstance calls the provider's constructor with the source object and
            // wraps anything that constructor throws in a TargetInvocationException, which the
            // last test relies on.
            return ((ObneTro.IAppEvents_Event)(System.Activator.CreateInstance(attribute.EventProvider, objSource)));
        }
        
        private int m_nProgress;
        
        private void OnProgress(int a)
        {
            m_nProgress = (m_nProgress + a);
        }
        
        [Xunit.Fact]
        public void SubscribeBindsOnFirstAddAndAdvisesOneSinkPerHandler()
        {
            ObneTro.SourceStandIn source = new ObneTro.SourceStandIn();
            ObneTro.IAppEvents_Event provider = MakeProvider(source.ComObject);
            provider.OnProgress += OnProgress;
            Xunit.Assert.Equal(1, source.Advised);
            // A nonzero reference count shows the provider took hold of the connection point on
            // the first add.
            Xunit.Assert.NotEqual(0, source.ConnectionPointReferences);
            // Adding the same handler again still advises a new sink, and a handler for another
            // event adds a third.
            provider.OnProgress += OnProgress;
            provider.OnExit += () => { };
            Xunit.Assert.Equal(3, source.Advised);
        }
        
        [Xunit.Fact]
        public void DeliveryReachesOnlyTheHandlerOfThatEventAndReturnsItsRefValues()
        {
            ObneTro.SourceStandIn source = new ObneTro.SourceStandIn();
            ObneTro.IAppEvents_Event provider = MakeProvider(source.ComObject);
            System.Collections.Generic.List<object> received = new System.Collections.Generic.List<object>();
            provider.OnTrigger += (a, b, c) => received.AddRange(new object[] { a, b, c });
            provider.OnEvent += (a, b) => received.AddRange(new object[] { a, b });
            int nHour = 7;
            int nMinute = 30;
            // No OnGetTime handler is subscribed yet, so the values come back as 7 and 30 and
            // neither of the other handlers records anything.
            source.Raise(s => s.OnGetTime(ref nHour, ref nMinute));
            Xunit.Assert.Equal(new[] { 7, 30 }, new[] { nHour, nMinute });
            Xunit.Assert.Empty(received);
            
            source.Raise(s => s.OnTrigger(1, 2, 0.5));
            source.Raise(s => s.OnEvent(((ObneTro.EventReason)(3)), 2.5));
            Xunit.Assert.Equal(new object[] { 1, 2, 0.5, ((ObneTro.EventReason)(3)), 2.5 }, received);
            
            provider.OnGetTime += (ref int a, ref int b) => { a = 12; b = 45; };
            provider.OnMessageBox += (string a, string b, int c, ref int d) => { d = (c + 1); };
            int nReply = 0;
            source.Raise(s => s.OnGetTime(ref nHour, ref nMinute));
            source.Raise(s => s.OnMessageBox("title", "text", 4, ref nReply));
            // 12 and 45 come from the OnGetTime handler; the reply is c + 1 = 4 + 1 = 5.
            Xunit.Assert.Equal(new[] { 12, 45, 5 }, new[] { nHour, nMinute, nReply });
        }
        
        [Xunit.Fact]
        public void UnsubscribeUnadvisesTheFirstEqualHandlerAndReleasesAfterTheLast()
        {
            ObneTro.SourceStandIn source = new ObneTro.SourceStandIn();
            ObneTro.IAppEvents_Event provider = MakeProvider(source.ComObject);
            ObneTro.IAppEvents_OnExitEventHandler onExit = () => { };
            // Removing a handler that was never added must not throw or touch the source.
            provider.OnProgress -= OnProgress;
            provider.OnExit += onExit;
            provider.OnProgress += OnProgress;
            provider.OnProgress += OnProgress;
            // Removing from an event that has no handlers is likewise a no-op.
            provider.OnTrigger -= (a, b, c) => { };
            // One of the two OnProgress sinks is unadvised, so raising with 10 adds 10 once, and
            // onExit plus one OnProgress sink remain.
            provider.OnProgress -= OnProgress;
            source.Raise(s => s.OnProgress(10));
            Xunit.Assert.Equal(10, m_nProgress);
            Xunit.Assert.Equal(2, source.Advised);
            
            provider.OnProgress -= OnProgress;
            provider.OnExit -= onExit;
            Xunit.Assert.Equal(0, source.Advised);
            // After the last handler goes, no sinks remain and the connection point's references
            // fall to 0.
            Xunit.Assert.Equal(0, source.ConnectionPointReferences);
            
            // Adding after the release binds again; raising 4 brings the total to 14.
            provider.OnProgress += OnProgress;
            source.Raise(s => s.OnProgress(4));
            Xunit.Assert.Equal(14, m_nProgress);
        }
        
        [Xunit.Fact]
        public void DisposeUnadvisesEverySinkAndReleasesTheConnectionPoint()
        {
            ObneTro.SourceStandIn source = new ObneTro.SourceStandIn();
            ObneTro.IAppEvents_Event provider = MakeProvider(source.ComObject);
            provider.OnProgress += OnProgress;
            provider.OnExit += () => { };
            ((System.IDisposable)(provider)).Dispose();
            Xunit.Assert.Equal(0, source.Advised);
            Xunit.Assert.Equal(0, source.ConnectionPointReferences);
        }
        
        [Xunit.Fact]
        public void ASourceWithoutConnectionPointsCannotHaveAProvider()
        {
            System.Reflection.TargetInvocationException exception = Xunit.Assert.Throws<System.Reflection.TargetInvocationException>(() => MakeProvider(new object()));
            // A plain object is not a connection point container, so construction fails with an
            // InvalidCastException, which Activator.CreateInstance wraps.
            Xunit.Assert.IsType<System.InvalidCastException>(exception.InnerException);
        }
    }
}
