/*
 * Collects run statistics and renders them as an indented text report. Diagnostics carries
 * job-wide image figures and six timer spans, and its ToString appends one block per printer by
 * calling Write on each printer's _diag. PrinterDiagnostics keeps three spans, page count, job
 * state and free-form log lines. Spans are indexed by casting Timers or PrinterTimers members to
 * int, so those members must fall inside the array sizes set in the constructors.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IppLib
{
    public class PrinterInfo
    {
        public string Name {get;set;}
        public int PageCount {get;set;}
    }
    public class Diagnostics : DiagnosticsBase
    {
        /// <summary>
        /// Binary units for the compressed-size line: 1,048,576 bytes count as 1 MB.
        /// </summary>
        const double mb = 1024.0 * 1024.0;
        const double kb = 1024.0;
        public int PageCount { get; set; }
        public int Copies { get; set; }
        public uint XRes { get; set; }
        public uint YRes { get; set; }
        public uint Width { get; set; }
        public uint Height { get; set; }
        public ulong TotalBytes { get; set; }
        public string SaveToFile { get; set; }
        public string PixelFormat { get; set; }
        public string CompletionStatus { get; set; }
        public List<PrinterObj> Printers { get; set; } = new List<PrinterObj>();
        public Diagnostics()
        {
            // Sized for indexing by (int)Timers in ToString; a member numbered 6 or above would
            // overrun.
            _startTimes = new DateTime[6];
            _timeSpans = new TimeSpan[6];
        }
        public override string ToString()
        {
            StringWriter sw = new StringWriter();
            IndentedTextWriter tw = new IndentedTextWriter(sw);
            tw.Indent++;
            // The image block prints only once XRes is set, which also keeps the inch division off
            // zero; 2550 x 3300 at 300 dpi prints 8.50in x 11.00in.
            if (XRes > 0)
            {
                tw.WriteLine(string.Format("Size: {0} x {1} ({2}in x {3}in)", Width, Height, ((double)Width / XRes).ToString("F2"), ((double)Height / YRes).ToString("F2")));
                tw.WriteLine(string.Format("Resolution: {0} x {1}", XRes, YRes));
                tw.WriteLine("Pixel format: " + PixelFormat);
                tw.WriteLine(string.Format("Total pages: {0}", PageCount));
                tw.WriteLine(string.Format("Copies: {0}", Copies));
                // For example 1,572,864 bytes prints "1.50 MB (1572864)"; under 1024 only the raw
                // count is shown.
                if (TotalBytes >= mb)
                    tw.WriteLine(string.Format("Compressed size: {0} MB ({1})", (TotalBytes / mb).ToString("F2"), TotalBytes));
                else if (TotalBytes >= kb)
                    tw.WriteLine(string.Format("Compressed size: {0} KB ({1})", (TotalBytes / kb).ToString("F2"), TotalBytes));
                else
                    tw.WriteLine(string.Format("Compressed size: {0} Bytes", TotalBytes));
            }
            foreach (Timers val in Enum.GetValues(typeof(Timers)))
                tw.WriteLine(val.GetText() + ": " + _timeSpans[(int)val].TotalSeconds.ToString("0.00"));
            // Repeats every span in array order as seconds separated by spaces, including slots
            // with no Timers member.
            tw.WriteLine("csv: " + string.Join(" ", _timeSpans.Select(x => x.TotalSeconds.ToString("0.00"))));
            tw.WriteLine(string.Format("{0} printers used:", Printers.Count));
            tw.Indent++;
            foreach (PrinterObj printer in Printers)
                printer._diag.Write(tw);
            tw.Indent--;
            // The second decrement brings the status and completion lines back to the writer's
            // starting indent.
            tw.Indent--;
            tw.WriteLine(CompletionStatus);
            // The time is read from the clock when the report is formatted, not stored at
            // completion.
            tw.WriteLine("Completed: " + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2") + ":" + DateTime.Now.Second.ToString("D2"));
            return sw.ToString();
        }
    }
    public class PrinterDiagnostics : DiagnosticsBase
    {
        public string Name { get; set; }
        public int PageCount { get; set; }
        public string JobState { get; set; }
        public string JobStateReasons { get; set; }
        /// <summary>
        /// Kept in the order added and printed after the summary lines in Write.
        /// </summary>
        List<string> _log = new List<string>();
		public PrinterDiagnostics()
		{
            // Three slots, indexed by (int)PrinterTimers in Write.
            _startTimes = new DateTime[3];
            _timeSpans = new TimeSpan[3];

		}
        public void Write(IndentedTextWriter tw)
        {
            tw.WriteLine(string.Format("Printer {0} - ({1} pages):", Name, PageCount));
            tw.Indent++;
            foreach (PrinterTimers val in Enum.GetValues(typeof(PrinterTimers)))
                tw.WriteLine(val.GetText() + ": " + _timeSpans[(int)val].TotalSeconds.ToString("0.00"));
            tw.WriteLine("csv: " + string.Join(" ", _timeSpans.Select(x => x.TotalSeconds.ToString("0.00"))));
            // The job-complete timer is the interval pages per minute are based on, for example 30
            // pages in 45 s gives 40.0. It is skipped when zero to avoid division by zero.
            if (_timeSpans[(int)PrinterTimers.jobComplete].TotalSeconds != 0)
                tw.WriteLine((PageCount / _timeSpans[(int)PrinterTimers.jobComplete].TotalSeconds * 60.0).ToString("0.0") + " pages per minute");
            // Printed only when a state was recorded; the reasons follow the comma even when
            // empty.
            if (!string.IsNullOrEmpty(JobState))
                tw.WriteLine(JobState + ", " + JobStateReasons);
            tw.WriteLine("Completed: " + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2") + ":" + DateTime.Now.Second.ToString("D2"));
            foreach (string msg in _log)
                tw.WriteLine(msg);
            tw.Indent--;
        }
        public void Log(string msg)
        {
            _log.Add(msg);
        }
    }
}
