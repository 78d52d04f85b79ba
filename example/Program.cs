// Opens a PDF in AxWebPDFCtrl, seals it and saves it. Off Windows the control runs on the
// WebPDF stand-in (stubs/), attached as Mono's AxHost cannot activate the ActiveX.
// Usage: mono Example.exe in.pdf out.pdf
namespace Example
{
    using System;
    using AxWebPDFLib;
    using WebPDFLib;

    public static class Program
    {
        /// <summary>
        /// AxHost needs a single-threaded apartment on the thread that creates the control, so Main
        /// carries this attribute.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // Exactly two paths are expected, input then output; any other count prints usage and
            // exits with 2, which keeps it apart from exit code 1 for a failed open.
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Example.exe in.pdf out.pdf");
                return 2;
            }
            AxWebPDFCtrl control = new AxWebPDFCtrl();
            // Attach comes before the first call on the control, since those calls reach the
            // instance that Attach installs.
            new WebPDFCtrlStandIn().Attach(control);
            control.OnFileOpened += (sender, e) => Console.WriteLine("OnFileOpened: " + e.bSuccess);
            control.OnInsertResult += (sender, e) => Console.WriteLine("OnInsertResult: " + e.resultCode + " " + e.resultMessage);
            control.OnSealDeleted += (sender, e) => Console.WriteLine("OnSealDeleted: " + e.bSuccess);
            control.OnNetFileSaved += (sender, e) => Console.WriteLine("OnNetFileSaved: " + e.lpszResp);
            control.OnSaveNetFileError += (sender, e) => Console.WriteLine("OnSaveNetFileError: " + e.lErr + " " + e.lpszErrMsg);

            control.OpenLocalFile(args[0]);
            // Failures come back as a code, not an exception; nonzero means the open failed and
            // GetErrMsg holds the reason.
            if (control.GetErrCode() != 0)
            {
                Console.WriteLine("error: " + control.GetErrMsg());
                return 1;
            }
            Console.WriteLine("pages: " + control.GetPageCount());
            // Seals page 1 at X 100, Y 200 with serial SN-0001 and an empty password.
            control.InsertSeal(1, 100, 200, "SN-0001", "");
            Console.WriteLine("seals: " + control.GetSealCount());
            // The newest seal sits at the last index, so with one seal GetSealCount() - 1 is 0.
            Console.WriteLine("seal: " + control.GetSealInfo(control.GetSealCount() - 1));
            Console.WriteLine("verified: " + control.VerifyAllSeal());
            control.SaveLocalFile(args[1]);
            Console.WriteLine("saved: " + args[1]);
            return 0;
        }
    }
}
