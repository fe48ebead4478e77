/*
 * Loads the license text as RTF into a rich text box and binds the window to EulaViewModel, whose
 * LicenseAccepted event sets DialogResult to close the dialog as accepted or declined.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PrintSetup
{
    /// <summary>
    /// Interaction logic for EulaView.xaml
    /// </summary>
    public partial class EulaView : Window
    {
        private EulaViewModel _vm;

        public EulaView()
        {
            InitializeComponent();

            _vm = new EulaViewModel();
            _vm.LicenseAccepted += (sender, accepted) => DialogResult = accepted;

            using (Stream eulaStream = _vm.LoadEula())
            {
                TextRange tr = new TextRange(LicenseText.Document.ContentStart, LicenseText.Document.ContentEnd);
                tr.Load(eulaStream, DataFormats.Rtf);
            }

            DataContext = _vm;
        }

        private void LicenseAcceptRadio(object sender, RoutedEventArgs e)
        {
            // Guards against a Checked event raised during InitializeComponent, before the view
            // model exists.
            _vm?.UpdateButtons();
        }
    }
}
