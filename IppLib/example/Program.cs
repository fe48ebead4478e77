using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading;
using IppLib;
using Attribute = IppLib.Attribute;

// Builds a print request for the printer named on the command line, shows it as text and as wire
// bytes, keeps the printer in the shared config and reports the job's diagnostics.
// Usage: dotnet run --project IppLib/example -- [printer-uri] [first-page,last-page]
var uri = args.Length > 0 ? args[0] : "ipp://printer.local/ipp/print";
var pages = new RangeValue { Value = args.Length > 1 ? args[1] : "1,3" };
var bounds = pages.Value.Split(',').Select(int.Parse).ToArray();

var diag = new Diagnostics { PageCount = bounds[1] - bounds[0] + 1, Copies = 1 };
var printer = new PrinterObj { DeviceAddress = new Uri(uri) };
printer._diag.Name = printer.DeviceAddress.Host;
diag.Printers.Add(printer);
diag.StartTimer((int)Timers.total);
printer._diag.StartTimer((int)PrinterTimers.jobComplete);

var request = Attribute.CreateIppOp(Opid.printJob, uri, 1);
request.OpAttr.Add(new Attribute(Valtag._enum, "finishings", Finishings.staple));
request.OpAttr.Add(new Attribute(Valtag.rangeOfInteger, "page-ranges", pages));
var mediaCol = new Attribute(Valtag.begCollection, "media-col");
mediaCol.Collection.Add(new Attribute(Valtag.keyword, "media-type", "stationery"));
request.OpAttr.Add(mediaCol);

var text = new IndentedTextWriter(Console.Out, "  ");
Console.WriteLine($"{request.Operation.GetText()} request {request.RequestId}:");
foreach (var attribute in request.OpAttr)
    attribute.ToString(text);
Console.WriteLine("Wire bytes:");
Console.WriteLine(Convert.ToHexString(request.OpAttr.SelectMany(a => a.Serialize()).ToArray()));

SharedFiles.SaveConfig("{\"printers\":[\"" + uri + "\"]}");
Console.WriteLine("Loaded config: " + SharedFiles.LoadConfig());

Thread.Sleep(250);
printer._diag.PageCount = diag.PageCount;
printer._diag.StopTimer((int)PrinterTimers.jobComplete);
diag.StopTimer((int)Timers.total);
diag.CompletionStatus = "Job sent";
Console.Write(diag.ToString());
