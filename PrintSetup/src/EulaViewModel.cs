/*
 * Backs the license dialog by supplying the versioned title and the license stream, and by
 * exposing OK and Cancel commands that report the choice through LicenseAccepted as true or false.
 * OK can execute only while AcceptEula is true. That property raises no change notification, so
 * the view calls UpdateButtons after a radio changes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Input;
using PrintSetup.Properties;

namespace PrintSetup
{
    class EulaViewModel : BindableBase
    {
        private CommandHandler _okCmd;
        private CommandHandler _cancelCmd;
        public bool AcceptEula { get; set; }
        public event EventHandler<bool> LicenseAccepted;

        public string Title => string.Format(Loc("title"), typeof(App).GetTypeInfo().Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);

        public ICommand OkCmd
        {
            get
            {
                // Created once and cached, so UpdateButtons raises CanExecuteChanged on the same
                // instance the button bound.
                return _okCmd = _okCmd ?? new CommandHandler(
                    obj =>
                    {
                        LicenseAccepted?.Invoke(this, true);
                    },
                    () => AcceptEula);
            }
        }
        public ICommand CancelCmd
        {
            get
            {
                return _cancelCmd = _cancelCmd ?? new CommandHandler(
                    obj =>
                    {
                        LicenseAccepted?.Invoke(this, false);
                    },
                    () => true);
            }
        }

        public Stream LoadEula()
        {
            // The view loads these bytes as RTF and disposes the stream.
            return new MemoryStream(Encoding.UTF8.GetBytes(Loc("license")));
        }

        public void UpdateButtons()
        {
            // A radio can be checked before the Next button has bound OkCmd; that button reads
            // CanExecute when it binds.
            _okCmd?.RaiseCanExecuteChanged();
        }

        private string Loc(string resId) => Resources.ResourceManager.GetString(resId);
    }
}
