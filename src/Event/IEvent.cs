/*
 * An empty marker interface that declares no members for implementers to supply.
 */
namespace IxmeNo.Event
{
    public interface IEvent
    {
    }
}
