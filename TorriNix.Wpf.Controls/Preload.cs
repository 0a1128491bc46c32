namespace TorriNix.Wpf.Controls
{
    /// <summary>
    /// Created once before a window opens, so the shared resources are loaded ahead of first use.
    /// </summary>
    public class Preload
    {
        public Preload()
        {
            SharedResources.GetResource(nameof(Preload));
        }
    }
}
