/*
 * Code-behind for a web page that builds an evacuation report of employees, and optionally
 * visitors, whose last recorded movement on the chosen devices passes a fixed direction and type
 * filter. On the first load it records an audit entry and a page-access log, then fills the device
 * list. A button click turns the tree selection into a quoted id list, reads movements, keeps the
 * rows that pass and hands them to a report object. The session holds the row table, the device
 * table and the built report, so the viewer can be re-attached on every later postback or
 * callback.
 */
using AccessLogic;
using AccessLogic.AccessEntities;
using AccessLogic.Reporting;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Page class; its state between requests lives in the session entries "emplToShow", "dtDevices"
/// and "ReportEvacuation" rather than in view state.
/// </summary>
public class ReportEvacuation : BasePage
{
    #region Variables

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not declared in markup at page level: it lives inside the ddNodes drop-down template and is
    /// looked up on each load.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelDevices;
    protected ASPxDropDownEdit ASPxDropDownEditDevices;
    protected ASPxCheckBox ASPxCheckBoxIncludeVisitors;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    /// <summary>
    /// Report rows built by the button handler; created with its column layout in InitData on the
    /// first load, so handlers on later requests depend on that having run in the same session.
    /// </summary>
    DataTable emplToShow { get { return (DataTable)Session["emplToShow"]; } set { Session.Add("emplToShow", value); } }
    /// <summary>
    /// Enabled devices offered in the device list box, with one extra row at index 0; rebuilt by
    /// GetDevices.
    /// </summary>
    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    #endregion

    #region Override

    /// <summary>
    /// Hooks Page_Load before the base initialization runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    #endregion

    #region Events

    /// <summary>
    /// Runs on every request, including callbacks, because the tree and the report viewer must be
    /// rebound each time for paging and selection to work.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A new session or a missing tracking object means the session state above is gone, so the
        // user is sent to login with the current path to come back to.
        if (Session.IsNewSession || AcTrack == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }

        // The field is not kept between requests, so the control is found again inside the
        // drop-down template each time.
        if (TreeDeps == null) { TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList; }

        // The tree is rebound before any event handler runs, so GetSelectedNodes in the button
        // handler sees the nodes.
        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Language resources
        loadLanguageResources();

        // One-time work for the first plain GET: expand the tree, write the audit and access log,
        // clear any old report and build the empty tables.
        if ((!IsCallback && !IsPostBack))
        {
            TreeDeps.ExpandAll();

            String msgPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            String msgEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            String msgFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            String msgES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            // The audit text joins the same message in the four languages, separated by spaces.
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", "" + msgPT + " " + msgEN + " " + msgFR + " " + msgES, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // Dropping the stored report on a fresh visit keeps a report from an earlier visit out
            // of the viewer.
            Session["ReportEvacuation"] = null;

            InitData();
        }

