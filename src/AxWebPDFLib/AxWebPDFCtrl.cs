/*
 * Hosts a COM ActiveX control inside a Windows Forms AxHost and exposes its PDF, seal, bookmark,
 * toolbar and printing calls as .NET members. Every property setter and method first checks the
 * ocx field and throws AxHost.InvalidActiveXStateException while it is null, then forwards its
 * arguments unchanged, several overloads filling in a fixed default for the last argument.
 * AttachInterfaces fills ocx from GetOcx, and CreateSink then connects an
 * AxWebPDFCtrlEventMulticaster to the control's _IWebPDFCtrlEvents connection point. Callbacks
 * arrive on the multicaster, which wraps their arguments in event objects and calls the matching
 * internal Raise method, which in turn invokes the public .NET event with this control as sender.
 */
namespace AxWebPDFLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WebPDFLib;

    /// <summary>
    /// The Clsid attribute and the string passed to the base constructor carry the same class
    /// identifier, and AxHost uses it to create the COM control, so both must change together.
    /// DefaultEvent makes OnSaveNetFileError the event the designer selects by default.
    /// </summary>
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{6ee0e832-a96c-480c-ae0a-eb35a9bb9651}")]
    [DefaultEvent("OnSaveNetFileError")]
    public class AxWebPDFCtrl : AxHost
    {
        /// <summary>
        /// Typed view of the running COM control, set only by AttachInterfaces; it is null before
        /// that or if the cast there fails, and every member below checks it before forwarding.
        /// </summary>
        private IWebPDFCtrl ocx;
        /// <summary>
        /// Receives the COM callbacks; the field keeps the sink object referenced for as long as
        /// the connection made in CreateSink is open.
        /// </summary>
        private AxWebPDFCtrlEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle to the event connection made in CreateSink; DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Only passes the class identifier to AxHost; no COM call happens here, and ocx stays null
        /// until AttachInterfaces runs.
        /// </summary>
        public AxWebPDFCtrl()
            : base("6ee0e832-a96c-480c-ae0a-eb35a9bb9651")
        {
        }

        /// <summary>
        /// Write-only: there is no getter, so the value cannot be read back through this wrapper.
        /// Browsable(false) and Hidden keep it out of the property grid and out of
        /// designer-generated code, so it has to be set in code at run time, after the control
        /// exists. DispId(1) must match the COM dispatch member.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual uint AsynMode
        {
            set
            {
                // Setting the property before the COM control is attached fails here with
                // PropertySet as the invoke kind, instead of with a null reference.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AsynMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AsynMode = value;
            }
        }

        /// <summary>
        /// Same pattern as AsynMode: write-only, hidden from the designer, and forwarded as given.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string FormFileParam
        {
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FormFileParam", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FormFileParam = value;
            }
        }

        /// <summary>
        /// The DispId values 1 to 5 on these setters must match the COM members; each setter has
        /// the same null check followed by a plain forward.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string ServerFileName
        {
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ServerFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ServerFileName = value;
            }
        }

        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string LocalFileName
        {
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocalFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LocalFileName = value;
            }
        }

        /// <summary>
        /// An int, unlike the uint AsynMode; the value reaches the COM control without range
        /// checking here.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual int ExceptionMode
        {
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExceptionMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExceptionMode = value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnOnSaveNetFileError when the multicaster receives the COM callback;
        /// with no subscriber the callback is dropped. Handlers receive this control as sender.
        /// </summary>
        public event _IWebPDFCtrlEvents_OnSaveNetFileErrorEventHandler OnSaveNetFileError;

        /// <summary>
        /// The other four events follow the same path from a multicaster callback through the
        /// matching internal Raise method.
        /// </summary>
        public event _IWebPDFCtrlEvents_OnNetFileSavedEventHandler OnNetFileSaved;

        public event _IWebPDFCtrlEvents_OnFileOpenedEventHandler OnFileOpened;

        public event _IWebPDFCtrlEvents_OnInsertResultEventHandler OnInsertResult;

        public event _IWebPDFCtrlEvents_OnSealDeletedEventHandler OnSealDeleted;

        /// <summary>
        /// Every method below follows one pattern: throw InvalidActiveXStateException with
        /// MethodInvoke while ocx is null, otherwise forward the arguments and return the COM
        /// result unchanged.
        /// </summary>
        public virtual uint GetVersion()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetVersion();
        }

        public virtual void OpenLocalFile(string lpszFile)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenLocalFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenLocalFile(lpszFile);
        }

        /// <summary>
        /// Shorter overload that passes true for bShowPrg; the two-argument form is needed to pass
        /// false.
        /// </summary>
        public virtual void OpenNetFile(string lpszURL)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenNetFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenNetFile(lpszURL, true);
        }

        public virtual void OpenNetFile(string lpszURL, bool bShowPrg)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenNetFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenNetFile(lpszURL, bShowPrg);
        }

        public virtual void SaveLocalFile(string lpszFile)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveLocalFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveLocalFile(lpszFile);
        }

        /// <summary>
        /// Passes true for bShowPrg, like the single-argument OpenNetFile; the returned string
        /// comes straight from the COM call.
        /// </summary>
        public virtual string SaveNetFile(string lpszURL)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveNetFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SaveNetFile(lpszURL, true);
        }

        public virtual string SaveNetFile(string lpszURL, bool bShowPrg)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveNetFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SaveNetFile(lpszURL, bShowPrg);
        }

        /// <summary>
        /// GetErrCode and GetErrMsg only read from the COM control; the wrapper keeps no error
        /// state of its own.
        /// </summary>
        public virtual uint GetErrCode()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetErrCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetErrCode();
        }

        public virtual string GetErrMsg()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetErrMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetErrMsg();
        }

        /// <summary>
        /// Forwards directly; the wrapper holds no document state, so nothing is reset on this
        /// side.
        /// </summary>
        public virtual void CloseFile()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CloseFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CloseFile();
        }

        public virtual int GetSealCount()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSealCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSealCount();
        }

        /// <summary>
        /// Passes SealTSType.SEAL_TS_NONE as the last argument; use the six-argument overload to
        /// choose another value.
        /// </summary>
        public virtual void InsertSeal(int lPageNO, int lX, int lY, string lpszSealSN, string lpszPwd)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSeal(lPageNO, lX, lY, lpszSealSN, lpszPwd, SealTSType.SEAL_TS_NONE);
        }

        public virtual void InsertSeal(int lPageNO, int lX, int lY, string lpszSealSN, string lpszPwd, SealTSType eSealTSType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSeal(lPageNO, lX, lY, lpszSealSN, lpszPwd, eSealTSType);
        }

        public virtual bool VerifyAllSeal()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("VerifyAllSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.VerifyAllSeal();
        }

        /// <summary>
        /// Takes only a page and a position, with no name or password arguments, and also defaults
        /// the type to SEAL_TS_NONE.
        /// </summary>
        public virtual void InsertSeal2(int lPageNO, int lX, int lY)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSeal2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSeal2(lPageNO, lX, lY, SealTSType.SEAL_TS_NONE);
        }

        public virtual void InsertSeal2(int lPageNO, int lX, int lY, SealTSType eSealTSType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSeal2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSeal2(lPageNO, lX, lY, eSealTSType);
        }

        /// <summary>
        /// Defaults the type to SEAL_TS_NONE, as the other short seal overloads do.
        /// </summary>
        public virtual void SealKeyWord(string lpszKeyWord)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SealKeyWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SealKeyWord(lpszKeyWord, SealTSType.SEAL_TS_NONE);
        }

        public virtual void SealKeyWord(string lpszKeyWord, SealTSType eSealTSType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SealKeyWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SealKeyWord(lpszKeyWord, eSealTSType);
        }

        public virtual void LockSeal(bool bLock)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LockSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.LockSeal(bLock);
        }

        public virtual int GetPageCount()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPageCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetPageCount();
        }

        public virtual void InsertSealInfo(string lpszFile, string lpszSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSealInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSealInfo(lpszFile, lpszSealInfo);
        }

        /// <summary>
        /// Returns a PDFBookmarks object that EndBookmark takes back; the wrapper keeps no
        /// reference between the two calls, so the caller must hold it.
        /// </summary>
        public virtual PDFBookmarks BeginBookmark()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginBookmark();
        }

        public virtual void EndBookmark(PDFBookmarks lpBookmarks)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EndBookmark(lpBookmarks);
        }

        /// <summary>
        /// Passes false for bExactMatch.
        /// </summary>
        public virtual void GotoBookmark(string lpszTitle)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GotoBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GotoBookmark(lpszTitle, false);
        }

        public virtual void GotoBookmark(string lpszTitle, bool bExactMatch)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GotoBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GotoBookmark(lpszTitle, bExactMatch);
        }

        /// <summary>
        /// Returns the BatchSealInfo that BatchSeal and EndBatchSeal take as an argument, with the
        /// type defaulted to SEAL_TS_NONE. The wrapper does not track or check the order of these
        /// calls; the caller carries the object between them.
        /// </summary>
        public virtual BatchSealInfo BeginBatchSeal(string lpszFile)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginBatchSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginBatchSeal(lpszFile, SealTSType.SEAL_TS_NONE);
        }

        public virtual BatchSealInfo BeginBatchSeal(string lpszFile, SealTSType eSealTSType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginBatchSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginBatchSeal(lpszFile, eSealTSType);
        }

        public virtual void BatchSeal(string lpszFile, BatchSealInfo lpSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BatchSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.BatchSeal(lpszFile, lpSealInfo);
        }

        public virtual void EndBatchSeal(BatchSealInfo lpSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndBatchSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EndBatchSeal(lpSealInfo);
        }

        public virtual string GetSealInfo(int iIndex)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSealInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSealInfo(iIndex);
        }

        public virtual void ShowToolbar(bool bShow)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowToolbar(bShow);
        }

        public virtual string GetSealPicB64()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSealPicB64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSealPicB64();
        }

        public virtual void InsertSealInfo2(string lpszSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSealInfo2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSealInfo2(lpszSealInfo);
        }

        public virtual string GetAllSealPicB64()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetAllSealPicB64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAllSealPicB64();
        }

        public virtual void Print()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Print();
        }

        /// <summary>
        /// Forwards the name, size, string argument and a BatchSealInfo unchanged and returns the
        /// COM result string.
        /// </summary>
        public virtual string BatchSeal2(string lpszFileName, int lFileSize, string lpszFileMDB64, BatchSealInfo lpSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BatchSeal2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BatchSeal2(lpszFileName, lFileSize, lpszFileMDB64, lpSealInfo);
        }

        /// <summary>
        /// Defaults the type to SEAL_TS_NONE, like OpenLocalFile's sibling overloads that take a
        /// SealTSType.
        /// </summary>
        public virtual void OpenLocalFile3(string lpszFile)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenLocalFile3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenLocalFile3(lpszFile, SealTSType.SEAL_TS_NONE);
        }

        public virtual void OpenLocalFile3(string lpszFile, SealTSType eSealTSType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenLocalFile3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenLocalFile3(lpszFile, eSealTSType);
        }

        /// <summary>
        /// Takes no file or type argument, unlike BeginBatchSeal, and returns the BatchSealInfo
        /// that BatchSeal3 and EndBatchSeal3 take.
        /// </summary>
        public virtual BatchSealInfo BeginBatchSeal3()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginBatchSeal3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginBatchSeal3();
        }

        public virtual string BatchSeal3(string lpszFileName, int lFileSize, string lpszFileMDB64, BatchSealInfo lpSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BatchSeal3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BatchSeal3(lpszFileName, lFileSize, lpszFileMDB64, lpSealInfo);
        }

        public virtual void EndBatchSeal3(BatchSealInfo lpSealInfo)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndBatchSeal3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EndBatchSeal3(lpSealInfo);
        }

        public virtual void DisableSealFunc(bool bDisableSealFunc)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DisableSealFunc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DisableSealFunc(bDisableSealFunc);
        }

        /// <summary>
        /// The _Pack methods put a source string and a bLocal flag in front of their own arguments;
        /// the wrapper forwards both without reading them.
        /// </summary>
        public virtual void MessageBox_Pack(string lpszSource, bool bLocal, string lpszText, int lType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MessageBox_Pack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.MessageBox_Pack(lpszSource, bLocal, lpszText, lType);
        }

        public virtual bool VerifyAllSeal_Pack(string lpszSource, bool bLocal)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("VerifyAllSeal_Pack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.VerifyAllSeal_Pack(lpszSource, bLocal);
        }

        public virtual int GetSealCount_Pack(string lpszSource, bool bLocal)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSealCount_Pack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSealCount_Pack(lpszSource, bLocal);
        }

        public virtual void InsertSeal_Pack(string lpszSource, bool bLocal, int lPageNO, int lX, int lY)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSeal_Pack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InsertSeal_Pack(lpszSource, bLocal, lPageNO, lX, lY);
        }

        /// <summary>
        /// Width and height go to the COM control as given; they are not checked against this
        /// host's own Size.
        /// </summary>
        public virtual void ResizeWin(int lWidth, int lHeight)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResizeWin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResizeWin(lWidth, lHeight);
        }

        /// <summary>
        /// The one-argument overload passes false, so it hides the button rather than showing it.
        /// </summary>
        public virtual void SetToolbarButtonVisible(ToolbarButtonType enumTBtnType)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetToolbarButtonVisible", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetToolbarButtonVisible(enumTBtnType, false);
        }

        public virtual void SetToolbarButtonVisible(ToolbarButtonType enumTBtnType, bool bVisible)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetToolbarButtonVisible", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetToolbarButtonVisible(enumTBtnType, bVisible);
        }

        /// <summary>
        /// Called by AxHost to hook up events; it uses ocx, so it depends on AttachInterfaces
        /// having run first. The multicaster gets this control as its parent, and the cookie
        /// records the connection to the _IWebPDFCtrlEvents connection point. Any exception is
        /// discarded, so the .NET events stay silent instead of control creation failing.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxWebPDFCtrlEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_IWebPDFCtrlEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any exception from Disconnect is discarded, so teardown goes on.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Casts the object from GetOcx to IWebPDFCtrl. If this throws, the exception is discarded
        /// and ocx stays null, so every property and method above then throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (IWebPDFCtrl)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called only by the multicaster. The null check skips the call when no handler is
        /// attached; otherwise all handlers run through the multicast delegate in subscription
        /// order.
        /// </summary>
        internal void RaiseOnOnSaveNetFileError(object sender, _IWebPDFCtrlEvents_OnSaveNetFileErrorEvent e)
        {
            if (OnSaveNetFileError != null)
            {
                OnSaveNetFileError(sender, e);
            }
        }

        /// <summary>
        /// Same check-then-invoke as the other Raise methods.
        /// </summary>
        internal void RaiseOnOnNetFileSaved(object sender, _IWebPDFCtrlEvents_OnNetFileSavedEvent e)
        {
            if (OnNetFileSaved != null)
            {
                OnNetFileSaved(sender, e);
            }
        }

        internal void RaiseOnOnFileOpened(object sender, _IWebPDFCtrlEvents_OnFileOpenedEvent e)
        {
            if (OnFileOpened != null)
            {
                OnFileOpened(sender, e);
            }
        }

        internal void RaiseOnOnInsertResult(object sender, _IWebPDFCtrlEvents_OnInsertResultEvent e)
        {
            if (OnInsertResult != null)
            {
                OnInsertResult(sender, e);
            }
        }

        /// <summary>
        /// Last of the five Raise methods; each maps one COM callback to one public event.
        /// </summary>
        internal void RaiseOnOnSealDeleted(object sender, _IWebPDFCtrlEvents_OnSealDeletedEvent e)
        {
            if (OnSealDeleted != null)
            {
                OnSealDeleted(sender, e);
            }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None exposes only _IWebPDFCtrlEvents to COM, so the connection point
    /// calls these methods through that interface. Each callback builds one event object and hands
    /// it to the parent, with the parent as sender.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxWebPDFCtrlEventMulticaster : _IWebPDFCtrlEvents
    {
        /// <summary>
        /// Set once in the constructor; every callback dereferences it.
        /// </summary>
        private AxWebPDFCtrl parent;

        public AxWebPDFCtrlEventMulticaster(AxWebPDFCtrl parent)
        {
            this.parent = parent;
        }

        public virtual void OnSaveNetFileError(int errorCode, string errorMessage)
        {
            // The COM arguments map to the event object's fields: errorCode to lErr, errorMessage
            // to lpszErrMsg.
            _IWebPDFCtrlEvents_OnSaveNetFileErrorEvent onEvent = new _IWebPDFCtrlEvents_OnSaveNetFileErrorEvent(errorCode, errorMessage);
            this.parent.RaiseOnOnSaveNetFileError(this.parent, onEvent);
        }

        public virtual void OnNetFileSaved(string response)
        {
            // The response string is stored as lpszResp.
            _IWebPDFCtrlEvents_OnNetFileSavedEvent onEvent = new _IWebPDFCtrlEvents_OnNetFileSavedEvent(response);
            this.parent.RaiseOnOnNetFileSaved(this.parent, onEvent);
        }

        public virtual void OnFileOpened(bool success)
        {
            // success becomes bSuccess.
            _IWebPDFCtrlEvents_OnFileOpenedEvent onEvent = new _IWebPDFCtrlEvents_OnFileOpenedEvent(success);
            this.parent.RaiseOnOnFileOpened(this.parent, onEvent);
        }

        public virtual void OnInsertResult(int resultCode, string resultMessage)
        {
            // resultCode and resultMessage keep their names in the event object.
            _IWebPDFCtrlEvents_OnInsertResultEvent onEvent = new _IWebPDFCtrlEvents_OnInsertResultEvent(resultCode, resultMessage);
            this.parent.RaiseOnOnInsertResult(this.parent, onEvent);
        }

        public virtual void OnSealDeleted(bool success)
        {
            // success becomes bSuccess, as in OnFileOpened.
            _IWebPDFCtrlEvents_OnSealDeletedEvent onEvent = new _IWebPDFCtrlEvents_OnSealDeletedEvent(success);
            this.parent.RaiseOnOnSealDeleted(this.parent, onEvent);
        }
    }
}
