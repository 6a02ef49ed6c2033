/*
 * Defines queue result codes counted up from zero: empty 0, none 1, countdown finished 2, level
 * display finished 3.
 */
namespace UberLibrary
{
    class uber_Retcodes
    {
        public enum StringQueueReturns
        {
        queue_empty = 0,
        none = queue_empty + 1,
        initial_countdown_finished = none + 1,
        level_display_finished = initial_countdown_finished + 1,
        
        }
    }
}
