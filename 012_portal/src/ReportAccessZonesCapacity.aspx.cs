using AccessLogic.Reporting;
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Web.UI;

public partial class ReportAccessZonesCapacity : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabelAccessZones;
    protected ASPxComboBox ASPxComboBoxAccessZones;
    protected ASPxLabel ASPxLabelStart;
    protected ASPxDateEdit ASPxDateEditStart;
    protected ASPxLabel ASPxLabelEnd;
    protected ASPxDateEdit ASPxDateEditEnd;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    private DataTable dtReportAccessZonesCapacity
    {
        get { return (DataTable)Session["dtReportAccessZonesCapacity"]; }
        set { Session.Add("dtReportAccessZonesCapacity", value); }
    }
    private DataTable _dtDevices { get { return (DataTable)Session["dtDevices"]; } set { Session.Add("dtDevices", value); } }

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            string accessLocalization = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string accessLocalization2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string accessLocalization3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string accessLocalization4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", accessLocalization + " " + accessLocalization2 + " " + accessLocalization3 + " " + accessLocalization4, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["ReportAccessZonesCapacity"] = null;
            ASPxDateEditStart.Date = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = System.DateTime.Now;
            InitData();
        }
        ReportViewer1.Report = Session["ReportAccessZonesCapacity"] as XtraReport;
        ReportViewer1.DataBind();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.LotationControl;
        ASPxLabelStart.Text = Resx.StartDate + ":";
        ASPxLabelEnd.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;

        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.FirstPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PreviousPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.NextPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.LastPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndWriteToDisk;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndPresentItInANewWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int j = 0; j < ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                {
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Text;
                    }
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Image;
                    }
                }
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Page;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Of;
            }
        }
    }

    private void InitData()
    {
        dtReportAccessZonesCapacity = new DataTable();

        if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            DtAccessZones = AcTrack.Zones.GetAllAccessZonesEnabled();
        }
        else
        {
            DtAccessZones = AcTrack.Zones.getAccessZonesByUsers(AcTrack.Users.IdUser);
        }

        ASPxComboBoxAccessZones.DataSource = DtAccessZones;
        ASPxComboBoxAccessZones.ValueField = "idAccessZones";
        ASPxComboBoxAccessZones.TextField = "name";
        ASPxComboBoxAccessZones.DataBind();
    }

    private void GenerateReport()
    {
        if (dtReportAccessZonesCapacity == null || dtReportAccessZonesCapacity.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        XtraReportAccessZonesCapacity report = new XtraReportAccessZonesCapacity(AcTrack);
        report.addReportData(dtReportAccessZonesCapacity, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date));
        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = report;
        Session["ReportAccessZonesCapacity"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        else if (ASPxComboBoxAccessZones.SelectedItem == null)
        {
            //Tem de escolher uma zona
            ShowAlertBox("Tem de escolher uma zona", "Error", "");
            return;
        }

        try
        {
            System.DateTime start = ASPxDateEditStart.Date.Date;
            System.DateTime end = ASPxDateEditEnd.Date.Date.AddDays(1);

            dtReportAccessZonesCapacity = AcTrack.Devs.GetAccessZonesCapacityLog("'" + Convert.ToString(ASPxComboBoxAccessZones.SelectedItem.Value).Replace("'", "''") + "'", start, end);

            GenerateReport();

        }
        catch (System.Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }
}
