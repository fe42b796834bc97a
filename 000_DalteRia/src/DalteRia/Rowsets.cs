using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>Builds free rowsets of a definition through the application's Rowset factory
    /// (the typed class registered for the definition when there is one).</summary>
    public class Rowsets
    {
        private readonly RowsetDef m_def;

        internal Rowsets(RowsetDef def)
        {
            m_def = def;
        }

        public int Count { get { return m_def.LiveRowsets.Count; } }

        public Rowset this[int i] { get { return m_def.LiveRowsets[i]; } }

        public Rowset Create()
        {
            return Create(RowsetType.Default);
        }

        public Rowset Create(RowsetType eType)
        {
            return m_def.Application.CreateObj<Rowset>(m_def, null, new RowsetInit { Type = eType });
        }

        public Rowset Create(RowsetType eType, RowsetFlag eFlag)
        {
            return Create(eType);
        }

        public Rowset Add()
        {
            return Create();
        }
    }
}
