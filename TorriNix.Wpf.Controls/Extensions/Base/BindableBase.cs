using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TorriNix.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the views bound to them.
    /// </summary>
    public class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
