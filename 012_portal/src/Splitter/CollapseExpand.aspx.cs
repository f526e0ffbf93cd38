public class Splitter_CollapseExpand : System.Web.UI.Page
{    
}
