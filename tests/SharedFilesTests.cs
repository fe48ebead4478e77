/*
 * Checks SharedFiles' round trips for the printer configuration in the app's local folder and for
 * the job monitor file in a temporary Job folder, including the monitor watcher. Each test deletes
 * its files first, so the missing-file results are tested too.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using IppLib;
using Windows.Storage;
using Xunit;

public class SharedFilesTests
{
    static readonly string ConfigPath = Path.Combine(ApplicationData.Current.LocalFolder.Path, "Printers.json");
    static readonly string JobFolder = Path.Combine(ApplicationData.Current.TemporaryFolder.Path, "Job");
    static readonly string MonitorPath = Path.Combine(JobFolder, "Monitor.json");

    [Fact]
    public void SavesAndLoadsConfig()
    {
        File.Delete(ConfigPath);
        Assert.Null(SharedFiles.LoadConfig());
        SharedFiles.SaveConfig("{\"printers\":[\"a\",\"b\"]}");
        // The shorter second write must replace the first completely, with no tail left over from
        // the longer text.
        SharedFiles.SaveConfig("{\"printers\":[]}");
        Assert.Equal("{\"printers\":[]}", SharedFiles.LoadConfig());
    }

    [Fact]
    public async Task SavesLoadsAndWatchesMonitor()
    {
        if (Directory.Exists(JobFolder))
            Directory.Delete(JobFolder, true);
        Assert.Null(await SharedFiles.LoadMonitorAsync());
        await Assert.ThrowsAsync<FileNotFoundException>(SharedFiles.GetJobTimeAsync);

        SharedFiles.SaveMonitor("{\"job\":1}");
        Assert.Equal("{\"job\":1}", await SharedFiles.LoadMonitorAsync());
        var saved = await SharedFiles.GetJobTimeAsync();
        Assert.Equal(File.GetLastWriteTime(MonitorPath), saved.DateTime);

        var calls = new System.Collections.Concurrent.BlockingCollection<DateTimeOffset>();
        // A timeout of 0 means the watcher must already have called back once, with the current
        // write time, before its task finished.
        await SharedFiles.WatchForJobsAsync(calls.Add);
        Assert.True(calls.TryTake(out var first, 0));
        Assert.Equal(saved, first);
        // Forcing a collection checks that the watcher keeps working even though the test holds no
        // reference to it.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        // Waiting over a second lets the next write time be strictly later even if times are kept
        // to whole seconds.
        await Task.Delay(1100);
        SharedFiles.SaveMonitor("{\"job\":2}");
        Assert.True(calls.TryTake(out var changed, 5000));
        Assert.True(changed > saved);
    }
}
