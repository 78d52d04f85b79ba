namespace ZalnoZa.Tests
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using AxWebPDFLib;
    using WebPDFLib;
    using XSPDFComSDKBZLib;
    using Xunit;

    public class EventPlumbingTests
    {
        [Fact]
        public void MulticasterRaisesEachEventOnTheControlWithItsValues()
        {
            AxWebPDFCtrl control = new AxWebPDFCtrl();
            List<string> seen = new List<string>();
            control.OnSaveNetFileError += (sender, e) => seen.Add((sender == control) + " " + e.lErr + " " + e.lpszErrMsg);
            control.OnNetFileSaved += (sender, e) => seen.Add((sender == control) + " " + e.lpszResp);
            control.OnFileOpened += (sender, e) => seen.Add((sender == control) + " " + e.bSuccess);
            control.OnInsertResult += (sender, e) => seen.Add((sender == control) + " " + e.resultCode + " " + e.resultMessage);
            control.OnSealDeleted += (sender, e) => seen.Add((sender == control) + " " + e.bSuccess);

            _IWebPDFCtrlEvents multicaster = new AxWebPDFCtrlEventMulticaster(control);
            multicaster.OnSaveNetFileError(3, "disk full");
            multicaster.OnNetFileSaved("stored");
            multicaster.OnFileOpened(true);
            multicaster.OnInsertResult(7, "no key");
            multicaster.OnSealDeleted(false);

            Assert.Equal(new[] { "True 3 disk full", "True stored", "True True", "True 7 no key", "True False" }, seen);
        }

        [Fact]
        public void EventProviderAdvisesAndUnadvisesOneSinkPerHandler()
        {
            WebPDFCtrlStandIn container = new WebPDFCtrlStandIn();
            _IWebPDFCtrlEvents_EventProvider provider = new _IWebPDFCtrlEvents_EventProvider(container);
            List<string> seen = new List<string>();
            WebPDFLib._IWebPDFCtrlEvents_OnFileOpenedEventHandler first = success => seen.Add("first " + success);
            WebPDFLib._IWebPDFCtrlEvents_OnFileOpenedEventHandler second = success => seen.Add("second " + success);
            provider.add_OnFileOpened(first);
            provider.add_OnFileOpened(second);
            provider.add_OnInsertResult((code, message) => seen.Add("insert " + code));
            Assert.Equal(3, container.SinkCount);

            container.OpenLocalFile("missing.pdf");
            Assert.Equal(new[] { "first False", "second False" }, seen);

            provider.remove_OnFileOpened(first);
            Assert.Equal(2, container.SinkCount);
            seen.Clear();
            container.OpenLocalFile("missing.pdf");
            Assert.Equal(new[] { "second False" }, seen);

            provider.Dispose();
            Assert.Equal(0, container.SinkCount);
        }

        [Fact]
        public void SDKBZSinkHelperHandsEventsOnAndReturnsRefChanges()
        {
            _DXSPDFComSDKBZEvents_SinkHelper sinkHelper = new _DXSPDFComSDKBZEvents_SinkHelper();
            int opened = 0;
            sinkHelper.m_AfterOpenFileDelegate = () => opened++;
            sinkHelper.m_AfterAddCommentDelegate = (ref string commentInfo) => commentInfo = commentInfo + " (read)";
            string info = "note";

            sinkHelper.AfterOpenFile();
            sinkHelper.AfterCloseFile();
            sinkHelper.AfterAddComment(ref info);

            Assert.Equal(1, opened);
            Assert.Equal("note (read)", info);
        }

        [Fact]
        public void CallOnControlWithoutActiveXThrowsInvalidActiveXState()
        {
            AxWebPDFCtrl control = new AxWebPDFCtrl();

            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.GetPageCount());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.AsynMode = 1);
        }
    }
}
