using System;

namespace IppLib
{
    /// <summary>
    /// A printer the job is sent to: its address and its own diagnostics.
    /// </summary>
    public class PrinterObj
    {
        public Uri DeviceAddress { get; set; }
        public PrinterDiagnostics _diag = new PrinterDiagnostics();
    }
}
