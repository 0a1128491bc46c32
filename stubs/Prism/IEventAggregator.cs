// Stand-in for Prism.Events.IEventAggregator (Prism is not served by the registry here). The parts
// only hand an instance on, so the interface has no members.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
