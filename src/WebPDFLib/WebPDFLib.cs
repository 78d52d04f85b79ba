/*
 * Bridges a COM source's outgoing dispatch events to .NET delegates through the COM
 * connection-point protocol. The event provider wraps the source's IConnectionPointContainer and
 * looks up one connection point lazily, on the first add_ call. Every add_ call then creates its
 * own sink helper, advises it, stores the returned cookie and the handler in it, and appends it to
 * a shared list. When the source fires an event, each advised sink forwards the arguments to the
 * delegate it holds, if any. A remove_ call unadvises the first matching sink and, once none are
 * left, releases the connection point so the next add_ starts over. Dispose and Finalize unadvise
 * whatever is still listed, and all of this state is guarded by a lock on the provider itself.
 */
namespace WebPDFLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// COM-visible sink, where ClassInterfaceType.None exposes only _IWebPDFCtrlEvents to the
    /// source. The provider creates one instance per subscription and sets just one of the five
    /// delegate fields, so attaching handlers for three events advises three separate sinks on the
    /// same connection point.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IWebPDFCtrlEvents_SinkHelper : _IWebPDFCtrlEvents
    {
        
        /// <summary>
        /// Set only by add_OnSaveNetFileError; while it is null, OnSaveNetFileError calls from the
        /// source are dropped. The other four delegate fields follow the same rule for their own
        /// events.
        /// </summary>
        public _IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler m_OnSaveNetFileErrorDelegate;
        
        public _IWebPDFCtrlEvents_OnNetFileSavedEventHandler m_OnNetFileSavedDelegate;
        
        public _IWebPDFCtrlEvents_OnFileOpenedEventHandler m_OnFileOpenedDelegate;
        
        public _IWebPDFCtrlEvents_OnInsertResultEventHandler m_OnInsertResultDelegate;
        
        public _IWebPDFCtrlEvents_OnSealDeletedEventHandler m_OnSealDeletedDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink, 0 until the provider stores
        /// it; remove_ and Finalize hand it back to Unadvise so that exactly this sink is detached.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Entry point the source invokes by DispId 1. It passes both arguments unchanged to the
        /// stored handler, and with no handler the event is ignored. An exception thrown by the
        /// handler leaves this method and goes back to the COM caller.
        /// </summary>
        public void OnSaveNetFileError(int errorCode, string errorMessage)
        {
            if ((this.m_OnSaveNetFileErrorDelegate != null))
            {
                this.m_OnSaveNetFileErrorDelegate(errorCode, errorMessage);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding for DispId 2. If two OnNetFileSaved handlers are attached, the source
        /// calls this on two different sinks, one per handler.
        /// </summary>
        public void OnNetFileSaved(string response)
        {
            if ((this.m_OnNetFileSavedDelegate != null))
            {
                this.m_OnNetFileSavedDelegate(response);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the success flag for DispId 3; a sink created for another event has no delegate
        /// here and does nothing.
        /// </summary>
        public void OnFileOpened(bool success)
        {
            if ((this.m_OnFileOpenedDelegate != null))
            {
                this.m_OnFileOpenedDelegate(success);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the code and message for DispId 4 in the same order the source supplies them.
        /// </summary>
        public void OnInsertResult(int resultCode, string resultMessage)
        {
            if ((this.m_OnInsertResultDelegate != null))
            {
                this.m_OnInsertResultDelegate(resultCode, resultMessage);
                return;
            }
        }
        
        /// <summary>
        /// Forwards DispId 5, the last of the five events; like the others it returns without
        /// effect when no handler is stored.
        /// </summary>
        public void OnSealDeleted(bool success)
        {
            if ((this.m_OnSealDeletedDelegate != null))
            {
                this.m_OnSealDeletedDelegate(success);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so sinks are made only inside this assembly, by the provider's add_ methods;
        /// every delegate starts null and the cookie 0 until Advise has succeeded.
        /// </summary>
        internal _IWebPDFCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSaveNetFileErrorDelegate = null;
            this.m_OnNetFileSavedDelegate = null;
            this.m_OnFileOpenedDelegate = null;
            this.m_OnInsertResultDelegate = null;
            this.m_OnSealDeletedDelegate = null;
        }
    }
    
    
    internal sealed partial class _IWebPDFCtrlEvents_EventProvider : _IWebPDFCtrlEvents_Event, IDisposable
    {
        
        /// <summary>
        /// The object passed to the constructor, used only by Init to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks currently advised, in subscription order and covering all five event kinds; null
        /// before the first add_ and again after remove_ drops the last sink.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet looked up or already released. Every add_ tests it and calls Init
        /// when it is null, and Finalize skips its teardown when it is null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Builds the event interface ID from a fixed byte array, asks the container for the
        /// matching connection point and starts an empty sink list. It is reached only while
        /// m_ConnectionPoint is null, when the list is null too, so replacing the list drops no
        /// advised sink. If FindConnectionPoint throws, neither field changes and the exception
        /// reaches the add_ caller.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint;
            connectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        68,
                        185,
                        101,
                        33,
                        85,
                        84,
                        217,
                        67,
                        187,
                        84,
                        0,
                        101,
                        82,
                        204,
                        253,
                        76});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes a handler: under the provider lock it initialises the connection point if
        /// needed, advises a brand-new sink, then records the cookie and handler and lists the
        /// sink. Adding the same handler twice advises two sinks, so the source calls it twice per
        /// event and it takes two removals to silence it.
        /// </summary>
        public void add_OnSaveNetFileError(_IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                // Monitor.Enter sets lockTaken only once the lock is held, so the finally block
                // never exits a monitor it does not own.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    // Runs on the first subscription, and again after the last sink was removed,
                    // because remove_ nulls the connection point at that point.
                    this.Init();
                }
                _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                sinkHelper = new _IWebPDFCtrlEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Advise happens before the sink is listed. If it throws, the sink never enters
                // the list, so remove_ and Finalize will not try to unadvise a cookie that was
                // never issued.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored only after Advise, so an event the source fires in between
                // reaches a sink whose delegate is still null and is dropped.
                sinkHelper.m_OnSaveNetFileErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes by scanning the list for the first sink whose OnSaveNetFileError delegate
        /// equals the handler. Delegate.Equals compares target and method, so a separately created
        /// delegate for the same method still matches. Sinks for other events never match because
        /// their field is null, and an unknown handler, or a call before any add_, changes nothing.
        /// </summary>
        public void remove_OnSaveNetFileError(_IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count;
                    // Read once before the loop; the loop breaks immediately after RemoveAt, so
                    // the list is never indexed after it shrinks.
                    count = this.m_aEventSinkHelpers.Count;
                    int index;
                    index = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_IWebPDFCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnSaveNetFileErrorDelegate != null)
                                        && sinkHelper.m_OnSaveNetFileErrorDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so this holds only when the
                                // removed sink was the sole entry. Example: with one sink listed,
                                // count is 1, the list empties, the connection point is released
                                // and both fields go null, so the next add_ calls Init again. With
                                // count 3, two sinks remain advised and nothing is released.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same steps as add_OnSaveNetFileError, but fills the sink's OnNetFileSaved field. Every
        /// add_ makes its own sink even if sinks for other events exist, so all five event kinds
        /// share one connection point and one list.
        /// </summary>
        public void add_OnNetFileSaved(_IWebPDFCtrlEvents_OnNetFileSavedEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                sinkHelper = new _IWebPDFCtrlEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNetFileSavedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Matches only sinks made by add_OnNetFileSaved. The release check counts sinks of every
        /// kind: with one OnNetFileSaved sink and one OnFileOpened sink listed, count is 2, and
        /// removing this handler leaves the connection point in place.
        /// </summary>
        public void remove_OnNetFileSaved(_IWebPDFCtrlEvents_OnNetFileSavedEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    int index;
                    index = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_IWebPDFCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnNetFileSavedDelegate != null)
                                        && sinkHelper.m_OnNetFileSavedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnFileOpened handler in its own sink, following the add_OnSaveNetFileError
        /// steps exactly.
        /// </summary>
        public void add_OnFileOpened(_IWebPDFCtrlEvents_OnFileOpenedEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                sinkHelper = new _IWebPDFCtrlEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnFileOpenedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one OnFileOpened sink per call; when the same handler was added twice, the first
        /// listed copy goes and the second stays advised.
        /// </summary>
        public void remove_OnFileOpened(_IWebPDFCtrlEvents_OnFileOpenedEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    int index;
                    index = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_IWebPDFCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnFileOpenedDelegate != null)
                                        && sinkHelper.m_OnFileOpenedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnInsertResult handler; its sink receives both the result code and the
        /// message when the source raises DispId 4.
        /// </summary>
        public void add_OnInsertResult(_IWebPDFCtrlEvents_OnInsertResultEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                sinkHelper = new _IWebPDFCtrlEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnInsertResultDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first OnInsertResult sink whose delegate equals the handler, releasing the
        /// connection point only if that was the last sink of any kind.
        /// </summary>
        public void remove_OnInsertResult(_IWebPDFCtrlEvents_OnInsertResultEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    int index;
                    index = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_IWebPDFCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnInsertResultDelegate != null)
                                        && sinkHelper.m_OnInsertResultDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes an OnSealDeleted handler, initialising the connection point if this is the
        /// first sink since construction or since the last release.
        /// </summary>
        public void add_OnSealDeleted(_IWebPDFCtrlEvents_OnSealDeletedEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                sinkHelper = new _IWebPDFCtrlEvents_SinkHelper();
                int cookie;
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnSealDeletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one OnSealDeleted sink; if an earlier last removal already set the list to null,
        /// the null check makes this a no-op.
        /// </summary>
        public void remove_OnSealDeleted(_IWebPDFCtrlEvents_OnSealDeletedEventHandler handler)
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    int index;
                    index = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_IWebPDFCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnSealDeletedDelegate != null)
                                        && sinkHelper.m_OnSealDeletedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Stores the object cast to IConnectionPointContainer. The cast throws
        /// InvalidCastException for an object that does not implement it, and no COM call happens
        /// until the first add_.
        /// </summary>
        public _IWebPDFCtrlEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }
        
        /// <summary>
        /// Runs the Finalize teardown, unadvising every listed sink and releasing the connection
        /// point, then calls GC.SuppressFinalize on this provider.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    
    
    /// <summary>
    /// Source interface called through IDispatch. Its DispIds, not its method names, decide which
    /// sink method an event reaches, so they must match the numbers the source fires.
    /// </summary>
    [ComImport]
    [Guid("2165B944-5455-43D9-BB54-006552CCFD4C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IWebPDFCtrlEvents
    {
        
        [DispId(1)]
        void OnSaveNetFileError(int errorCode, string errorMessage);
        
        [DispId(2)]
        void OnNetFileSaved(string response);
        
        [DispId(3)]
        void OnFileOpened(bool success);
        
        [DispId(4)]
        void OnInsertResult(int resultCode, string resultMessage);
        
        [DispId(5)]
        void OnSealDeleted(bool success);
    }
    
    
    /// <summary>
    /// Handler types mirror the _IWebPDFCtrlEvents signatures one for one because each sink passes
    /// its arguments straight through; ComVisible(false) keeps them out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler(int errorCode, string errorMessage);
    
    [ComVisible(false)]
    public delegate void _IWebPDFCtrlEvents_OnNetFileSavedEventHandler(string response);
    
    [ComVisible(false)]
    public delegate void _IWebPDFCtrlEvents_OnFileOpenedEventHandler(bool success);
    
    [ComVisible(false)]
    public delegate void _IWebPDFCtrlEvents_OnInsertResultEventHandler(int resultCode, string resultMessage);
    
    [ComVisible(false)]
    public delegate void _IWebPDFCtrlEvents_OnSealDeletedEventHandler(bool success);
    
    
    /// <summary>
    /// ComEventInterface links this interface to the source interface and to the provider class
    /// that implements its add_/remove_ pairs, one pair per event.
    /// </summary>
    [ComEventInterface(typeof(_IWebPDFCtrlEvents), typeof(_IWebPDFCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IWebPDFCtrlEvents_Event
    {
        
        void add_OnSaveNetFileError(_IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler handler);
        
        void remove_OnSaveNetFileError(_IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler handler);
        
        void add_OnNetFileSaved(_IWebPDFCtrlEvents_OnNetFileSavedEventHandler handler);
        
        void remove_OnNetFileSaved(_IWebPDFCtrlEvents_OnNetFileSavedEventHandler handler);
        
        void add_OnFileOpened(_IWebPDFCtrlEvents_OnFileOpenedEventHandler handler);
        
        void remove_OnFileOpened(_IWebPDFCtrlEvents_OnFileOpenedEventHandler handler);
        
        void add_OnInsertResult(_IWebPDFCtrlEvents_OnInsertResultEventHandler handler);
        
        void remove_OnInsertResult(_IWebPDFCtrlEvents_OnInsertResultEventHandler handler);
        
        void add_OnSealDeleted(_IWebPDFCtrlEvents_OnSealDeletedEventHandler handler);
        
        void remove_OnSealDeleted(_IWebPDFCtrlEvents_OnSealDeletedEventHandler handler);
    }
    
    
    /// <summary>
    /// Only SEAL_TS_NONE, value 0, is named; an integer cast to this type still passes through to
    /// the seal methods that take it.
    /// </summary>
    public enum SealTSType
    {
        
        SEAL_TS_NONE = 0,
    }
    
    
    /// <summary>
    /// Declares no named values, so SetToolbarButtonVisible can only be given one by casting an
    /// integer.
    /// </summary>
    public enum ToolbarButtonType
    {
    }
    
    
    /// <summary>
    /// IWebPDFCtrl's BeginBookmark returns this type and its EndBookmark takes it back; nothing can
    /// be called on it directly.
    /// </summary>
    public interface PDFBookmarks
    {
    }
    
    
    /// <summary>
    /// Memberless like PDFBookmarks: it is returned by BeginBatchSeal and BeginBatchSeal3 and
    /// passed to BatchSeal, BatchSeal2, BatchSeal3, EndBatchSeal and EndBatchSeal3.
    /// </summary>
    public interface BatchSealInfo
    {
    }
    
    
    /// <summary>
    /// Dispatch interface whose five properties are write-only and are the only members with
    /// explicit DispIds.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebPDFCtrl
    {
        
        [DispId(1)]
        uint AsynMode { set; }
        
        [DispId(2)]
        string FormFileParam { set; }
        
        [DispId(3)]
        string ServerFileName { set; }
        
        [DispId(4)]
        string LocalFileName { set; }
        
        [DispId(5)]
        int ExceptionMode { set; }
        
        uint GetVersion();
        
        void OpenLocalFile(string lpszFile);
        
        void OpenNetFile(string lpszURL, bool bShowPrg);
        
        void SaveLocalFile(string lpszFile);
        
        string SaveNetFile(string lpszURL, bool bShowPrg);
        
        uint GetErrCode();
        
        string GetErrMsg();
        
        void CloseFile();
        
        int GetSealCount();
        
        void InsertSeal(int lPageNO, int lX, int lY, string lpszSealSN, string lpszPwd, SealTSType eSealTSType);
        
        bool VerifyAllSeal();
        
        void InsertSeal2(int lPageNO, int lX, int lY, SealTSType eSealTSType);
        
        void SealKeyWord(string lpszKeyWord, SealTSType eSealTSType);
        
        void LockSeal(bool bLock);
        
        int GetPageCount();
        
        void InsertSealInfo(string lpszFile, string lpszSealInfo);
        
        PDFBookmarks BeginBookmark();
        
        void EndBookmark(PDFBookmarks lpBookmarks);
        
        void GotoBookmark(string lpszTitle, bool bExactMatch);
        
        BatchSealInfo BeginBatchSeal(string lpszFile, SealTSType eSealTSType);
        
        void BatchSeal(string lpszFile, BatchSealInfo lpSealInfo);
        
        void EndBatchSeal(BatchSealInfo lpSealInfo);
        
        string GetSealInfo(int iIndex);
        
        void ShowToolbar(bool bShow);
        
        string GetSealPicB64();
        
        void InsertSealInfo2(string lpszSealInfo);
        
        string GetAllSealPicB64();
        
        void Print();
        
        string BatchSeal2(string lpszFileName, int lFileSize, string lpszFileMDB64, BatchSealInfo lpSealInfo);
        
        void OpenLocalFile3(string lpszFile, SealTSType eSealTSType);
        
        BatchSealInfo BeginBatchSeal3();
        
        string BatchSeal3(string lpszFileName, int lFileSize, string lpszFileMDB64, BatchSealInfo lpSealInfo);
        
        void EndBatchSeal3(BatchSealInfo lpSealInfo);
        
        void DisableSealFunc(bool bDisableSealFunc);
        
        void MessageBox_Pack(string lpszSource, bool bLocal, string lpszText, int lType);
        
        bool VerifyAllSeal_Pack(string lpszSource, bool bLocal);
        
        int GetSealCount_Pack(string lpszSource, bool bLocal);
        
        void InsertSeal_Pack(string lpszSource, bool bLocal, int lPageNO, int lX, int lY);
        
        void ResizeWin(int lWidth, int lHeight);
        
        void SetToolbarButtonVisible(ToolbarButtonType enumTBtnType, bool bVisible);
    }
    
    
    internal sealed partial class _IWebPDFCtrlEvents_EventProvider
    {
        
        /// <summary>
        /// Shared teardown, also run by Dispose. Under the same lock as add_/remove_, it unadvises
        /// every listed sink by its cookie and then releases the connection point. Any exception is
        /// caught and discarded, so callers never see a failure from this method.
        /// </summary>
        public void Finalize()
        {
            bool lockTaken;
            lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A non-null connection point implies a non-null list, since Init sets both and
                // remove_ clears both together.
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
                            _IWebPDFCtrlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((_IWebPDFCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
