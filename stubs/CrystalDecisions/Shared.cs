// Stand-in for Crystal Reports (CrystalDecisions.Shared): the types the report files name.
namespace CrystalDecisions.Shared
{
    /// <summary>Named only in the report files' ToolboxBitmap attributes.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request passed to ICachedReport.GetCustomizedCacheKey.</summary>
    public class RequestContext
    {
    }
}
