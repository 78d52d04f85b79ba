namespace AxWebPDFLib
{
    using System.Runtime;
    using System.Windows.Forms;
    using stdole;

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
        public bool bSuccess;

        public _IWebPDFCtrlEvents_OnFileOpenedEvent(bool bSuccess)
        {
            this.bSuccess = bSuccess;
        }
    }
}
