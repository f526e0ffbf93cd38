using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic;
using AccessLogic.Resources.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using AccessLogic.Reporting;
using DevExpress.Web;
using AccessUtils;
using System.Data;
using DevExpress.Data.Helpers;

public partial class ReportVisitorsTime : BasePage
{
    private System.Data.DataTable dtReportVisitorsTime
    {
        get { return (System.Data.DataTable)Session["dtReportVisitorsTime"]; }
        set { Session.Add("dtReportVisitorsTime", value); }
    }
    private System.Data.DataTable dtVisitors
    {
        get { return (System.Data.DataTable)Session["dtVisitors"]; }
        set { Session.Add("dtVisitors", value); }
    }

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Método necessário para suporte ao Designer - não modifique 
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            string translateReportSummaryEmployeesPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string translateReportSummaryEmployeesEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string translateReportSummaryEmployeesFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string translateReportSummaryEmployeesES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", translateReportSummaryEmployeesPT + " " + translateReportSummaryEmployeesEN + " " + translateReportSummaryEmployeesFR + " " + translateReportSummaryEmployeesES, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["ReportVisitorsTime"] = null;
            ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = DateTime.Now;
            InitData();
        }

        ReportViewer1.Report = Session["ReportVisitorsTime"] as XtraReport;
        ReportViewer1.DataBind();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.AccessTimes;
        ASPxLabel1.Text = Resx.Visitors + ":";
        ASPxLabelStart.Text = Resx.StartDate + ":";
        ASPxLabelEnd.Text = Resx.EndDate + ":";

        ASPxButtonReport.Text = Resx.GenerateReport;

        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.FirstPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PreviousPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.NextPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.LastPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndWriteToDisk;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndPresentItInANewWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int j = 0; j < ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                {
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt")) ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Text;
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png")) ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Image;
                }
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Page;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Of;
            }
        }
    }

    void InitData()
    {
        dtReportVisitorsTime = new System.Data.DataTable();
        dtReportVisitorsTime.Columns.Add("idEmployee", typeof(string));
        dtReportVisitorsTime.Columns.Add("number", typeof(int));
        dtReportVisitorsTime.Columns.Add("name", typeof(string));
        dtReportVisitorsTime.Columns.Add("department", typeof(string));
        dtReportVisitorsTime.Columns.Add("device", typeof(string));
        dtReportVisitorsTime.Columns.Add("entryMov", typeof(string));
        dtReportVisitorsTime.Columns.Add("exitMov", typeof(string));
        dtReportVisitorsTime.Columns.Add("totalTime", typeof(string));

        dtVisitors = AcTrack.Visitors.GetVisitors("-3", false, "-3", false, false);

        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        listBox.Items.Clear();
        listBox.DataSource = dtVisitors;

        listBox.ValueField = "idVisitors";
        listBox.TextField = "name";

        listBox.DataBind();
    }

    private void filldatatable(string idEmployee, int number,string name,string department,string device,string entryMov, string exitMov,string totalTime)
    {
        DataRow row = dtReportVisitorsTime.NewRow();
        row["idEmployee"] = idEmployee;
        row["number"] = number;
        row["name"] = name;
        row["department"] = department;
        row["device"] = device;
        row["entryMov"] = entryMov;
        row["exitMov"] = exitMov;
        row["totalTime"] = totalTime;
        dtReportVisitorsTime.Rows.Add(row);
    }

    private void GenerateReport()
    {
        if (dtReportVisitorsTime == null || dtReportVisitorsTime.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            XtraReportVisitorsTime report = new XtraReportVisitorsTime(AcTrack);
            report.addReportData(dtReportVisitorsTime, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date));

            ReportToolbar1.Visible = true;
            ReportViewer1.Visible = true;

            ReportViewer1.Report = report;
            Session["ReportVisitorsTime"] = report;
        }
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        try
        {
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
                return;
            }

            dtReportVisitorsTime.Rows.Clear();
            string idVisitors = "";
            System.Collections.ArrayList idvis = new System.Collections.ArrayList();
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                string escapedValue = item.Value.ToString().Replace("'", "''");
                idVisitors += idVisitors == "" ? string.Format("'{0}'", escapedValue) : string.Format(", '{0}'", escapedValue);
                idvis.Add(item.Value.ToString());
            }

            if (idvis.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Error", "");
                return;
            }

            DateTime dtStart = ASPxDateEditStart.Date.Date;
            DateTime dtEnd = ASPxDateEditEnd.Date.Date.AddDays(1).AddSeconds(-1);

            DataTable dt = AcTrack.VisitorMoviments.GetMovimentVisitorsFromPeriod(idVisitors, dtStart, dtEnd);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (string idv in idvis)
                {
                    DataRow[] rows = dt.Select("idVisitors = '" + idv.Replace("'", "''") + "'");
                    if (rows != null && rows.Length > 0)
                    {
                        int number = Convert.ToInt32(rows[0]["number"]);
                        string visitor = rows[0]["name"].ToString();
                        string device = "";
                        string department = "";
                        string entryMov = "";
                        string exitMov = "";
                        string totalTime = "00:00:00";
                        DateTime previousDate = dtStart;
                        bool fecha = false;
                        foreach (DataRow rowResul in rows)
                        {
                            DateTime date = Convert.ToDateTime(rowResul["date"]);
                            if (date.Date == previousDate.Date)
                            {
                                if (entryMov == "")
                                {
                                    entryMov = date.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else if (exitMov == "")
                                {
                                    exitMov = date.ToString("yyyy-MM-dd HH:mm:ss");
                                    fecha = true;
                                    totalTime = (date - previousDate).ToString();
                                }
                            }
                            else
                            {
                                if (entryMov != "")
                                {
                                    filldatatable(idv, number, visitor, department, device, entryMov, exitMov, totalTime);
                                    entryMov = "";
                                    exitMov = "";
                                    totalTime = "00:00:00";
                                    device = "";
                                }
                                entryMov = date.ToString("yyyy-MM-dd HH:mm:ss");
                            }

                            if (!device.Contains(rowResul["deviceName"].ToString()))
                            {
                                if (device != "")
                                {
                                    device += "; ";
                                }
                                device += rowResul["deviceName"].ToString();
                            }
                            if (fecha)
                            {
                                fecha = false;
                                filldatatable(idv, number, visitor, department, device, entryMov, exitMov, totalTime);
                                entryMov = "";
                                exitMov = "";
                                totalTime = "00:00:00";
                                device = "";
                            }
                            previousDate = date;
                        }
                        if (entryMov != "")
                        {
                            filldatatable(idv, number, visitor, department, device, entryMov, exitMov, totalTime);
                            entryMov = "";
                            exitMov = "";
                            totalTime = "00:00:00";
                            device = "";
                        }
                    }
                }
            }
            GenerateReport();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ReportViewer sender_viewer = sender as ReportViewer;
        sender_viewer.Report = null;
    }

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
