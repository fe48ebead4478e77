/*
 * Exercises Installer against the running system: it adds, removes and renames IPP printers and
 * checks each result by listing device names, then tests how per-app associations replace each
 * other. xUnit builds a new class instance for each test, so each test gets its own Installer. The
 * installed printers, though, are system state that lasts beyond a test.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IppLib;
using PrintSetup;
using Windows.Devices.Enumeration;
using Xunit;

public class InstallerTests
{
    readonly Installer _installer = new Installer();

    /// <summary>
    /// Queries device interfaces of one interface class GUID, requests their ContainerId property
    /// as well, and returns only their display names.
    /// </summary>
    static async Task<string[]> ListedPrinters() =>
        (await DeviceInformation.FindAllAsync("System.Devices.InterfaceClassGuid:=\"{0ecef634-6ef0-472a-8085-5ad023ecbccd}\"", new[] { "System.Devices.ContainerId" }))
            .Select(x => x.Name).ToArray();

    /// <summary>
    /// Wraps the URL in a PrinterObj. The tests expect the installed printer to be named after the
    /// URL's host, without port or path.
    /// </summary>
    Task Add(string url) => _installer.AddPrinterAsync(new PrinterObj { DeviceAddress = new Uri(url) }, CancellationToken.None);

    [Fact]
    public async Task AddsAndRemovesPrinters()
    {
        await Add("ipp://front-desk.local/ipp/print");
        await Add("ipp://back-office.local:631/ipp/print");
        Assert.Contains("front-desk.local", await ListedPrinters());
        Assert.Contains("back-office.local", await ListedPrinters());

        await _installer.RemovePrinterAsync("front-desk.local", CancellationToken.None);
        Assert.DoesNotContain("front-desk.local", await ListedPrinters());
        Assert.Contains("back-office.local", await ListedPrinters());
    }

    [Fact]
    public async Task RenameOntoATakenNameAddsCopySuffix()
    {
        await Add("ipp://lobby.local/ipp/print");
        await Add("ipp://lab-1.local/ipp/print");
        await Add("ipp://lab-2.local/ipp/print");
        // lobby.local is already taken, so lab-1 becomes lobby.local (2). With that name taken
        // too, lab-2 becomes lobby.local (3).
        await _installer.RenamePrinterAsync("lab-1.local", "lobby.local", CancellationToken.None);
        await _installer.RenamePrinterAsync("lab-2.local", "lobby.local", CancellationToken.None);
        var listed = await ListedPrinters();
        Assert.Contains("lobby.local (2)", listed);
        Assert.Contains("lobby.local (3)", listed);
        Assert.DoesNotContain("lab-1.local", listed);
    }

    [Fact]
    public async Task RefusesPrintersThatAreNotInstalled()
    {
        await Assert.ThrowsAsync<InvalidOperationException>(() => _installer.RemovePrinterAsync("nowhere.local", CancellationToken.None));
        await Assert.ThrowsAsync<InvalidOperationException>(() => _installer.RenamePrinterAsync("nowhere.local", "somewhere.local", CancellationToken.None));
    }

    [Fact]
    public void AssociationReplacesTheAppsOlderMappings()
    {
        // The later mapping for Example.PrintApp drops its earlier one, while Other.PrintApp's
        // entry survives. Deleting for an app with no entries changes nothing and hands back the
        // associations to read.
        _installer.CreateAssociation(@"IPP\OLD-PRINTER", "Example.PrintApp");
        _installer.CreateAssociation(@"IPP\OTHER-PRINTER", "Other.PrintApp");
        _installer.CreateAssociation(@"IPP\NEW-PRINTER", "Example.PrintApp");
        var associations = _installer.DeleteAssociations("No.SuchApp");
        Assert.Null(associations.GetValue(@"IPP\OLD-PRINTER"));
        Assert.Equal("Example.PrintApp", associations.GetValue(@"IPP\NEW-PRINTER"));
        Assert.Equal("Other.PrintApp", associations.GetValue(@"IPP\OTHER-PRINTER"));
    }
}
