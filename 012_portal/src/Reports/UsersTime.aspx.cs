/*
 * Builds a per-employee access-times report for a chosen date range and set of devices. On first
 * load, Page_Load records an audit entry and sets the range to the current month up to now, and
 * InitData creates the empty session table and fills the device list. ButtonGenerateReport_Click
 * turns the selected devices into a quoted id list. For each selected tree node that is one of the
 * logged employee's employees, it then calls AddEmployeeTimes, which pairs that employee's
 * movements into entry/exit rows through filldatatable. GenerateReport wraps those rows in an
 * XtraReport kept in Session, and each later Page_Load hands that stored report back to the
 * viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;

/// <summary>
/// State that must outlive a request lives in Session under the keys dtUsersTime, dtDevices,
/// ListIdDevicesSelected and UsersTime, so it belongs to the user session rather than to one page
/// instance.
/// </summary>
public class UsersTime : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Found at run time inside ddNodes by Page_Load rather than used through a direct reference.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelStart;
    protected ASPxDateEdit ASPxDateEditStart;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDropDownEdit ASPxDropDownEdit1;
    protected ASPxLabel ASPxLabelEnd;
    protected ASPxDateEdit ASPxDateEditEnd;
    protected ASPxButton ASPxButtonReport;
    protected ReportToolbar ReportToolbar1;
    protected ReportViewer ReportViewer1;

    /// <summary>
    /// Casts the base Master to the MasterPage type so its members can be reached without a cast at
    /// each use.
    /// </summary>
    public new MasterPage Master => (MasterPage)base.Master;

    /// <summary>
    /// Report rows built by AddEmployeeTimes. The table and its columns are created only in
    /// InitData, so the click handler relies on a first load having run in this session before it
    /// clears and refills it.
    /// </summary>
    private DataTable dtUsersTime
    {
        get { return (DataTable) Session["dtUsersTime"]; }
        set { Session.Add("dtUsersTime", value); }
    }
    /// <summary>
    /// Enabled devices offered in the device list, rebuilt by GetDevices.
    /// </summary>
    private DataTable _dtDevices
    {
        get { return (DataTable) Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }
    /// <summary>
    /// Comma-separated, single-quoted device ids such as 'a', 'b', built by the click handler and
    /// passed as one string to the movement query in AddEmployeeTimes.
    /// </summary>
    private string ListIdDevicesSelected
    {
        get { return (string) Session["ListIdDevicesSelected"]; }
        set { Session.Add("ListIdDevicesSelected", value); }
    }

    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is subscribed during Init, ahead
    /// of the Load phase.
    /// </summary>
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
        // A new session or a missing AcTrack means nothing stored in Session can be used. The user
        // is sent to login with this page's path, and no further work is done.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree sits inside the dropdown's template, so it is found by id. It is then rebound
        // on every request, not just the first, so its nodes exist when the click handler reads
        // the selection.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Runs on every request so labels and toolbar texts follow the language currently
        // selected.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // The audit text joins the same view message in four languages, each built from two
            // resource strings for that language.
            var portugues = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            var ingles = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            var francês = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            var spansh = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", portugues + " " + ingles + " " + francês + " " + spansh, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // Clearing the stored report on a fresh visit makes the viewer start empty. The range
            // defaults to the first day of the current month up to now, so a visit on the 17th
            // covers the 1st to the 17th.
            Session["UsersTime"] = null;
            ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = DateTime.Now;
            InitData();
        }

        // Runs on postbacks and callbacks too, so the viewer gets back the report saved by
        // GenerateReport. ReportViewer1_Unload detaches it again at the end of each request.
        ReportViewer1.Report = Session["UsersTime"] as XtraReport;
        ReportViewer1.DataBind();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = AccessLogic.Resources.Localization.Resx.AccessTimes;
        ASPxLabel1.Text = AccessLogic.Resources.Localization.Resx.Employees + ":";
        ASPxLabelStart.Text = AccessLogic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabelEnd.Text = AccessLogic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = AccessLogic.Resources.Localization.Resx.GenerateReport;

        // Toolbar items are matched by the text of their ItemKind. Each match gets a localized
        // tooltip or label, and items of any other kind are left as they are.
        for (int x = 0; x < ReportToolbar1.Items.Count; x++)
        {
            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("Search"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.ShowSearchWindow;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("PrintReport"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintReport;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("PrintPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintCurrentPage;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("FirstPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.FirstPage;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.PreviousPage;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("NextPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.NextPage;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("LastPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.LastPage;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndWriteToDisk;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[x]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndPresentItInANewWindow;
            }

            // The export format box renames only its txt and png entries; other formats keep their
            // default text.
            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int i = 0; i < ((ReportToolbarComboBox)ReportToolbar1.Items[x]).Elements.Count; i++)
                {
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[x]).Elements[i].Value.Equals("txt"))
                    {
                        ((ReportToolbarComboBox)ReportToolbar1.Items[x]).Elements[i].Text = AccessLogic.Resources.Localization.Resx.Text;
                    }

                    if (((ReportToolbarComboBox)ReportToolbar1.Items[x]).Elements[i].Value.Equals("png"))
                    {
                        ((ReportToolbarComboBox)ReportToolbar1.Items[x]).Elements[i].Text = AccessLogic.Resources.Localization.Resx.Image;
                    }
                }
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("PageLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[x]).Text = AccessLogic.Resources.Localization.Resx.Page;
            }

            if (ReportToolbar1.Items[x].ItemKind.ToString().Equals("OfLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[x]).Text = AccessLogic.Resources.Localization.Resx.Of;
            }
        }
    }

    private void InitData()
    {
        // Fixed column set that filldatatable writes by name, so adding a column here needs a
        // matching value there.
        dtUsersTime = new DataTable();
        dtUsersTime.Columns.Add("idEmployee", typeof(string));
        dtUsersTime.Columns.Add("number", typeof(int));
        dtUsersTime.Columns.Add("name", typeof(string));
        dtUsersTime.Columns.Add("department", typeof(string));
        dtUsersTime.Columns.Add("device", typeof(string));
        dtUsersTime.Columns.Add("entryMov", typeof(string));
        dtUsersTime.Columns.Add("exitMov", typeof(string));
        dtUsersTime.Columns.Add("totalTime", typeof(string));

        // The device list lives in ASPxDropDownEdit1's template. Its items take the idDevices
        // column as value and name as text.
        ASPxListBox devices = (ASPxListBox) ASPxDropDownEdit1.FindControl("listBox");
        GetDevices();
        devices.Items.Clear();
        devices.DataSource = _dtDevices;
        devices.ValueField = "idDevices";
        devices.TextField = "name";
        devices.DataBind();
    }

    private void GetDevices()
    {
        DataTable dtDevicesIdUser;

        // Users in any role except the one compared are offered only the devices returned for that
        // user. That role gets a DataTable copy of the full device table, so the rows read below
        // are not those of the shared table.
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d") //Administrador do Sistema
        {
            dtDevicesIdUser = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            dtDevicesIdUser = AcTrack.Devs.DtDevices.Copy();
        }

        _dtDevices = new DataTable();
        _dtDevices.Columns.Add("idDevices", typeof(string));
        _dtDevices.Columns.Add("name", typeof(string));
        _dtDevices.Columns.Add("nameDevice", typeof(string));
        _dtDevices.Columns.Add("type", typeof(string));

        // Only rows whose enable value converts to true are kept, and name is stored twice, as
        // name and nameDevice.
        for (int i = 0; i < dtDevicesIdUser.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dtDevicesIdUser.Rows[i]["enable"]))
            {
                _dtDevices.Rows.Add(
                        dtDevicesIdUser.Rows[i]["idDevices"],
                        dtDevicesIdUser.Rows[i]["name"].ToString(),
                        dtDevicesIdUser.Rows[i]["name"].ToString(),
                        dtDevicesIdUser.Rows[i]["type"].ToString()
                    );
            }
        }

        // A leading entry labelled with the AllM text is inserted at index 0 so it appears first
        // in the list. Its nameDevice and type stay unset.
        DataRow nrow = _dtDevices.NewRow();
        nrow[0] = "00000000-0000-0000-0000-000000000000";
        nrow[1] = AccessLogic.Resources.Localization.Resx.AllM;
        _dtDevices.Rows.InsertAt(nrow, 0);
    }

    /// <summary>
    ///     Obter as informações dos colaboradores pertencentes ao utilizador
    /// </summary>
    private DataRow GetEmployeeInfo(string idTemp)
    {
        // The id is concatenated into a DataTable filter expression. Select returns an empty array
        // when nothing matches, which the next line turns into null; otherwise the first match is
        // returned.
        var employee = LoggedEmployeeEmployees.Select("idEmployees = '" + idTemp + "'");
        return employee == null ? null : (employee.Length == 0 ? null : employee[0]);
    }

    /// <summary>
    ///     Método principal de criação do relatório
    /// </summary>
    private void AddEmployeeTimes(string idEmployee)
    {
        // Obter as informações do utilizador selecionado para preencher a tabela do relatório
        var employee = GetEmployeeInfo(idEmployee);
        // An employee not found among the logged employee's employees adds no rows.
        if (employee != null)
        {
            var number = Convert.ToInt32(employee["number"]);
            var name = employee["name"].ToString();
            var department = employee["department"].ToString();

            // Inicializar variáveis
            var device = "";
            var dtEntry = "";
            var dtExit = "";
            var tTime = "00:00:00";
            // The end date is moved one day forward so movements anywhere on the end day fall
            // inside the query range. For example, an end of the 10th queries up to the start of
            // the 11th.
            var tempDateE = ASPxDateEditStart.Date.Date;
            var tempDateX = ASPxDateEditEnd.Date.Date;
            var endDate = tempDateX.AddDays(1);
            // entryExit holds the previous movement's time, starting at midnight of the start day,
            // and decides whether the current movement falls on the same day.
            var entryExit = tempDateE;
            var entered = false;
            var dtMovimentsEmployee = AcTrack.EmployeeMoviments
                .GetDeviceUserMovementsWithListDevices(idEmployee, tempDateE, endDate, ListIdDevicesSelected);

            // Preencher a tabela com as informações obtidas
            if (dtMovimentsEmployee != null && dtMovimentsEmployee.Rows.Count > 0)
            {
                // Movements are paired in the order the query returns them. Trace: 08:00 on the
                // start day becomes the entry. At 17:30 the same day it becomes the exit with
                // 09:30:00 total, and the row is written. 18:00 opens a new entry. A movement on
                // the next day writes the 18:00 row with no exit and 00:00:00, then becomes the
                // new entry.
                for (var j = 0; j < dtMovimentsEmployee.Rows.Count; j++)
                {
                    var dateMov = Convert.ToDateTime(dtMovimentsEmployee.Rows[j]["date"]);

                    if (dateMov.Date == entryExit.Date)
                    {
                        if (dtEntry == "")
                        {
                            dtEntry = dateMov.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                            if (dtExit == "")
                        {
                            dtExit = dateMov.ToString("yyyy-MM-dd HH:mm:ss");
                            entered = true;
                            // Time is measured from the previous movement, which on this path is
                            // the entry. The hh format shows hours within a day, which fits
                            // because both times share a date.
                            tTime = (dateMov - entryExit).ToString("hh\\:mm\\:ss");
                        }
                    }
                    else
                    {
                        // A movement on a new day closes any open entry as a row with no exit
                        // before it starts a new one.
                        if (dtEntry != "")
                        {
                            filldatatable(idEmployee, number, name, department, device, dtEntry, dtExit, tTime);
                            dtEntry = "";
                            dtExit = "";
                            tTime = "00:00:00";
                            device = "";
                        }

                        dtEntry = dateMov.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // Device names are collected for the current row, separated by '; '. A name is
                    // skipped when the collected text already contains it.
                    if (!device.Contains(dtMovimentsEmployee.Rows[j]["name"].ToString()))
                    {
                        if (device != "")
                        {
                            device += "; ";
                        }

                        device += dtMovimentsEmployee.Rows[j]["name"].ToString();
                    }

                    // Writing the row right after its exit keeps each entry/exit pair in its own
                    // row and resets the device list for the next pair.
                    if (entered)
                    {
                        entered = false;
                        filldatatable(idEmployee, number, name, department, device, dtEntry, dtExit, tTime);
                        dtEntry = "";
                        dtExit = "";
                        tTime = "00:00:00";
                        device = "";
                    }
                    entryExit = dateMov;
                }

                // An entry left open after the last movement is written with an empty exit and
                // zero time.
                if (dtEntry != "")
                {
                    filldatatable(idEmployee, number, name, department, device, dtEntry, dtExit, tTime);
                    dtEntry = "";
                    dtExit = "";
                    tTime = "00:00:00";
                    device = "";
                }
            }
        }
    }

    /// <summary>
    ///     Método que insere as informações no dataset do relatório
    /// </summary>
    private void filldatatable(string idEmployee, int number, string name, string department, string device,
        string entryMov, string exitMov, string totalTime)
    {
        var dr = dtUsersTime.NewRow();
        dr["idEmployee"] = idEmployee;
        dr["number"] = number;
        dr["name"] = name;
        dr["department"] = department;
        dr["device"] = device;
        dr["entryMov"] = entryMov;
        dr["exitMov"] = exitMov;
        dr["totalTime"] = totalTime;
        dtUsersTime.Rows.Add(dr);
    }

    private void GenerateReport()
    {
        // A missing or empty table hides the toolbar and viewer and only shows a message.
        if (dtUsersTime == null || dtUsersTime.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        var report = new AccessLogic.Reporting.XtraReportUsersTime(AcTrack);
        // The header range text is built from both picker dates, start first.
        report.addReportData(dtUsersTime, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date));
        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = report;

        // Kept in Session so Page_Load can give it back to the viewer on later requests.
        Session["UsersTime"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Dates are compared before any device or employee check, and equal dates are allowed.
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        try
        {
            ASPxListBox devices = (ASPxListBox) ASPxDropDownEdit1.FindControl("listBox");

            if (devices.SelectedItems.Count == 0)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectADevice, "Warning", "");
                return;
            }

            // Rebuilt from scratch on each click. A value containing a space keeps only the part
            // before its first space and is skipped when an earlier value without a space had that
            // same id. Values without a space are recorded and always added. Quotes inside an id
            // are doubled before it is wrapped in single quotes.
            ListIdDevicesSelected = "";
            List<string> addedDevices = new List<string>();
            foreach (var item in devices.SelectedItems)
            {
                string deviceId = ((ListEditItem)item).Value.ToString();
                if (deviceId.Contains(" "))
                {
                    deviceId = deviceId.Split(' ')[0];
                    if (addedDevices.Contains(deviceId))
                    {
                        continue;
                    }
                }
                else
                {
                    addedDevices.Add(deviceId);
                }

                if (ListIdDevicesSelected != "")
                {
                    ListIdDevicesSelected += ", ";
                }

                ListIdDevicesSelected += string.Format("'{0}'", deviceId.Replace("'", "''"));
            }

            // Old rows are cleared so each click reports only the current selection; this needs
            // the table that InitData created.
            dtUsersTime.Rows.Clear();
            // É apresentada a informação sobre os utilizadores selecionados no relatório
            foreach (var item in TreeDeps.GetSelectedNodes())
            {
                // Only nodes whose key is an idEmployees value in LoggedEmployeeEmployees are
                // reported, and every other selected node is skipped.
                if (LoggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", item.Key)).Length != 0)
                {
                    AddEmployeeTimes(item.Key);
                }
            }

            // Reached when no selected employee has movements in the range on the chosen devices.
            if (dtUsersTime.Rows.Count == 0)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.CurrentSearchCriteriaContainNoDataToGenerateDisplayTheReport, "Error", "");
                return;
            }

            GenerateReport();
        }
        catch (Exception ex)
        {
            // Any failure is logged with an empty message, and the user sees no alert.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Detaching the report at unload leaves the instance in Session as the one the next Page_Load
    /// reattaches.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((ReportViewer)sender).Report = null;
    }
}
