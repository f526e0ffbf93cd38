// Designer part of TemperatureReport (missing): the controls of its markup that the page's code uses.
public partial class TemperatureReport
{
    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

    protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStart;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStop;

    protected global::DevExpress.Web.ASPxButton ASPxButtonReport;

    protected global::DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;

    protected global::DevExpress.XtraReports.Web.ReportViewer ReportViewer1;
}
