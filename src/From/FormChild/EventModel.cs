/*
 * Pairs a display name with a ControlEvent value.
 */
using ZenneTro;

namespace HMI.From.FormChild
{
    class EventModel
    {
        public string eventName { get; set; }
        public ControlEvent eventType { get; set; }
        public EventModel(string name, ControlEvent type)
        {
            eventName = name;
            eventType = type;
        }

        /// <summary>
        /// Converting this object to text shows only the name, not the event type.
        /// </summary>
        public override string ToString()
        {
            return eventName;
        }
    }
}
