/*
 * Supplies fixed brand texts for the portal; Version is read at run time from the assembly holding
 * DataLayerAccess, so it follows each build.
 */
namespace DataLayer
{
    /// <summary>The brand texts the portal shows (About, audit source).</summary>
    public partial class DataLayerAccess
    {
        public string BrandAppName { get { return "Portal"; } }
        public string TitleApplication { get { return "Access"; } }
        public string Version { get { return typeof(DataLayerAccess).Assembly.GetName().Version.ToString(); } }
        public string CompanySite { get { return ""; } }
        public string SolutionSite { get { return ""; } }
        public string HelpdeskSite { get { return ""; } }
    }
}
