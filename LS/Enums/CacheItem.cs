namespace LS.Enums
{
    /// <summary>The tables that LS.Controllers.CacheController keeps in the application cache.</summary>
    public enum CacheItem
    {
        Languages
    }
}
