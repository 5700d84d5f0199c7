using System;
using System.Collections.Generic;

namespace ZenneTro
{
    /// <summary>
    /// A widget's event entries by event; a script names an event by its name.
    /// </summary>
    public class ControlEventMap : Dictionary<ControlEvent, ControlBasic>
    {
        public ControlBasic this[string name]
        {
            get { return this[(ControlEvent)Enum.Parse(typeof(ControlEvent), name)]; }
        }

        public bool ContainsKey(string name)
        {
            return Enum.IsDefined(typeof(ControlEvent), name) && ContainsKey((ControlEvent)Enum.Parse(typeof(ControlEvent), name));
        }
    }
}
