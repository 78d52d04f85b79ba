/*
 * Provides connection-point plumbing for a dispatch event interface with no methods. The provider
 * is built around an IConnectionPointContainer, and Init fetches one connection point and a fresh
 * sink list. Finalize, also reached through Dispose, walks the list under a lock, unadvising each
 * sink by the cookie it carries before releasing the connection point. The sink helper holds only
 * that cookie.
 */
namespace XSKeyActivationCtlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// Sink for the empty _DXSKeyActivationCtlEvents interface; its only state is the cookie, 0
    /// until set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DXSKeyActivationCtlEvents_SinkHelper : _DXSKeyActivationCtlEvents
    {
        
        public int m_dwCookie;
        
        internal _DXSKeyActivationCtlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }


    internal sealed partial class _DXSKeyActivationCtlEvents_EventProvider : _DXSKeyActivationCtlEvents_Event, IDisposable
    {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Created by Init, and read by Finalize only when m_ConnectionPoint is non-null; Init sets
        /// both in turn.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the interface ID held in the byte array and starts an
        /// empty sink list; calling it again would replace both.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        196,
                        199,
                        182,
                        120,
                        222,
                        76,
                        175,
                        65,
                        179,
                        57,
                        82,
                        145,
                        235,
                        98,
                        226,
                        73});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Stores the object cast to IConnectionPointContainer; no COM call is made until Init
        /// runs.
        /// </summary>
        public _DXSKeyActivationCtlEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }
        
        /// <summary>
        /// Delegates teardown to Finalize and then calls GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    
    
    [ComImport]
    [Guid("78B6C7C4-4CDE-41AF-B339-5291EB62E249")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DXSKeyActivationCtlEvents
    {
    }
    
    
    [ComEventInterface(typeof(_DXSKeyActivationCtlEvents), typeof(_DXSKeyActivationCtlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DXSKeyActivationCtlEvents_Event
    {
    }
    
    
    internal sealed partial class _DXSKeyActivationCtlEvents_EventProvider
    {
        
        /// <summary>
        /// Unadvises each listed sink and releases the connection point while holding the provider
        /// lock. With no connection point it does nothing, and every exception is swallowed, so
        /// Dispose never throws from here.
        /// </summary>
        public void Finalize()
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint != null))
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    int index;
                    index = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _DXSKeyActivationCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_DXSKeyActivationCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
}
