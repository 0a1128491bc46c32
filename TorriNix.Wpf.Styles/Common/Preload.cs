namespace TorriNix.Wpf.Common
{
    /// <summary>
    /// Created before a window opens so that the common WPF part is loaded ahead of first use.
    /// </summary>
    public class Preload
    {
    }
}
