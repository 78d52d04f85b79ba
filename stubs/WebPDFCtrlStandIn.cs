// Plain stand-in for the WebPDF ActiveX control (CLSID 6ee0e832-a96c-480c-ae0a-eb35a9bb9651), the
// Windows PDF viewer and e-seal device that AxWebPDFCtrl hosts and that these machines lack.
// It renders, prints and signs nothing: it keeps the open document and the seals put on it in
// memory, answers from them, and fires the control's events at the sinks advised on its
// _IWebPDFCtrlEvents connection point. A saved document carries its seals as "%WebPDFSeal" comment
// lines (the seal's info in base64 and the SHA-1 of the document it sealed); opening reads them back.
// A "seal picture" (GetSealPicB64) is the base64 of the seal's info text.
namespace WebPDFLib
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using AxWebPDFLib;

    public class WebPDFCtrlStandIn : IWebPDFCtrl, IConnectionPointContainer, IConnectionPoint
    {
        public const uint ErrNone = 0, ErrOpen = 1, ErrNoDocument = 2, ErrSeal = 3, ErrNet = 4;

        private const string SealTag = "%WebPDFSeal ";

        private readonly Dictionary<int, _IWebPDFCtrlEvents> sinks = new Dictionary<int, _IWebPDFCtrlEvents>();

        private int nextCookie = 1;

        private byte[] body;

        private readonly List<string[]> seals = new List<string[]>();

        private uint errCode;

        private string errMsg = "";

        public uint AsynMode { get; set; }

        public string FormFileParam { get; set; }

        public string ServerFileName { get; set; }

        public string LocalFileName { get; set; }

        public int ExceptionMode { get; set; }

        public int SinkCount { get { return this.sinks.Count; } }

        public bool ToolbarVisible { get; private set; }

        public Dictionary<ToolbarButtonType, bool> ButtonVisible { get; } = new Dictionary<ToolbarButtonType, bool>();

        public Size WindowSize { get; private set; }

        public int PrintCount { get; private set; }

        public string LastMessage { get; private set; }

        public int LastMessageType { get; private set; }

        public bool SealsLocked { get; private set; }

        public bool SealFuncDisabled { get; private set; }

        public string CurrentBookmark { get; private set; }

        public PDFBookmarks Bookmarks { get; private set; }

        public class StandInBookmarks : PDFBookmarks
        {
            public List<string> Titles = new List<string>();
        }

        public class StandInBatchSealInfo : BatchSealInfo
        {
            public string Seal;
            public SealTSType TSType;
            public List<string> Files = new List<string>();
            public bool Ended;
        }

        // The host's part that Mono's AxHost leaves undone off Windows: make this the control's
        // activated ActiveX and advise the control's event multicaster on this connection point.
        public void Attach(AxWebPDFCtrl control)
        {
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, this);
            typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);
            int cookie;
            this.Advise(new AxWebPDFCtrlEventMulticaster(control), out cookie);
        }

        public uint GetVersion()
        {
            return (uint)typeof(WebPDFCtrlStandIn).Assembly.GetName().Version.Major;
        }

        public void OpenLocalFile(string lpszFile)
        {
            this.Open(() => File.ReadAllBytes(lpszFile));
        }

        public void OpenLocalFile3(string lpszFile, SealTSType eSealTSType)
        {
            this.OpenLocalFile(lpszFile);
        }

        public void OpenNetFile(string lpszURL, bool bShowPrg)
        {
            this.Open(() => new WebClient().DownloadData(lpszURL));
        }

        public void SaveLocalFile(string lpszFile)
        {
            if (this.HasDocument())
            {
                File.WriteAllBytes(lpszFile, this.Document());
            }
        }

        public string SaveNetFile(string lpszURL, bool bShowPrg)
        {
            if (!this.HasDocument())
            {
                return "";
            }
            try
            {
                string response = Encoding.UTF8.GetString(new WebClient().UploadData(lpszURL, this.Document()));
                this.Fire(sink => sink.OnNetFileSaved(response));
                return response;
            }
            catch (WebException ex)
            {
                this.SetError(ErrNet, ex.Message);
                this.Fire(sink => sink.OnSaveNetFileError((int)ErrNet, ex.Message));
                return "";
            }
        }

        public uint GetErrCode()
        {
            return this.errCode;
        }

        public string GetErrMsg()
        {
            return this.errMsg;
        }

        public void CloseFile()
        {
            this.body = null;
            this.seals.Clear();
        }

        public int GetPageCount()
        {
            return this.body == null ? 0 : Regex.Matches(Encoding.ASCII.GetString(this.body), @"/Type\s*/Page(?![a-zA-Z])").Count;
        }

        public void InsertSeal(int lPageNO, int lX, int lY, string lpszSealSN, string lpszPwd, SealTSType eSealTSType)
        {
            this.Seal(string.Format("SN={0};Page={1};X={2};Y={3};TS={4}", lpszSealSN, lPageNO, lX, lY, eSealTSType));
        }

        public void InsertSeal2(int lPageNO, int lX, int lY, SealTSType eSealTSType)
        {
            this.Seal(string.Format("Page={0};X={1};Y={2};TS={3}", lPageNO, lX, lY, eSealTSType));
        }

        public void SealKeyWord(string lpszKeyWord, SealTSType eSealTSType)
        {
            if (this.body != null && Encoding.UTF8.GetString(this.body).IndexOf(lpszKeyWord, StringComparison.Ordinal) < 0)
            {
                this.SetError(ErrSeal, "keyword not found: " + lpszKeyWord);
                this.Fire(sink => sink.OnInsertResult((int)ErrSeal, this.errMsg));
                return;
            }
            this.Seal(string.Format("KeyWord={0};TS={1}", lpszKeyWord, eSealTSType));
        }

        public void InsertSealInfo(string lpszFile, string lpszSealInfo)
        {
            WebPDFCtrlStandIn file = new WebPDFCtrlStandIn { SealFuncDisabled = this.SealFuncDisabled };
            file.OpenLocalFile(lpszFile);
            file.InsertSealInfo2(lpszSealInfo);
            file.SaveLocalFile(lpszFile);
            this.SetError(file.errCode, file.errMsg);
            this.Fire(sink => sink.OnInsertResult((int)file.errCode, file.errCode == ErrNone ? lpszSealInfo : file.errMsg));
        }

        public void InsertSealInfo2(string lpszSealInfo)
        {
            this.Seal(lpszSealInfo);
        }

        public void InsertSeal_Pack(string lpszSource, bool bLocal, int lPageNO, int lX, int lY)
        {
            this.OpenSource(lpszSource, bLocal);
            this.InsertSeal2(lPageNO, lX, lY, SealTSType.SEAL_TS_NONE);
        }

        public int GetSealCount()
        {
            return this.seals.Count;
        }

        public int GetSealCount_Pack(string lpszSource, bool bLocal)
        {
            this.OpenSource(lpszSource, bLocal);
            return this.GetSealCount();
        }

        public string GetSealInfo(int iIndex)
        {
            if (iIndex < 0 || iIndex >= this.seals.Count)
            {
                this.SetError(ErrSeal, "no seal at index " + iIndex);
                return "";
            }
            return this.seals[iIndex][0];
        }

        public bool VerifyAllSeal()
        {
            if (!this.HasDocument())
            {
                return false;
            }
            string hash = Hash(this.body);
            return this.seals.All(seal => seal[1] == hash);
        }

        public bool VerifyAllSeal_Pack(string lpszSource, bool bLocal)
        {
            this.OpenSource(lpszSource, bLocal);
            return this.VerifyAllSeal();
        }

        public string GetSealPicB64()
        {
            return this.seals.Count == 0 ? "" : Base64(this.seals[this.seals.Count - 1][0]);
        }

        public string GetAllSealPicB64()
        {
            return string.Join(",", this.seals.Select(seal => Base64(seal[0])));
        }

        public void LockSeal(bool bLock)
        {
            this.SealsLocked = bLock;
        }

        public void DisableSealFunc(bool bDisableSealFunc)
        {
            this.SealFuncDisabled = bDisableSealFunc;
        }

        public BatchSealInfo BeginBatchSeal(string lpszFile, SealTSType eSealTSType)
        {
            return new StandInBatchSealInfo { Seal = lpszFile, TSType = eSealTSType };
        }

        public BatchSealInfo BeginBatchSeal3()
        {
            return new StandInBatchSealInfo();
        }

        public void BatchSeal(string lpszFile, BatchSealInfo lpSealInfo)
        {
            StandInBatchSealInfo batch = (StandInBatchSealInfo)lpSealInfo;
            this.BatchFile(lpszFile, batch);
            this.InsertSealInfo(lpszFile, string.Format("Seal={0};TS={1}", batch.Seal, batch.TSType));
        }

        public string BatchSeal2(string lpszFileName, int lFileSize, string lpszFileMDB64, BatchSealInfo lpSealInfo)
        {
            StandInBatchSealInfo batch = (StandInBatchSealInfo)lpSealInfo;
            this.BatchFile(lpszFileName, batch);
            return string.Format("File={0};Size={1};MD5={2};Seal={3};TS={4}", lpszFileName, lFileSize, lpszFileMDB64, batch.Seal, batch.TSType);
        }

        public string BatchSeal3(string lpszFileName, int lFileSize, string lpszFileMDB64, BatchSealInfo lpSealInfo)
        {
            return this.BatchSeal2(lpszFileName, lFileSize, lpszFileMDB64, lpSealInfo);
        }

        public void EndBatchSeal(BatchSealInfo lpSealInfo)
        {
            ((StandInBatchSealInfo)lpSealInfo).Ended = true;
        }

        public void EndBatchSeal3(BatchSealInfo lpSealInfo)
        {
            this.EndBatchSeal(lpSealInfo);
        }

        public PDFBookmarks BeginBookmark()
        {
            StandInBookmarks bookmarks = new StandInBookmarks();
            if (this.body != null)
            {
                foreach (Match title in Regex.Matches(Encoding.UTF8.GetString(this.body), @"/Title\s*\(((?:\\.|[^\\)])*)\)"))
                {
                    bookmarks.Titles.Add(title.Groups[1].Value);
                }
            }
            return bookmarks;
        }

        public void EndBookmark(PDFBookmarks lpBookmarks)
        {
            this.Bookmarks = lpBookmarks;
        }

        public void GotoBookmark(string lpszTitle, bool bExactMatch)
        {
            StandInBookmarks bookmarks = (StandInBookmarks)(this.Bookmarks ?? this.BeginBookmark());
            string found = bookmarks.Titles.FirstOrDefault(title => bExactMatch ? title == lpszTitle : title.IndexOf(lpszTitle, StringComparison.OrdinalIgnoreCase) >= 0);
            if (found == null)
            {
                this.SetError(ErrNoDocument, "no bookmark: " + lpszTitle);
            }
            this.CurrentBookmark = found;
        }

        public void ShowToolbar(bool bShow)
        {
            this.ToolbarVisible = bShow;
        }

        public void SetToolbarButtonVisible(ToolbarButtonType enumTBtnType, bool bVisible)
        {
            this.ButtonVisible[enumTBtnType] = bVisible;
        }

        public void ResizeWin(int lWidth, int lHeight)
        {
            this.WindowSize = new Size(lWidth, lHeight);
        }

        public void Print()
        {
            if (this.HasDocument())
            {
                this.PrintCount = this.PrintCount + 1;
            }
        }

        public void MessageBox_Pack(string lpszSource, bool bLocal, string lpszText, int lType)
        {
            this.OpenSource(lpszSource, bLocal);
            this.LastMessage = lpszText;
            this.LastMessageType = lType;
        }

        /// <summary>
        /// This stub throws, whereas the COM IConnectionPointContainer contract returns an
        /// enumerator over the container's connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IWebPDFCtrlEvents).GUID)
            {
                throw new COMException("no connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IWebPDFCtrlEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = this.nextCookie++;
            this.sinks.Add(pdwCookie, (_IWebPDFCtrlEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!this.sinks.Remove(dwCookie))
            {
                throw new COMException("no connection " + dwCookie, unchecked((int)0x80040200));
            }
        }

        /// <summary>
        /// This stub throws, whereas the COM IConnectionPoint contract returns an enumerator over
        /// the advised connections.
        /// </summary>
        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        private void Open(Func<byte[]> read)
        {
            this.CloseFile();
            try
            {
                byte[] data = read();
                if (Encoding.ASCII.GetString(data, 0, Math.Min(5, data.Length)) != "%PDF-")
                {
                    throw new InvalidDataException("not a PDF document");
                }
                string text = Encoding.ASCII.GetString(data);
                int tag = text.IndexOf(SealTag, StringComparison.Ordinal);
                this.body = tag < 0 ? data : data.Take(tag).ToArray();
                foreach (Match seal in Regex.Matches(text.Substring(this.body.Length), SealTag + @"(\S+) (\S+)"))
                {
                    this.seals.Add(new[] { Encoding.UTF8.GetString(Convert.FromBase64String(seal.Groups[1].Value)), seal.Groups[2].Value });
                }
                this.SetError(ErrNone, "");
            }
            catch (Exception ex)
            {
                this.SetError(ErrOpen, ex.Message);
            }
            this.Fire(sink => sink.OnFileOpened(this.body != null));
        }

        private void OpenSource(string lpszSource, bool bLocal)
        {
            if (bLocal)
            {
                this.OpenLocalFile(lpszSource);
            }
            else
            {
                this.OpenNetFile(lpszSource, false);
            }
        }

        private void Seal(string info)
        {
            if (this.SealFuncDisabled)
            {
                this.SetError(ErrSeal, "the seal function is disabled");
            }
            else if (this.HasDocument())
            {
                this.seals.Add(new[] { info, Hash(this.body) });
                this.SetError(ErrNone, "");
            }
            this.Fire(sink => sink.OnInsertResult((int)this.errCode, this.errCode == ErrNone ? info : this.errMsg));
        }

        private void BatchFile(string lpszFile, StandInBatchSealInfo batch)
        {
            if (batch.Ended)
            {
                throw new COMException("the batch has ended", unchecked((int)0x8000FFFF));
            }
            batch.Files.Add(lpszFile);
        }

        private bool HasDocument()
        {
            if (this.body == null)
            {
                this.SetError(ErrNoDocument, "no document is open");
            }
            return this.body != null;
        }

        private byte[] Document()
        {
            StringBuilder tags = new StringBuilder();
            foreach (string[] seal in this.seals)
            {
                tags.Append(SealTag + Base64(seal[0]) + " " + seal[1] + "\n");
            }
            return this.body.Concat(Encoding.ASCII.GetBytes(tags.ToString())).ToArray();
        }

        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        private static string Hash(byte[] data)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return BitConverter.ToString(sha1.ComputeHash(data)).Replace("-", "");
            }
        }

        private void SetError(uint code, string message)
        {
            this.errCode = code;
            this.errMsg = message;
        }

        private void Fire(Action<_IWebPDFCtrlEvents> raise)
        {
            foreach (_IWebPDFCtrlEvents sink in this.sinks.Values.ToList())
            {
                raise(sink);
            }
        }
    }
}
