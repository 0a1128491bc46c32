namespace TorriNix.ProgressBar
{
    public static class Progress
    {
        /// <summary>
        /// Whether progress windows offer a cancel button; on until hidden.
        /// </summary>
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
