using System;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// Base of every object the engine builds through a factory. The handle given to the
    /// constructor holds the creation state (an ObjInit); the object then takes the handle over.
    /// </summary>
    public abstract class DalteRiaObject : IDisposable
    {
        private IntPtr m_handle;
        internal ObjInit m_init;

        protected DalteRiaObject(IntPtr pobj)
        {
            m_handle = pobj;
            m_init = ObjTable.Get(pobj) as ObjInit;
            if (pobj != IntPtr.Zero)
                ObjTable.Set(pobj, this);
        }

        public IntPtr Handle
        {
            get { return m_handle; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (m_handle != IntPtr.Zero)
            {
                ObjTable.Remove(m_handle);
                m_handle = IntPtr.Zero;
            }
        }
    }
}
