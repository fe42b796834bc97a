namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Chooses whether each change is committed or held in the cache until save.
    /// </summary>
    public enum TransactionCacheModeE
    {
        // Commit after each update, and save each views in the cache
        CacheAndCommit = 0,
        // save each views in the cache entirely (commit only when the user presses 'save')
        CacheAndDelay = 1
    }
}