        // Re-attaches the last generated report, or null, so viewer callbacks such as page
        // navigation work without rebuilding it.
        ReportViewer1.Report = Session["ReportEvacuation"] as DevExpress.XtraReports.UI.XtraReport;
        ReportViewer1.DataBind();
    }

    /// <summary>
    /// Applies the selected language, then sets the page captions and every toolbar tooltip and
    /// label from the localized resources.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        // Title
        Label28.Text = AccessLogic.Resources.Localization.Resx.Evacuation;
        ASPxLabel1.Text = AccessLogic.Resources.Localization.Resx.Employees + ":";
        ASPxButtonReport.Text = AccessLogic.Resources.Localization.Resx.GenerateReport;
        #region Toolbar

        // Toolbar items are matched by the text of their ItemKind; kinds with no match below keep
        // their default text.
        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.FirstPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PreviousPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.NextPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.LastPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndWriteToDisk;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndPresentItInANewWindow;
            }
            // In the export format combo box only the "txt" and "png" entries are renamed; other
            // formats keep their built-in text.
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int k = 0; k < ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; k++)
                {
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Value.Equals("txt"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Text = AccessLogic.Resources.Localization.Resx.Text;
                    }
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Value.Equals("png"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Text = AccessLogic.Resources.Localization.Resx.Image;
                    }
                }
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogic.Resources.Localization.Resx.Page;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogic.Resources.Localization.Resx.Of;
            }
        }

        #endregion
    }

    /// <summary>
    /// Creates the empty, string-typed report table in the session and fills the device list box;
    /// called only on the first load.
    /// </summary>
    private void InitData()
    {
        emplToShow = new DataTable();
        emplToShow.Columns.Add("number", typeof(string));
        emplToShow.Columns.Add("name", typeof(string));
        emplToShow.Columns.Add("department", typeof(string));
        emplToShow.Columns.Add("type", typeof(string));
        emplToShow.Columns.Add("date", typeof(string));
        emplToShow.Columns.Add("device", typeof(string));
        emplToShow.Columns.Add("total", typeof(string));

        // The list box sits inside the device drop-down template, so it is reached through
        // FindControl.
        var listBox = (ASPxListBox)ASPxDropDownEditDevices.FindControl("listBox");

        // Must run before binding, since it replaces _dtDevices that the list box reads.
        GetDevices();

        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    /// <summary>
    /// Builds _dtDevices from the devices the current user may see: users whose role id differs
    /// from the fixed one get only the devices linked to them, and the other role gets a copy of
    /// all devices.
    /// </summary>
    private void GetDevices()
    {
        DataTable _devicesSys;
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            _devicesSys = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            // Copy keeps the loop below from working on the shared device table.
            _devicesSys = AcTrack.Devs.DtDevices.Copy();
        }

        _dtDevices = new DataTable();
        _dtDevices.Columns.Add("idDevices", typeof(string));
        _dtDevices.Columns.Add("name", typeof(string));
        _dtDevices.Columns.Add("nameDevice", typeof(string));
        _dtDevices.Columns.Add("type", typeof(string));

        // Only rows whose "enable" value converts to true are kept; the device name fills both
        // "name" and "nameDevice".
        for (int i = 0; i < _devicesSys.Rows.Count; i++)
        {
            if (Convert.ToBoolean(_devicesSys.Rows[i]["enable"]))
            {
                var idDevice = _devicesSys.Rows[i]["idDevices"].ToString();
                _dtDevices.Rows.Add(_devicesSys.Rows[i]["idDevices"], _devicesSys.Rows[i]["name"].ToString(), _devicesSys.Rows[i]["name"].ToString(), _devicesSys.Rows[i]["type"].ToString());
            }
        }

        // An extra row with a fixed id and the AllM label is put at position 0 so it lists first;
        // its nameDevice and type stay empty.
        DataRow newRow = _dtDevices.NewRow();
        newRow[0] = "00000000-0000-0000-0000-000000000000";
        newRow[1] = AccessLogic.Resources.Localization.Resx.AllM;
        _dtDevices.Rows.InsertAt(newRow, 0);
    }

    /// <summary>
    /// Returns the first row in LoggedEmployeeEmployees with the given employee id, or null when
    /// none match.
    /// </summary>
    private DataRow GetEmployeeInfo(string idTemp)
    {
        DataRow[] rows = LoggedEmployeeEmployees.Select(@"idEmployees = '" + idTemp + "'");

        if (rows == null) return null;
        if (rows.Length == 0) return null;

        return rows[0];
    }

    /// <summary>
    /// Appends one row to the session table; "total" is left empty.
    /// </summary>
    private void filldatatable(string number, string name, string department, string type, string date, string device)
    {
        DataRow newRow = emplToShow.NewRow();
        newRow["number"] = number;
        newRow["name"] = name;
        newRow["department"] = department;
        newRow["type"] = type;
        newRow["date"] = date;
        newRow["device"] = device;

        emplToShow.Rows.Add(newRow);
    }

    /// <summary>
    /// Shows the built rows in the viewer, or hides the toolbar and viewer and shows an info alert
    /// when there are none.
    /// </summary>
    private void GenerateReport()
    {
        if (emplToShow == null || emplToShow.Rows.Count == 0)
        {
            //if there isnt data to show => hide report and creat message to user
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        // Create report
        XtraReportEvacuation xr = new XtraReportEvacuation(AcTrack);
        // The report is stored in the session as well as assigned, so Page_Load can reattach it on
        // later requests.
        xr.addReportData(emplToShow, "");

        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = xr;
        Session["ReportEvacuation"] = xr;
    }

    #endregion

    #region Buttons

    /// <summary>
    /// Collects the selected employees and devices, keeps each employee whose latest movement in
    /// the capacity window passes the direction and type filter, optionally adds today's visitor
    /// movements, then builds the report. Any exception is only logged.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // Clears rows from the previous run; if the session table is missing this throws and
            // falls to the catch below.
            emplToShow.Rows.Clear();

            ArrayList deps = new ArrayList();
            String selIds = "";
            // Tree nodes can be departments as well as employees; only keys found in
            // LoggedEmployeeEmployees are kept. For keys a and b, selIds becomes 'a', 'b'.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (LoggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    selIds += (selIds == "") ? string.Format("'{0}'", node.Key) : string.Format(", '{0}'", node.Key);
                    deps.Add(node.Key);
                }
            }

            // Nothing selected that matches an employee means no query is run.
            if (selIds == "")
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Error", "");
                return;
            }

            String SelDevIds = "";

            var listDevSel = new List<string>();
            // Selected values are turned into a quoted, comma-separated list. A value containing a
            // space is cut to the part before it and skipped only when that part was already added
            // as a plain value; plain values are always added.
            foreach (var item in ((ASPxListBox)ASPxDropDownEditDevices.FindControl("listBox")).SelectedItems)
            {
                var idD = ((ListEditItem)item).Value.ToString();
                if (idD.Contains(" "))
                {
                    idD = idD.Split(' ')[0];
                    if (listDevSel.Contains(idD)) { continue; }
                }
                else
                {
                    listDevSel.Add(idD);
                }
                SelDevIds += (SelDevIds == "") ? string.Format("'{0}'", idD) : string.Format(", '{0}'", idD);

            }


            // The parameter is negated to step back in time: with 3 days, a run at 14:00 gives a
            // start at midnight three days earlier, and the end is now.
            int numberOfDaysToCalcCapacity = -AcTrack.Param.NumberOfDaysToCalcCapacity;
            DateTime startDate = DateTime.Now.AddDays(numberOfDaysToCalcCapacity).Date;
            AccessUtils.AccessUtils.Log.Debug("NumberOfDaysToCalcCapacity: " + AcTrack.Param.NumberOfDaysToCalcCapacity);
            AccessUtils.AccessUtils.Log.Debug("startDate: " + startDate);
            // One query returns movements for all selected ids within the period on the selected
            // devices.
            DataTable dt = AcTrack.Moviments.GetAllMovimentFromPeriodListEmployeesAndVisitors(selIds, startDate, DateTime.Now, SelDevIds);

            var type = AccessLogic.Resources.Localization.Resx.Employee;
            if (dt != null && dt.Rows.Count > 0)
            {
                // deps holds the same keys as selIds, so each selected employee is checked once.
                foreach (string item in deps)// filter by employee
                {
                    DataRow[] rows = dt.Select("idEmpVis = '" + item + "'");
                    if (rows == null || rows.Length == 0) continue;
                    // Starts from the first row and keeps any row with a later date, so
                    // movSelected ends as the latest movement; on equal dates the earlier row in
                    // the result wins.
                    DataRow movSelected = rows[0];

                    foreach (DataRow or in rows)
                    {
                        if (Convert.ToDateTime(or["date"]) > Convert.ToDateTime(movSelected["date"]))
                        {
                            movSelected = or;
                        }
                    }

                    // Only an employee whose latest movement has this exact direction id and
                    // movement type id is listed; any other latest movement drops the employee.
                    if (movSelected["idMovimentsDirection"].ToString() != "9e2bd17b-a423-48be-b412-8d1b898cd3df")
                        continue;
                    if (movSelected["movimentType"].ToString() != "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        continue;

                    var deviceName = movSelected["deviceName"].ToString();
                    // A missing or non-numeric door id leaves -1, so no door suffix is added.
                    int doorID = -1;
                    try
                    {
                        doorID = Convert.ToInt32(movSelected["doorID"]);
                    }
                    catch { }
                    // With door 2 on device "Main", the name becomes "Main - " plus the door name
                    // when one is found, otherwise "Main - 2".
                    if (doorID > 0)
                    {
                        DataTable dd = AcTrack.Devs.GetInbioDoorName(movSelected["device"].ToString(), doorID);
                        if (dd != null && dd.Rows.Count > 0)
                        {
                            deviceName += " - " + dd.Rows[0]["doorName"].ToString();
                        }
                        else
                        {
                            deviceName += " - " + doorID;
                        }
                    }

                    filldatatable(movSelected["number"].ToString(), movSelected["name"].ToString(), movSelected["department"].ToString(), type, Convert.ToDateTime(movSelected["date"]).ToString("yyyy-MM-dd HH:mm:ss"), deviceName);
                }
            }

            // Visitors are read only from midnight today to now, not over the employee window, and
            // on the same device list.
            if (ASPxCheckBoxIncludeVisitors.Checked)
            {
                VisitorMoviments vm = AcTrack.VisitorMoviments;
                dt = vm.GetAllMovimentVisitorsFromPeriod(DateTime.Now.Date, DateTime.Now, SelDevIds);

                type = AccessLogic.Resources.Localization.Resx.Visitors;


                if (dt != null && dt.Rows.Count > 0)
                {



                    // Each row works out its door-suffixed device name, then is checked against
                    // the filtered rows below.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        String type1 = dt.Rows[i]["movimentType"].ToString();
                        String date = dt.Rows[i]["date"].ToString();
                        string name = dt.Rows[i]["name"].ToString();
                        var deviceName = dt.Rows[i]["deviceName"].ToString();

                        int doorID = -1;
                        try
                        {
                            doorID = Convert.ToInt32(dt.Rows[i]["doorID"]);
                        }
                        catch { }
                        if (doorID > 0)
                        {
                            DataTable dd = AcTrack.Devs.GetInbioDoorName(dt.Rows[i]["device"].ToString(), doorID);
                            if (dd != null && dd.Rows.Count > 0)
                            {
                                deviceName += " - " + dd.Rows[0]["doorName"].ToString();
                            }
                            else
                            {
                                deviceName += " - " + doorID;
                            }
                        }


                        // The inner loop only matches the filtered row that is the current row
                        // itself, so row i is used only when it has the required direction and
                        // type.
                        foreach (DataRow movSelected in dt.Select(@"idMovimentsDirection = '9e2bd17b-a423-48be-b412-8d1b898cd3df' AND movimentType = '36fed3ea-aede-4fa4-b826-b2e647d372b4' "))
                        {
                            if (movSelected != dt.Rows[i]) continue;
                            // Takes the date of the first row in the result for the same visitor;
                            // the current row is added when its date is not earlier than that one.
                            var vdate = Convert.ToDateTime(dt.Select(string.Format("idVisitors = '{0}'", movSelected["idVisitors"]))[0]["date"]);
                            var movdate = Convert.ToDateTime(movSelected["date"]);

                            if (vdate <= movdate)
                            {
                                filldatatable(dt.Rows[i]["number"].ToString(), name, "", type, date, deviceName);
                            }
                        }
                    }
                }

            }

            // Builds or hides the report even when only one of the two sources added rows.
            GenerateReport();

        }
        catch (Exception ex)
        {
            // Errors are logged without a message, and the user sees no alert.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }

    }

    #endregion

    /// <summary>
    /// Detaches the report when the viewer unloads; the session copy stays and is reattached by
    /// Page_Load.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    /// <summary>
    /// Gives the base master page back as the typed MasterPage.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

}
