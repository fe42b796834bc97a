namespace DalteRia.Toolkit.Window
{
    /// <summary>A grid of the lines of a node's rowset (see DataGridViewVirtualRowset); its columns may be set by the designer (DataPropertyName: the field).</summary>
    public class DataGridViewRowset : DataGridViewVirtualRowset
    {
        /// <summary>The node whose rowset definition the grid shows.</summary>
        public RowsetTreeDefNodeFullName RowsetTreeDefNodeFullName { get; set; }
    }
}
