/*
 * A pickup owned by an event room handler; it takes the handler's screen and keeps the handler as
 * its source.
 */
namespace Runers.Objects
{
    public class EventHandlerPickup:Pickup
    {
        Utilities.EventRoomHandler handler_source;

        public EventHandlerPickup(Utilities.EventRoomHandler source,int unique_id_override)
            : base(unique_id_override)
        {
            updatable_type = Utilities.UpdatableType.Pickup;
            screen_source = source.screen_source;
            handler_source = source;
        }
    }
}
