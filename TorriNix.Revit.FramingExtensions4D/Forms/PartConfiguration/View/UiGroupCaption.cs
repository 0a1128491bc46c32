using TorriNix.Wpf.Extensions.Base;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// A group of settings shown under a caption, with the keys of the 2D and 3D pictures that a
    /// tab shows while the pointer is over the group.
    /// </summary>
    public class UiGroupCaption : BindableBase
    {
        private string _displayImage;
        private string _displayImageSecondary;

        public string DisplayImage
        {
            get => _displayImage;
            set { _displayImage = value; OnPropertyChanged(); }
        }

        public string DisplayImageSecondary
        {
            get => _displayImageSecondary;
            set { _displayImageSecondary = value; OnPropertyChanged(); }
        }
    }
}
