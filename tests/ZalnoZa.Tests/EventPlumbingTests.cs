namespace ZalnoZa.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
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

            AxWebPDFCtrlEventMulticaster multicaster = new AxWebPDFCtrlEventMulticaster(control);
            // The IDs map to events in the order the assert shows: 1 OnSaveNetFileError, 2
            // OnNetFileSaved, 3 OnFileOpened, 4 OnInsertResult, 5 OnSealDeleted. The arguments are
            // passed by position.
            FireByDispId(multicaster, typeof(_IWebPDFCtrlEvents), 1, 3, "disk full");
            FireByDispId(multicaster, typeof(_IWebPDFCtrlEvents), 2, "stored");
            FireByDispId(multicaster, typeof(_IWebPDFCtrlEvents), 3, true);
            FireByDispId(multicaster, typeof(_IWebPDFCtrlEvents), 4, 7, "no key");
            FireByDispId(multicaster, typeof(_IWebPDFCtrlEvents), 5, false);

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
            // Three add calls giving three sinks shows that each handler, even on the same event,
            // advises a sink of its own.
            Assert.Equal(3, container.SinkCount);

            // Opening the missing file fires OnFileOpened(false) to every sink. The insert handler
            // stays silent because Open raises no OnInsertResult.
            container.OpenLocalFile("missing.pdf");
            Assert.Equal(new[] { "first False", "second False" }, seen);

            provider.remove_OnFileOpened(first);
            Assert.Equal(2, container.SinkCount);
            seen.Clear();
            container.OpenLocalFile("missing.pdf");
            Assert.Equal(new[] { "second False" }, seen);

            // Dispose unadvises the two sinks still connected, leaving none.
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
            object[] info = { "note" };

            // ID 2 is fired with no delegate assigned, and opened stays 1. ID 8 takes a ref
            // string: MethodInfo.Invoke copies the changed ref value back into the args array,
            // which is why info[0] is checked afterwards.
            FireByDispId(sinkHelper, typeof(_DXSPDFComSDKBZEvents), 1);
            FireByDispId(sinkHelper, typeof(_DXSPDFComSDKBZEvents), 2);
            FireByDispId(sinkHelper, typeof(_DXSPDFComSDKBZEvents), 8, info);

            Assert.Equal(1, opened);
            Assert.Equal("note (read)", info[0]);
        }

        // Calls the events interface's method that carries dispId, as a control's IDispatch::Invoke does.
        private static void FireByDispId(object sink, System.Type events, int dispId, params object[] args)
        {
            // Single throws if no method, or more than one, carries the ID.
            events.GetMethods().Single(method => method.GetCustomAttribute<DispIdAttribute>()?.Value == dispId).Invoke(sink, args);
        }

        [Fact]
        public void CallOnControlWithoutActiveXThrowsInvalidActiveXState()
        {
            AxWebPDFCtrl control = new AxWebPDFCtrl();

            // No Attach ran, so both a method call and a property set fail before reaching any
            // control.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.GetPageCount());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.AsynMode = 1);
        }
    }
}
