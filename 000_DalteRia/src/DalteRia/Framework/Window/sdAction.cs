namespace DalteRia.Framework.Window
{
    /// <summary>The actions a node handler is asked about (GetActionState).</summary>
    public enum sdAction
    {
        IsAllowChange = 0
    }
}
