using System;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>Builds the engine's own classes; a field gets the class of its definition's type.</summary>
    internal sealed class DefaultFactory : IObjFactory
    {
        public static readonly DefaultFactory Instance = new DefaultFactory();

        public DalteRiaObject CreateObject(Type type, IntPtr pobj)
        {
            if (type == typeof(Field))
            {
                FieldDef fd = (FieldDef)((ObjInit)ObjTable.Get(pobj)).Data;
                type = FieldInstanceTypeFactory.GetClassTypeFromFieldType(fd.Type, fd.MaxSize);
            }
            return (DalteRiaObject)Activator.CreateInstance(type, pobj);
        }
    }
}
