using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PrintSetup
{
    /// <summary>
    /// Base of the view models that the views bind to; a property that changes raises
    /// PropertyChanged so that its bindings read it again.
    /// </summary>
    abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
