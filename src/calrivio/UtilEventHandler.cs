/*
 * Declares a callback that takes an event's arguments and returns nothing.
 */
namespace calrivio
{
    public delegate void UtilEventHandler(IEventArgs args);
}
