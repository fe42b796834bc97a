using System;
using System.Collections.Generic;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>A macro of the system (a search method, for instance): its type, rowset tree and arguments.</summary>
    public class Macro : DalteRiaObject
    {
        private readonly Application m_app;
        private readonly MacroData m_data;

        public Macro(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            m_data = (MacroData)m_init.Data;
        }

        public Application Application { get { return m_app; } }
        public virtual string Name { get { return m_data.Name; } set { m_data.Name = value; } }
        public string UniqueName { get { return m_data.Name; } }
        public virtual string Description { get { return m_data.Description ?? m_data.Name; } set { m_data.Description = value; } }
        public MacroType Type { get { return (MacroType)m_data.Type; } }
        public RowsetTreeDef RowsetTreeDef { get { return m_app.RowsetTreeDefs[m_data.RowsetTreeName]; } }
        public bool HasArguments { get { return m_data.Arguments.Count > 0; } }

        /// <summary>The arguments, in order; their fields belong to the rowset named as the macro's related name (else as the macro).</summary>
        public MacroArg[] Arguments
        {
            get
            {
                RowsetDef def = m_app.RowsetDefs[string.IsNullOrEmpty(m_data.RelName) ? m_data.Name : m_data.RelName];
                return m_data.Arguments.ConvertAll(a => new MacroArg(a.Key, a.Value, def == null ? null : def.FieldDefs[a.Key])).ToArray();
            }
        }

        /// <summary>The arguments' default values, in order.</summary>
        public string[] ParamValueArray
        {
            get { return m_data.Arguments.ConvertAll(a => a.Value).ToArray(); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
