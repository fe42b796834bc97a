/*
 * Finds the non-abstract rowset and rowset-tree classes marked with TypedInstanceClassAttribute
 * and registers each one with the factory the application returns for Rowset. Each class is
 * registered under the attribute's definition name and priority. RegisterAll walks every assembly
 * loaded in the current domain, and Register handles a single assembly.
 */
using System;
using System.Reflection;

namespace DalteRia
{
    /// <summary>Registers the typed classes ([TypedInstanceClass]) of the loaded assemblies with the application's factory.</summary>
    public class TypedInstance
    {
        private readonly Application m_app;

        internal TypedInstance(Application app)
        {
            m_app = app;
        }

        /// <summary>Registers every non-abstract class carrying the attribute in the loaded assemblies.</summary>
        public void RegisterAll(bool bOverride)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                Register(asm);
        }

        public void Register(Assembly asm)
        {
            TypedInstanceFactory factory = m_app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            // Nothing is registered when the application returns no TypedInstanceFactory for
            // Rowset, and dynamic assemblies are skipped.
            if (factory == null || asm.IsDynamic)
                return;
            Type[] types;
            try
            {
                types = asm.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // When some types fail to load, the ones that did load still register; the failed
                // ones come back as null entries and are skipped below.
                types = ex.Types;
            }
            foreach (Type t in types)
            {
                if (t == null || t.IsAbstract || !(typeof(Rowset).IsAssignableFrom(t) || typeof(RowsetTree).IsAssignableFrom(t)))
                    continue;
                // A class carrying the attribute several times is registered once per attribute.
                foreach (TypedInstanceClassAttribute a in t.GetCustomAttributes(typeof(TypedInstanceClassAttribute), false))
                    factory.Register(a.DefinitionName, a.Priority, t);
            }
        }
    }
}
