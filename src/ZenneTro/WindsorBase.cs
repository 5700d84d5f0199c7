using System;
using System.Collections.Generic;

namespace ZenneTro
{
    /// <summary>
    /// The program's shared objects: one of each type, made on first use.
    /// </summary>
    public class WindsorBase
    {
        private readonly Dictionary<Type, object> objects = new Dictionary<Type, object>();

        public static WindsorBase Instance { get; } = new WindsorBase();

        public T Resolve<T>()
        {
            object o;
            if (!objects.TryGetValue(typeof(T), out o))
            {
                o = Activator.CreateInstance(typeof(T), true);
                objects[typeof(T)] = o;
            }
            return (T)o;
        }
    }
}
