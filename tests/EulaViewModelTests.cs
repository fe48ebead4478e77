/*
 * Checks that EulaViewModel enables OK only once the licence is accepted, reports each choice
 * through LicenseAccepted, and supplies the licence as an RTF stream.
 */
using System.IO;
using PrintSetup;
using Xunit;

public class EulaViewModelTests
{
    [Fact]
    public void NextRunsOnlyOnceLicenceIsAcceptedAndReportsTheChoice()
    {
        var vm = new EulaViewModel();
        bool? accepted = null;
        vm.LicenseAccepted += (sender, value) => accepted = value;
        vm.UpdateButtons();
        Assert.False(vm.OkCmd.CanExecute(null));
        Assert.True(vm.CancelCmd.CanExecute(null));

        var changes = 0;
        vm.OkCmd.CanExecuteChanged += (sender, args) => changes++;
        vm.AcceptEula = true;
        vm.UpdateButtons();
        // UpdateButtons must raise CanExecuteChanged exactly once after acceptance changes, so
        // that a bound button asks OkCmd again.
        Assert.Equal(1, changes);
        Assert.True(vm.OkCmd.CanExecute(null));

        vm.OkCmd.Execute(null);
        Assert.True(accepted);
        // Cancel reports false even after OK has already reported true.
        vm.CancelCmd.Execute(null);
        Assert.False(accepted);
    }

    [Fact]
    public void LicenceStreamIsRtf()
    {
        using var reader = new StreamReader(new EulaViewModel().LoadEula());
        var text = reader.ReadToEnd();
        Assert.StartsWith(@"{\rtf1", text);
        Assert.EndsWith("}", text);
    }
}
