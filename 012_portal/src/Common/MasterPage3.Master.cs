using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Common_MasterPage3 : System.Web.UI.MasterPage
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::DevExpress.Web.ASPxRoundPanel ASPxRoundPanel1;
    protected global::DevExpress.Web.ASPxRoundPanel MainPanel;
    protected global::DevExpress.Web.PanelContent PanelContent2;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
