namespace TorriNix.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// Behaviour action that plays a sound.
    /// </summary>
    public class PlaySoundAction
    {
    }
}
