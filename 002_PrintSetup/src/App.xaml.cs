using System.Windows;

namespace PrintSetup
{
    /// <summary>
    /// The start: the licence agreement comes first, and nothing else runs unless it is accepted.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new EulaView().ShowDialog();
            Shutdown();
        }
    }
}
