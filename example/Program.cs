namespace ObneTro
{
    
    /// <summary>
    /// Subscribes to a stand-in source as a client would, raises its events and prints what the
    /// handlers and the source received.
    /// </summary>
    public static class Program
    {
        
        private static void OnTrigger(int a, int b, double c)
        {
            System.Console.WriteLine("OnTrigger handler received " + a + ", " + b + ", " + c);
        }
        
        public static void Main()
        {
            ObneTro.SourceStandIn source = new ObneTro.SourceStandIn();
            // The runtime finds the provider through the ComEventInterface attribute.
            System.Runtime.InteropServices.ComEventInterfaceAttribute attribute = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)(System.Attribute.GetCustomAttribute(typeof(ObneTro.IAppEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute))));
            ObneTro.IAppEvents_Event provider = ((ObneTro.IAppEvents_Event)(System.Activator.CreateInstance(attribute.EventProvider, source.ComObject)));
            
            // Each += advises one sink on the source, so Advised prints 4 after these four
            // subscriptions.
            provider.OnTrigger += OnTrigger;
            provider.OnEvent += (a, b) => System.Console.WriteLine("OnEvent handler received " + a + ", " + b + " (" + b.GetType() + ")");
            provider.OnGetTime += (ref int a, ref int b) =>
            {
                System.Console.WriteLine("OnGetTime handler received " + a + ":" + b);
                a = 12;
                b = 45;
            };
            provider.OnMessageBox += (string a, string b, int c, ref int d) =>
            {
                System.Console.WriteLine("OnMessageBox handler received " + a + ", " + b + ", " + c);
                d = 6;
            };
            System.Console.WriteLine("sinks advised: " + source.Advised);
            
            source.Raise(s => s.OnTrigger(1, 2, 0.5));
            source.Raise(s => s.OnEvent(((ObneTro.EventReason)(3)), 2.5));
            int nHour = 7;
            int nMinute = 30;
            // The lambda captures nHour and nMinute, so the 12 and 45 that the OnGetTime handler
            // writes over 7 and 30 are what the next line prints.
            source.Raise(s => s.OnGetTime(ref nHour, ref nMinute));
            System.Console.WriteLine("source got back the time " + nHour + ":" + nMinute);
            int nReply = 0;
            source.Raise(s => s.OnMessageBox("Storing", "Disk almost full", 4, ref nReply));
            System.Console.WriteLine("source got back the reply " + nReply);
            
            // Removing by the same method group finds the equal delegate added above, so Advised
            // drops from 4 to 3 and the next raise of OnTrigger prints no handler line.
            provider.OnTrigger -= OnTrigger;
            System.Console.WriteLine("OnTrigger handler removed; sinks advised: " + source.Advised);
            System.Console.WriteLine("OnTrigger raised again:");
            source.Raise(s => s.OnTrigger(3, 4, 1.5));
            
            ((System.IDisposable)(provider)).Dispose();
            // Dispose unadvises the remaining sinks, so this prints 0.
            System.Console.WriteLine("disposed; sinks advised: " + source.Advised);
        }
    }
}
