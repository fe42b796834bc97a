using System;
using System.Collections.Generic;

namespace DalteRiaInternal
{
    /// <summary>
    /// The engine's opaque handles. Every framework object is built through its (IntPtr)
    /// constructor; the IntPtr is a key in this table that first holds the creation state and
    /// then the object itself. State always stays on the managed side.
    /// </summary>
    internal static class ObjTable
    {
        private static readonly Dictionary<long, object> s_objects = new Dictionary<long, object>();
        private static long s_next;

        public static IntPtr Add(object obj)
        {
            lock (s_objects)
            {
                long id = ++s_next;
                s_objects[id] = obj;
                return new IntPtr(id);
            }
        }

        public static object Get(IntPtr handle)
        {
            lock (s_objects)
            {
                object obj;
                return s_objects.TryGetValue(handle.ToInt64(), out obj) ? obj : null;
            }
        }

        public static void Set(IntPtr handle, object obj)
        {
            lock (s_objects)
                s_objects[handle.ToInt64()] = obj;
        }

        public static void Remove(IntPtr handle)
        {
            lock (s_objects)
                s_objects.Remove(handle.ToInt64());
        }
    }
}
