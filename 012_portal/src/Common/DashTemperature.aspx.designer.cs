// Designer part of Common_DashTemperature (missing): the controls of its markup that the page's code uses.
public partial class Common_DashTemperature
{
    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

    protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditDatedashboard;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnlineTemperatureNormal;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnlineTemperatureElevated;
}
