using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class MasterPage2 : System.Web.UI.MasterPage
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    protected global::DevExpress.Web.ASPxLabel labelTimeVersion;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            object at = Session["AcTrack"];
        }
        catch
        {
            labelTimeVersion.Text = "DalbeVia Tecnologies";
        }
    }

    
}
