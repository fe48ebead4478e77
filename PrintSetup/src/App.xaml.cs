using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using IppLib;

namespace PrintSetup
{
    /// <summary>
    /// The start: the licence agreement comes first, and nothing else runs unless it is accepted.
    /// Then one step of the command line goes to the Installer: add &lt;ipp-url&gt;,
    /// rename &lt;old-name&gt; &lt;new-name&gt;, remove &lt;name&gt; or associate &lt;hardware-id&gt; &lt;app-id&gt;.
    /// </summary>
    public partial class App : Application
    {
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (new EulaView().ShowDialog() == true && e.Args.Length > 0)
                await RunStepAsync(e.Args);
            Shutdown();
        }

        private async Task RunStepAsync(string[] args)
        {
            var installer = new Installer();
            string error = null;
            try
            {
                switch (args[0])
                {
                    case "add":
                        error = PrintSetup.Properties.Resources.errorAdding;
                        await installer.AddPrinterAsync(new PrinterObj { DeviceAddress = new Uri(args[1]) }, CancellationToken.None);
                        break;
                    case "rename":
                        error = PrintSetup.Properties.Resources.errorRenaming;
                        await installer.RenamePrinterAsync(args[1], args[2], CancellationToken.None);
                        break;
                    case "remove":
                        error = PrintSetup.Properties.Resources.errorRemoving;
                        await installer.RemovePrinterAsync(args[1], CancellationToken.None);
                        break;
                    case "associate":
                        installer.CreateAssociation(args[1], args[2]);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, error ?? PrintSetup.Properties.Resources.productNameLong, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
