/*
 * Checks the text report that Diagnostics.ToString builds from page geometry, byte count, timers
 * and attached printers, and that lines needing a resolution or an elapsed time are left out when
 * those are missing.
 */
using System;
using System.Threading;
using IppLib;
using Xunit;

public class DiagnosticsTests
{
    [Fact]
    public void ReportsSizesTimersPrintersAndLog()
    {
        var diag = new Diagnostics { XRes = 300, YRes = 300, Width = 2550, Height = 3300, PixelFormat = "Rgb24", PageCount = 3, Copies = 1, TotalBytes = 1572864, CompletionStatus = "done" };
        var printer = new PrinterObj { DeviceAddress = new Uri("ipp://printer.local/ipp/print") };
        // The printer has its own diagnostics object, whose name, page count and log lines make up
        // that printer's section of the report.
        printer._diag.Name = "printer.local";
        printer._diag.PageCount = 3;
        printer._diag.Log("sent 3 pages");
        diag.Printers.Add(printer);
        diag.StartTimer((int)Timers.total);
        printer._diag.StartTimer((int)PrinterTimers.jobComplete);
        // Both timers run across this 120 ms sleep, so each reads at least 0.12 s; the patterns
        // below accept 0.12 to 0.99, so the sleep must stay under a second.
        Thread.Sleep(120);
        printer._diag.StopTimer((int)PrinterTimers.jobComplete);
        diag.StopTimer((int)Timers.total);

        var report = diag.ToString();
        // Width and height are divided by the 300 dpi resolution, 2550/300 = 8.50 in and 3300/300
        // = 11.00 in, and 1572864 / 1048576 = 1.50 MB.
        Assert.Contains("Size: 2550 x 3300 (8.50in x 11.00in)", report);
        Assert.Contains("Compressed size: 1.50 MB (1572864)", report);
        Assert.Matches(@"Total time: 0\.(1[2-9]|[2-9]\d)", report);
        // Only the total timer was started on this object, so it is the one non-zero value, after
        // five zeros.
        Assert.Matches(@"csv: 0\.00 0\.00 0\.00 0\.00 0\.00 0\.(1[2-9]|[2-9]\d)", report);
        Assert.Contains("1 printers used:", report);
        Assert.Contains("Printer printer.local - (3 pages):", report);
        Assert.Matches(@"Print job complete: 0\.(1[2-9]|[2-9]\d)", report);
        Assert.Matches(@"\d+\.\d pages per minute", report);
        Assert.Contains("sent 3 pages", report);
    }

    [Fact]
    public void LeavesOutSizesAndRateWithoutResolutionOrTime()
    {
        var diag = new Diagnostics { TotalBytes = 2048 };
        diag.Printers.Add(new PrinterObj());
        var report = diag.ToString();
        Assert.DoesNotContain("Size:", report);
        Assert.DoesNotContain("pages per minute", report);
        Assert.Contains("Total time: 0.00", report);
    }
}
