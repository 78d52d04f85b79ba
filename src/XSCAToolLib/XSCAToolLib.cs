/*
 * Supplies the connection-point plumbing for a dispatch event interface that declares no methods.
 * The provider keeps the container it was built with, and Init looks up a connection point and
 * starts a sink list. Finalize, which Dispose also runs before calling GC.SuppressFinalize,
 * unadvises each listed sink by its cookie and releases the connection point. Sinks carry nothing
 * but their Advise cookie.
 */
namespace XSCAToolLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// Implements the memberless _ICAToolEvents, so there is no event method to forward; m_dwCookie
    /// is what Finalize passes to Unadvise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICAToolEvents_SinkHelper : _ICAToolEvents
    {
        
        public int m_dwCookie;
        
        internal _ICAToolEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }


    internal sealed partial class _ICAToolEvents_EventProvider : _ICAToolEvents_Event, IDisposable
    {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Asks the container for the connection point of the interface ID built from the byte
        /// array and starts an empty list; if the lookup throws, both fields keep their previous
        /// values.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        203,
                        14,
                        19,
                        124,
                        3,
                        73,
                        115,
                        75,
                        180,
                        82,
                        157,
                        163,
                        245,
                        121,
                        137,
                        40});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only casts and stores the container; an object lacking IConnectionPointContainer fails
        /// here with InvalidCastException.
        /// </summary>
        public _ICAToolEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }
        
        /// <summary>
        /// Unadvises and releases through Finalize, then suppresses finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    
    
    /// <summary>
    /// Declares no methods, so a source calling through it has no DispId that reaches a sink
    /// method.
    /// </summary>
    [ComImport]
    [Guid("7C130ECB-4903-4B73-B452-9DA3F5798928")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICAToolEvents
    {
    }
    
    
    [ComEventInterface(typeof(_ICAToolEvents), typeof(_ICAToolEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICAToolEvents_Event
    {
    }
    
    
    internal sealed partial class _ICAToolEvents_EventProvider
    {
        
        /// <summary>
        /// Skips everything while m_ConnectionPoint is null. Otherwise, under a lock on the
        /// provider, it unadvises each listed sink, releases the connection point and discards any
        /// exception.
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
                            _ICAToolEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_ICAToolEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
