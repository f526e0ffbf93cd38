/*
 * Serves a temperature report page: each request checks the session and the temperature module,
 * applies localized texts, and reattaches the last generated report from session state to the
 * viewer. On the first load it writes audit and access logs and sets both date pickers to today.
 * The generate button audits the query and then calls GenerateReport, which checks the date range
 * and fetches rows for the chosen filter. When rows exist, loadReport builds an XtraReport over
 * them and stores it under the TemperatureReport session key. The viewer's Unload handler clears
 * its Report after each request, so the session copy carries the report into later requests.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using AccessUtils;
using DevExpress.Web;
using AccessLogic;
using System.Data.SqlClient;
using DevExpress.XtraReports.Parameters;
using AccessLogic.DTO.Mtp.Form;
using AccessLogic.Resources.Api;
using AccessLogic.Resources.V4.Enums;
using AccessLogic.Resources.Enums.Common;
using AccessLogic.Resources.Enums;
using static AccessLogic.DAO.Mtp.Form.FormEditPatrol;
using static AccessLogic.Resources.Variables;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using AccessLogic.DTO.History.TrackHistory;

public partial class TemperatureReport: BasePage
{
    #region masterpage
    /// <summary>
    /// Hides the inherited Master property so callers get the master page as the MasterPage type
    /// without casting it themselves.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    #endregion

    #region Defaults

    protected override void OnInit(EventArgs e)
    {
        // The Load handler is attached before base.OnInit runs, so Page_Load is wired before the
        // page's Load event is raised.
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        base.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Runs on every request, including postbacks and viewer callbacks, so the labels, the module
    /// check and the report restore below happen each time.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing AcTrack object sends the user to the login page with the
        // current path, and nothing else on the page runs.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Texts are set on every request rather than only on first load, so they follow a language
        // chosen through setLanguageFromSelect.
        loadLanguageResources();

        // Without the temperature module the user gets a warning that points to HomeUrl, and no
        // report is restored.
        if (!AcTrack.ModuleTemperature)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // The audit, the access log and the date defaults happen only on the initial GET, so
        // postbacks keep the dates the user picked.
        if (!IsCallback && !IsPostBack)
        {
            String logOp;
            // Builds one audit text holding the view-page message in PT, EN, FR and ES, joined by
            // spaces.
            logOp = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("TemperatureReport", "PT"));
            logOp += " " + string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("TemperatureReport", "EN"));
            logOp += " " + string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("TemperatureReport", "FR"));
            logOp += " " + string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("TemperatureReport", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logOp, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            /// Destruir a variável de sessão
            Session["dt"] = null;

            /// Consultar por defeito o dia atual, start e stop.
            ASPxDateEditStart.Date = DateTime.Now;
            ASPxDateEditStop.Date = DateTime.Now;
        }

        /// Referenciar o report display.
        ReportViewer1.Report = Session["TemperatureReport"] as DevExpress.XtraReports.UI.XtraReport;
        // Restores the report that loadReport stored in session; before any report is generated
        // the session value is null and the viewer gets no report.
        ReportViewer1.DataBind();
    }

    private void loadReport()
    {
        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        // The same XtraReport instance goes to the viewer and to session, so Page_Load can hand it
        // back on paging and export requests. The toolbar and viewer are made visible again
        // because an earlier empty result hides them.
        Session["TemperatureReport"] = ReportViewer1.Report = new XtraReport { DisplayName = Resources.Localization.Resx.TemperatureReport, DataSource = dtReportTemperature };
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resources.Localization.Resx.TemperatureReport;

        ASPxLabel1.Text = Resources.Localization.Resx.Filter + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

        ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;

        // Only items whose value is 3, 4 or 5 get a localized label; any other item keeps its text
        // from the markup.
        for (int i = 0; i < ASPxRadioButtonList.Items.Count; i++)
        {
            if (ASPxRadioButtonList.Items[i].Value.Equals("3"))
            {
                ASPxRadioButtonList.Items[i].Text = Resources.Localization.Resx.AllM;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("4"))
            {
                ASPxRadioButtonList.Items[i].Text = Resources.Localization.Resx.ElevatedTemperature;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("5"))
            {
                ASPxRadioButtonList.Items[i].Text = Resources.Localization.Resx.NormalTemperature;
            }
        }

        /// Idiomas para o report.
        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            // Each toolbar item is matched by the string name of its ItemKind and checked against
            // every kind below; items of other kinds keep their default texts.
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.ShowSearchWindow;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.PrintReport;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.PrintCurrentPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.FirstPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.PreviousPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.NextPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.LastPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.ExportReportAndWriteToDisk;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resources.Localization.Resx.ExportReportAndPresentItInANewWindow;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                // In the export format list only the txt and png entries are relabelled; the other
                // formats keep their built-in names.
                for (int j = 0; j < ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                {
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resources.Localization.Resx.Text;
                    }

                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resources.Localization.Resx.Image;
                    }
                }
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resources.Localization.Resx.Page;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resources.Localization.Resx.Of;
            }
        }
    }

    #endregion

    #region events

    /// <summary>
    /// Fetches and shows the report for the selected filter and dates. Called by the button handler
    /// after it has written its audit entry.
    /// </summary>
    private void GenerateReport()
    {
        /// Validações
        if (ASPxDateEditStart.Date > ASPxDateEditStop.Date)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // The end date is widened to the last second of that day, so a range from day D to day D
        // covers D at 00:00:00 through D at 23:59:59. The radio list value is passed as an
        // integer, for example 4 for the elevated-temperature item.
        try
        {
            /// Destruir a variável de sessão generatedReport
            this.Page.Session["generatedReport"] = null;
            /// Gerar o datatable
                dtReportTemperature = AcTrack.Param.AllAuxTab.GetTemperatureRecord(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEditStart.Date.Date, ASPxDateEditStop.Date.Date.AddDays(1).AddSeconds(-1));


            /// Validações
            if (dtReportTemperature == null || dtReportTemperature.Rows.Count == 0)
            {
                // An empty or null result hides the viewer and toolbar and shows an info alert.
                // The session report from an earlier run is not cleared, so Page_Load still
                // attaches it to the hidden viewer.
                ReportToolbar1.Visible = false;
                ReportViewer1.Visible = false;
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            loadReport();

        }
        catch (Exception ex)
        {
            // An exception is written to the log with an empty message; no alert is shown and the
            // viewer keeps its previous state.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        /// Add Audit
        string logOp;
        // The audit text holds the selected filter's display text and the raw text of both date
        // editors. It is written before any date check, so a rejected or empty query is audited
        // too.
        logOp = string.Format(AcTrack.Rm_GetString("ConsultReport", "PT"), AcTrack.Rm_GetString("TemperatureReport", "PT"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
        logOp += " " + string.Format(AcTrack.Rm_GetString("ConsultReport", "EN"), AcTrack.Rm_GetString("TemperatureReport", "EN"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
        logOp += " " + string.Format(AcTrack.Rm_GetString("ConsultReport", "FR"), AcTrack.Rm_GetString("TemperatureReport", "FR"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
        logOp += " " + string.Format(AcTrack.Rm_GetString("ConsultReport", "ES"), AcTrack.Rm_GetString("TemperatureReport", "ES"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logOp, AcTrack.Users.IdUser, "Portal");
       
        // Report generation and its validation happen only after the audit entry has been
        // recorded.
        GenerateReport();
    }

    protected void ASPxRadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Detaches the report from the viewer when the control unloads at the end of each request; the
    /// session still holds the same report for the next request.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }
    #endregion
}
