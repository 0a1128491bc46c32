namespace TorriNix.DataAnalytics
{
    /// <summary>
    /// One analytics event: its name, where it came from and a count.
    /// </summary>
    public class TelemetryEvent
    {
        private readonly string _name;
        private readonly string _source;
        private readonly int _count;

        private TelemetryEvent(string name, string source, int count)
        {
            _name = name;
            _source = source;
            _count = count;
        }

        public static TelemetryEvent Create(string name, string source, int count)
        {
            return new TelemetryEvent(name, source, count);
        }
    }
}
