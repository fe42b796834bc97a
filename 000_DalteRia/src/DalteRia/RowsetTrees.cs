namespace DalteRia
{
    /// <summary>Builds rowset trees of a definition through the application's RowsetTree factory
    /// (the typed class registered for the definition when there is one).</summary>
    public class RowsetTrees
    {
        private readonly RowsetTreeDef m_def;

        internal RowsetTrees(RowsetTreeDef def)
        {
            m_def = def;
        }

        private readonly System.Collections.Generic.List<RowsetTree> m_live = new System.Collections.Generic.List<RowsetTree>();

        public int Count { get { return m_live.Count; } }

        public RowsetTree this[int i] { get { return m_live[i]; } }

        public RowsetTree Create()
        {
            RowsetTree tree = m_def.Application.CreateObj<RowsetTree>(m_def, null);
            m_live.Add(tree);
            return tree;
        }

        internal void Remove(RowsetTree tree)
        {
            m_live.Remove(tree);
        }

        public RowsetTree Add()
        {
            return Create();
        }
    }
}
