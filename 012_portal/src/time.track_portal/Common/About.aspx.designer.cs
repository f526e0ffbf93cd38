namespace time.track_portal.Common
{
    public partial class About
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Panel MainPanel;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelNumberVersion;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelVersion;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelHardwareID;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelSMS;

        protected global::System.Web.UI.WebControls.HyperLink HyperLinkSolutionSite;

        protected global::System.Web.UI.WebControls.HyperLink HyperLinkSite;

        protected global::System.Web.UI.WebControls.HyperLink HyperLinkHelpDesk;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelCopyright;
    }
}
