namespace ZalnoZa.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using AxWebPDFLib;
    using WebPDFLib;
    using Xunit;

    public class AxWebPDFCtrlJobTests
    {
        private readonly AxWebPDFCtrl control = new AxWebPDFCtrl();

        private readonly WebPDFCtrlStandIn standIn = new WebPDFCtrlStandIn();

        /// <summary>
        /// Attach must run before any control call. Without it the control has no ActiveX instance
        /// and every call throws InvalidActiveXStateException, as the last EventPlumbingTests test
        /// shows.
        /// </summary>
        public AxWebPDFCtrlJobTests()
        {
            this.standIn.Attach(this.control);
        }

        private static string WritePdf(int pages)
        {
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n1 0 obj << /Type /Pages /Count " + pages + " >> endobj\n");
            for (int page = 0; page < pages; page++)
            {
                pdf.Append("<< /Type /Page /Parent 1 0 R >>\n");
            }
            pdf.Append("<< /Title (Chapter 1) >>\n<< /Title (Annex) >>\n%%EOF\n");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllText(path, pdf.ToString());
            return path;
        }

        [Fact]
        public void Documents()
        {
            List<bool> opened = new List<bool>();
            this.control.OnFileOpened += (sender, e) => opened.Add(e.bSuccess);
            string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");

            this.control.OpenLocalFile(WritePdf(3));
            int pages = this.control.GetPageCount();
            this.control.SaveLocalFile(saved);
            // Open closes the current document first, and File.ReadAllBytes then throws inside
            // Open's catch. The result is OnFileOpened(false) and ErrOpen with the exception
            // message, which names the missing path.
            this.control.OpenLocalFile(Path.Combine(Path.GetTempPath(), "missing.pdf"));

            Assert.Equal(3, pages);
            Assert.True(File.Exists(saved));
            Assert.Equal(new[] { true, false }, opened);
            Assert.Contains("missing.pdf", this.control.GetErrMsg());
        }

        [Fact]
        public void Seals()
        {
            List<int> results = new List<int>();
            this.control.OnInsertResult += (sender, e) => results.Add(e.resultCode);
            this.control.OpenLocalFile(WritePdf(2));

            this.control.InsertSeal(1, 100, 200, "SN-A", "pwd");
            this.control.InsertSealInfo2("SN=SN-B;Page=2");

            Assert.Equal(2, this.control.GetSealCount());
            Assert.Contains("SN-A", this.control.GetSealInfo(0));
            Assert.Contains("SN-B", this.control.GetSealInfo(1));
            // Each seal fires OnInsertResult with ErrNone (0). Because the body has not changed
            // since sealing, each stored hash still matches and VerifyAllSeal is true.
            Assert.Equal(new[] { 0, 0 }, results);
            Assert.True(this.control.VerifyAllSeal());
        }

        [Fact]
        public void BatchSealing()
        {
            string file = WritePdf(1);

            BatchSealInfo batch = this.control.BeginBatchSeal("seal-7");
            this.control.BatchSeal(file, batch);
            string sealed2 = this.control.BatchSeal2("b.pdf", 1234, "bWQ1", batch);
            this.control.EndBatchSeal(batch);
            // After EndBatchSeal, reusing that batch would throw, so BatchSeal3 gets a new batch
            // from BeginBatchSeal3. That batch has no seal name, so only the file, size and MD5
            // part of its text is checked.
            string sealed3 = this.control.BatchSeal3("c.pdf", 99, "c3Vt", this.control.BeginBatchSeal3());

            Assert.Equal(1, this.control.GetSealCount_Pack(file, true));
            Assert.Contains("seal-7", this.control.GetSealInfo(0));
            Assert.Equal(new[] { file, "b.pdf" }, ((WebPDFCtrlStandIn.StandInBatchSealInfo)batch).Files);
            Assert.Contains("File=b.pdf;Size=1234;MD5=bWQ1;Seal=seal-7", sealed2);
            Assert.Contains("File=c.pdf;Size=99;MD5=c3Vt", sealed3);
        }

        [Fact]
        public void BookmarksAndViewer()
        {
            this.control.OpenLocalFile(WritePdf(1));

            PDFBookmarks bookmarks = this.control.BeginBookmark();
            this.control.EndBookmark(bookmarks);
            // "annex" matches "Annex" only through the non-exact, case-insensitive substring
            // branch. An exact match would leave CurrentBookmark null.
            this.control.GotoBookmark("annex");
            this.control.ShowToolbar(true);
            this.control.SetToolbarButtonVisible((ToolbarButtonType)4, true);
            this.control.ResizeWin(640, 480);
            this.control.Print();
            this.control.LockSeal(true);
            // LockSeal only sets a flag. DisableSealFunc makes Seal record ErrSeal and add
            // nothing, which is why the count stays 0.
            this.control.DisableSealFunc(true);
            this.control.InsertSeal2(1, 10, 10);

            Assert.Equal(new[] { "Chapter 1", "Annex" }, ((WebPDFCtrlStandIn.StandInBookmarks)bookmarks).Titles);
            Assert.Equal("Annex", this.standIn.CurrentBookmark);
            Assert.True(this.standIn.ToolbarVisible);
            Assert.True(this.standIn.ButtonVisible[(ToolbarButtonType)4]);
            Assert.Equal(new System.Drawing.Size(640, 480), this.standIn.WindowSize);
            Assert.Equal(1, this.standIn.PrintCount);
            Assert.True(this.standIn.SealsLocked);
            Assert.Equal(0, this.control.GetSealCount());
        }

        [Fact]
        public void SaveNetFileToRefusingUrlRaisesSaveNetFileError()
        {
            // Port 0 asks the OS for a free port. The listener is stopped at once so nothing
            // listens there, and the upload fails with a WebException. SaveNetFile catches it,
            // returns "" and raises OnSaveNetFileError with ErrNet, so the text starts with "4 ".
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            List<string> errors = new List<string>();
            this.control.OnSaveNetFileError += (sender, e) => errors.Add(e.lErr + " " + e.lpszErrMsg);
            this.control.OpenLocalFile(WritePdf(1));

            string reply = this.control.SaveNetFile("http://localhost:" + port + "/upload");

            Assert.Equal("", reply);
            Assert.Single(errors);
            Assert.StartsWith(WebPDFCtrlStandIn.ErrNet + " ", errors[0]);
        }
    }
}
