/*
 * A WPF window that exposes one bindable EndType value, starting at FrameEndType._0Y2X, and
 * reports its changes through INotifyPropertyChanged.
 */
using TorriNix.Revit.FramingExtensions4D.FramingJoins;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace TorriNix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {

        private FrameEndType _endType= FrameEndType._0Y2X;
        public FrameEndType EndType
        {
            get { return _endType; }
            // Raises the notification on every set, even when the value is unchanged.
            set { _endType = value; RaisePropertyChanged("EndType"); }
        }

        public UserControl1()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged( string propertyName)
        {
            // Copying the delegate first means an unsubscribe on another thread after the null
            // check cannot cause a call on null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
