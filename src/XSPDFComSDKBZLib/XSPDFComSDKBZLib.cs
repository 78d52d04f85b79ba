/*
 * Routes eleven dispatch events from a COM source to .NET delegates. The source calls a sink
 * through _DXSPDFComSDKBZEvents, whose DispIds 1 to 11 select the method. Each sink method checks
 * its own delegate field and calls it if set, and otherwise does nothing. Three events carry a
 * comment string by reference, so a handler that assigns it sends the new value back to the
 * caller. The delegate types match the interface methods one for one.
 */
namespace XSPDFComSDKBZLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Its eleven delegate fields are public and independent, so one sink can forward any mix of
    /// events; ClassInterfaceType.None leaves _DXSPDFComSDKBZEvents as the only interface COM sees.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DXSPDFComSDKBZEvents_SinkHelper : _DXSPDFComSDKBZEvents
    {
        
        public _DXSPDFComSDKBZEvents_AfterOpenFileEventHandler m_AfterOpenFileDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterCloseFileEventHandler m_AfterCloseFileDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterControlReadyEventHandler m_AfterControlReadyDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterUploadFileEventHandler m_AfterUploadFileDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterDelSignatureEventHandler m_AfterDelSignatureDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterSignPDFEventHandler m_AfterSignPDFDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterAutoChageViewEventHandler m_AfterAutoChageViewDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterAddCommentEventHandler m_AfterAddCommentDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterDeleteCommentEventHandler m_AfterDeleteCommentDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterUpdateCommentInfoEventHandler m_AfterUpdateCommentInfoDelegate;
        
        public _DXSPDFComSDKBZEvents_AfterNormalSealBtnDownEventHandler m_AfterNormalSealBtnDownDelegate;
        
        /// <summary>
        /// Connection-point cookie for this sink, 0 until whoever advises it stores the value
        /// Advise returned.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// DispId 1: runs the AfterOpenFile handler with no arguments, or returns at once when none
        /// is set.
        /// </summary>
        public void AfterOpenFile()
        {
            if ((this.m_AfterOpenFileDelegate != null))
            {
                this.m_AfterOpenFileDelegate();
                return;
            }
        }
        
        /// <summary>
        /// DispId 2, forwarded like AfterOpenFile.
        /// </summary>
        public void AfterCloseFile()
        {
            if ((this.m_AfterCloseFileDelegate != null))
            {
                this.m_AfterCloseFileDelegate();
                return;
            }
        }
        
        /// <summary>
        /// DispId 3; an exception from the handler leaves this method and reaches the COM caller.
        /// </summary>
        public void AfterControlReady()
        {
            if ((this.m_AfterControlReadyDelegate != null))
            {
                this.m_AfterControlReadyDelegate();
                return;
            }
        }
        
        public void AfterUploadFile()
        {
            if ((this.m_AfterUploadFileDelegate != null))
            {
                this.m_AfterUploadFileDelegate();
                return;
            }
        }
        
        public void AfterDelSignature()
        {
            if ((this.m_AfterDelSignatureDelegate != null))
            {
                this.m_AfterDelSignatureDelegate();
                return;
            }
        }
        
        /// <summary>
        /// DispId 6; a sink whose AfterSignPDF field is null ignores the event.
        /// </summary>
        public void AfterSignPDF()
        {
            if ((this.m_AfterSignPDFDelegate != null))
            {
                this.m_AfterSignPDFDelegate();
                return;
            }
        }
        
        public void AfterAutoChageView()
        {
            if ((this.m_AfterAutoChageViewDelegate != null))
            {
                this.m_AfterAutoChageViewDelegate();
                return;
            }
        }
        
        /// <summary>
        /// commentInfo goes into the handler by reference. If the handler assigns a new string,
        /// that value flows back through this method's ref parameter to the caller; with no handler
        /// the string returns unchanged.
        /// </summary>
        public void AfterAddComment(ref string commentInfo)
        {
            if ((this.m_AfterAddCommentDelegate != null))
            {
                this.m_AfterAddCommentDelegate(ref commentInfo);
                return;
            }
        }
        
        /// <summary>
        /// Same by-reference pass-through as AfterAddComment, for DispId 9.
        /// </summary>
        public void AfterDeleteComment(ref string commentInfo)
        {
            if ((this.m_AfterDeleteCommentDelegate != null))
            {
                this.m_AfterDeleteCommentDelegate(ref commentInfo);
                return;
            }
        }
        
        /// <summary>
        /// DispId 10, again passing the comment string by reference so the handler's changes reach
        /// the caller.
        /// </summary>
        public void AfterUpdateCommentInfo(ref string commentInfo)
        {
            if ((this.m_AfterUpdateCommentInfoDelegate != null))
            {
                this.m_AfterUpdateCommentInfoDelegate(ref commentInfo);
                return;
            }
        }
        
        /// <summary>
        /// DispId 11, the last event; forwards with no arguments.
        /// </summary>
        public void AfterNormalSealBtnDown()
        {
            if ((this.m_AfterNormalSealBtnDownDelegate != null))
            {
                this.m_AfterNormalSealBtnDownDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates sinks; all eleven delegates start null, making
        /// every event a no-op until a handler is assigned.
        /// </summary>
        internal _DXSPDFComSDKBZEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AfterOpenFileDelegate = null;
            this.m_AfterCloseFileDelegate = null;
            this.m_AfterControlReadyDelegate = null;
            this.m_AfterUploadFileDelegate = null;
            this.m_AfterDelSignatureDelegate = null;
            this.m_AfterSignPDFDelegate = null;
            this.m_AfterAutoChageViewDelegate = null;
            this.m_AfterAddCommentDelegate = null;
            this.m_AfterDeleteCommentDelegate = null;
            this.m_AfterUpdateCommentInfoDelegate = null;
            this.m_AfterNormalSealBtnDownDelegate = null;
        }
    }
    
    
    /// <summary>
    /// Dispatch-only source interface: events arrive by DispId, so changing a number redirects an
    /// event to a different method.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DXSPDFComSDKBZEvents
    {
        
        [DispId(1)]
        void AfterOpenFile();
        
        [DispId(2)]
        void AfterCloseFile();
        
        [DispId(3)]
        void AfterControlReady();
        
        [DispId(4)]
        void AfterUploadFile();
        
        [DispId(5)]
        void AfterDelSignature();
        
        [DispId(6)]
        void AfterSignPDF();
        
        [DispId(7)]
        void AfterAutoChageView();
        
        [DispId(8)]
        void AfterAddComment(ref string commentInfo);
        
        [DispId(9)]
        void AfterDeleteComment(ref string commentInfo);
        
        [DispId(10)]
        void AfterUpdateCommentInfo(ref string commentInfo);
        
        [DispId(11)]
        void AfterNormalSealBtnDown();
    }
    
    
    /// <summary>
    /// ComVisible(false) keeps the handler types out of COM; their signatures mirror the interface
    /// methods the sink forwards.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterOpenFileEventHandler();
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterCloseFileEventHandler();
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterControlReadyEventHandler();
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterUploadFileEventHandler();
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterDelSignatureEventHandler();
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterSignPDFEventHandler();
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterAutoChageViewEventHandler();
    
    /// <summary>
    /// The ref parameter lets the handler replace the comment string that the sink returns to its
    /// caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterAddCommentEventHandler(ref string commentInfo);
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterDeleteCommentEventHandler(ref string commentInfo);
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterUpdateCommentInfoEventHandler(ref string commentInfo);
    
    [ComVisible(false)]
    public delegate void _DXSPDFComSDKBZEvents_AfterNormalSealBtnDownEventHandler();
}
