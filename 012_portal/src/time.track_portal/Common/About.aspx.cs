using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using AccessLogic;
using System.Reflection;
using DataLayer;

namespace time.track_portal.Common
{
    public partial class About : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null AcTrack counts as an expired session, and the return stops the page before
            // the label code runs, because that code dereferences AcTrack.
            if (AcTrack == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            // Version
            this.ASPxLabelNumberVersion.Text = "V " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.ASPxLabelVersion.Text = this.DataLayer.Version;

            // HardwareId
            this.ASPxLabelHardwareID.Text = AccessTrack.GetHardwareID();

            // Copyright
            this.ASPxLabelCopyright.Text = DateTime.Now.Year.ToString()+ " Copyright © "+this.DataLayer.TitleApplication;

            // Site
            this.HyperLinkSite.Text = this.DataLayer.CompanySite;
            this.HyperLinkSite.NavigateUrl = this.DataLayer.CompanySite;
            this.HyperLinkSolutionSite.Text = this.DataLayer.SolutionSite;
            this.HyperLinkSolutionSite.NavigateUrl = this.DataLayer.SolutionSite;
            this.HyperLinkHelpDesk.Text = this.DataLayer.HelpdeskSite;
            this.HyperLinkHelpDesk.NavigateUrl = this.DataLayer.HelpdeskSite;
            // SMS
            int usedSMS = this.AcTrack.Alerts.GetTotalOfSMSSended();
            // The third figure is worked out here, not stored: NumberSMS minus the sent total. For
            // example, 100 bought with 30 sent shows 70, and it goes negative if the sent total
            // exceeds NumberSMS.
            this.ASPxLabelSMS.Text = "SMS, adquiridos: " + this.AcTrack.NumberSMS + 
                                            ", enviados: " + usedSMS +
                                            ", disponíveis: " + (this.AcTrack.NumberSMS - usedSMS);
        }
    }
}
