/*
 * Defines the argument objects and handler delegates for the five events that AxWebPDFCtrl raises.
 * Each argument class only copies its constructor parameters into public fields, and each delegate
 * takes the raising control as sender plus one of these objects.
 */
namespace AxWebPDFLib
{
    using System.Runtime;
    using System.Windows.Forms;
    using stdole;

    /// <summary>
    /// The fields are public and writable; all handlers of one event share the single instance
    /// built per callback, so a change made by one handler is seen by the next.
    /// </summary>
    public class _IWebPDFCtrlEvents_OnSaveNetFileErrorEvent
    {
        public int lErr;
        public string lpszErrMsg;

        public _IWebPDFCtrlEvents_OnSaveNetFileErrorEvent(int lErr, string lpszErrMsg)
        {
            this.lErr        = lErr;
            this.lpszErrMsg  = lpszErrMsg;
        }
    }

    public class _IWebPDFCtrlEvents_OnNetFileSavedEvent
    {
        public string lpszResp;

        public _IWebPDFCtrlEvents_OnNetFileSavedEvent(string lpszResp)
        {
            this.lpszResp = lpszResp;
        }
    }

    public class _IWebPDFCtrlEvents_OnFileOpenedEvent
    {
        /// <summary>
        /// True or false exactly as the COM callback passed it.
        /// </summary>
        public bool bSuccess;

        public _IWebPDFCtrlEvents_OnFileOpenedEvent(bool bSuccess)
        {
            this.bSuccess = bSuccess;
        }
    }

    public class _IWebPDFCtrlEvents_OnInsertResultEvent
    {
        /// <summary>
        /// Filled from the callback's resultCode and resultMessage with no translation.
        /// </summary>
        public int resultCode;
        public string resultMessage;

        public _IWebPDFCtrlEvents_OnInsertResultEvent(int resultCode, string resultMessage)
        {
            this.resultCode     = resultCode;
            this.resultMessage  = resultMessage;
        }
    }

    public class _IWebPDFCtrlEvents_OnSealDeletedEvent
    {
        public bool bSuccess;

        public _IWebPDFCtrlEvents_OnSealDeletedEvent(bool bSuccess)
        {
            this.bSuccess = bSuccess;
        }
    }

    /// <summary>
    /// Each delegate pairs with one event on AxWebPDFCtrl; sender is the AxWebPDFCtrl instance, not
    /// the COM sink.
    /// </summary>
    public delegate void _IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler(object sender, _IWebPDFCtrlEvents_OnSaveNetFileErrorEvent e);

    public delegate void _IWebPDFCtrlEvents_OnNetFileSavedEventHandler(object sender, _IWebPDFCtrlEvents_OnNetFileSavedEvent e);

    public delegate void _IWebPDFCtrlEvents_OnFileOpenedEventHandler(object sender, _IWebPDFCtrlEvents_OnFileOpenedEvent e);

    public delegate void _IWebPDFCtrlEvents_OnInsertResultEventHandler(object sender, _IWebPDFCtrlEvents_OnInsertResultEvent e);

    public delegate void _IWebPDFCtrlEvents_OnSealDeletedEventHandler(object sender, _IWebPDFCtrlEvents_OnSealDeletedEvent e);
}
