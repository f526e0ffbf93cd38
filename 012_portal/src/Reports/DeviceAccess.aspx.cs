/*
 * Builds a device access report page. On first load it records the visit, sets the date range from
 * the first of the current month to now, and fills a device picker with the devices the user may
 * see, adding one entry per door for two device types. On the generate click, it queries each
 * selected device or door for movements between the chosen dates and turns each movement into a
 * string row of a session-held table, which then feeds a DeviceAccessReport. The finished report
 * is kept in session so every later request, including viewer callbacks, binds it again. Both
 * tables live in session, so InitData must have stored them before the click handler reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using AccessLogic.Resources.Localization;
using System.Drawing;
using AccessLogic.AccessEntities;
using AccessLogic.Authentication;
using AccessUtils;

public partial class DeviceAccess : BasePage
{
    /// <summary>
    /// Server controls from the page markup, matched to these fields by their ids.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabelStart;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
    protected DevExpress.Web.ASPxLabel ASPxLabelEnd;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEnd;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckOrderByDate;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    /// <summary>
    /// Session-backed rows for the report. The getter returns the object stored in session, so
    /// clearing or adding rows changes the session copy directly, and the setter replaces it.
    /// </summary>
    private DataTable dtDeviceAccess
    {
        get { return (DataTable)Session["dtDeviceAccess"]; }
        set { Session.Add("dtDeviceAccess", value); }
    }

    /// <summary>
    /// Session-backed device list that InitData binds to the picker.
    /// </summary>
    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    protected override void OnInit(EventArgs e)
    {
        
        // The Load handler is attached here, before base.OnInit, so Page_Load runs in the same
        // request.
        InitializeComponent();
        base.OnInit(e);
    }
   
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing AcTrack means the login state is gone, so the user is sent to
        // login with the current path and nothing else runs.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Runs on every request, callbacks included, so labels and toolbar texts follow the
        // language chosen on this request.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // The audit text joins the same message in four languages (PT, EN, FR, ES), separated
            // by spaces, into one entry.
            string logmsg_pt = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string logmsg_en = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string logmsg_fr = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string logmsg_es = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logmsg_pt + " " + logmsg_en + " " + logmsg_fr + " " + logmsg_es, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
            // Clearing the stored report on first load means the viewer below binds null, so no
            // earlier report is shown.
            Session["DeviceAccess"] = null;
            ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = DateTime.Now;
            // The tables are built only on the first request; postbacks reuse the session copies.
            InitData();
        }

        // Rebinding the session report on each request lets paging and export in the viewer work
        // after the click that built it; the "as" cast yields null when nothing is stored.
        ReportViewer1.Report = Session["DeviceAccess"] as XtraReport;
        ReportViewer1.DataBind();

    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.DevicesAccesses;
        ASPxLabel1.Text = Resx.Devices + ":";
        ASPxLabelStart.Text = Resx.StartDate + ":";
        ASPxLabelEnd.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;

        // Toolbar items are matched by the text of their ItemKind, and each match gets a localized
        // tooltip or label.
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
            // In the export format combo, only the "txt" and "png" entries are retitled; the other
            // formats keep their default text.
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
        // All seven columns are strings, and filldatatable fills them by these names.
        dtDeviceAccess = new DataTable();
        dtDeviceAccess.Columns.Add("dateDevice", typeof(string));
        dtDeviceAccess.Columns.Add("access", typeof(string));
        dtDeviceAccess.Columns.Add("nameDevice", typeof(string));
        dtDeviceAccess.Columns.Add("movimentDirection", typeof(string));
        dtDeviceAccess.Columns.Add("locationDevice", typeof(string));
        dtDeviceAccess.Columns.Add("nameEmployee", typeof(string));
        dtDeviceAccess.Columns.Add("nameDepart", typeof(string));

        // The list box sits inside the drop-down's template, so it is found by id rather than
        // through a field.
        DevExpress.Web.ASPxListBox listBoxSource = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetDevices();
        listBoxSource.Items.Clear();
        ASPxListEdit asPxListEdit = (ASPxListEdit)listBoxSource;
        asPxListEdit.DataSource = _dtDevices;
        asPxListEdit.ValueField = "idDevices";
        asPxListEdit.TextField = "name";
        // The value of each item is idDevices, which for door rows is "deviceId doorNumber", and
        // the click handler splits that value on the space.
        listBoxSource.DataBind();
    }

    private void loadInitialData()
    {
    }

    private void GetDevices()
    {
        DataTable myDevices;

        // Users whose role id is not this fixed id get only the devices linked to them; that role
        // gets a copy of the full device table.
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            myDevices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            myDevices = AcTrack.Devs.DtDevices.Copy();
        }

        _dtDevices = new DataTable();
        _dtDevices.Columns.Add("idDevices", typeof(string));
        _dtDevices.Columns.Add("name", typeof(string));
        _dtDevices.Columns.Add("nameDevice", typeof(string));
        _dtDevices.Columns.Add("type", typeof(string));
        _dtDevices.Columns.Add("location", typeof(string));

        for (int i = 0; i < myDevices.Rows.Count; i++)
        {
            // Only rows whose "enable" value converts to true are offered.
            if (Convert.ToBoolean(myDevices.Rows[i]["enable"]))
            {
                String idDevice = myDevices.Rows[i]["idDevices"].ToString();
                // Columns "name" and "nameDevice" both take the device name here; for door rows
                // they differ.
                _dtDevices.Rows.Add(myDevices.Rows[i]["idDevices"], myDevices.Rows[i]["name"].ToString(), myDevices.Rows[i]["name"].ToString(), myDevices.Rows[i]["type"].ToString(), myDevices.Rows[i]["location"].ToString());

                // For these two type ids, each door configuration adds a row. For a device named
                // Gate with doors 1 and 2, the picker gets "Gate", "Gate - doorName1" and "Gate -
                // doorName2", and the door rows have the values "id 1" and "id 2".
                if (myDevices.Rows[i]["type"].ToString() == "57da021f-b2a9-4104-93c2-f4a38d73524b" || myDevices.Rows[i]["type"].ToString() == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                {
                    DataTable dt = AcTrack.Devs.getDevicesInbioConfigurations(idDevice);
                    if (dt != null)
                    {
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            _dtDevices.Rows.Add(myDevices.Rows[i]["idDevices"] + " " + dt.Rows[j]["doorNumber"].ToString(), myDevices.Rows[i]["name"].ToString() + " - " + dt.Rows[j]["doorName"].ToString(), myDevices.Rows[i]["name"].ToString(), myDevices.Rows[i]["type"].ToString(), myDevices.Rows[i]["location"].ToString());
                        }
                    }
                }
            }
        }

        // An entry with the Resx.AllM text is put first; only its first two columns are set, so
        // the others stay DBNull.
        var row = _dtDevices.NewRow();
        row[0] = "00000000-0000-0000-0000-000000000000";
        row[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(row, 0);
    }

    private DataRow GetEmployeeInfo(string idTemp)
    {
        DataRow[] foundRows;
        // Single quotes are doubled so the id stays a literal in the DataTable.Select filter. A
        // null id becomes an empty string, and the method returns the first match or null.
        foundRows = LoggedEmployeeEmployees.Select("idEmployees = '" + (idTemp ?? "").Replace("'", "''") + "'");
        if (foundRows == null) { return null; }
        else if (foundRows.Length == 0) { return null; }
        else
        {
            return foundRows[0];
        }
    }

    private void AddDeviceMovements(string deviceId, int doorId)
    {
        DateTime startDate = ASPxDateEditStart.Date.Date;
        // The day after the end date is passed, so movements later in the end day can fall inside
        // the range, not just those at its midnight.
        DateTime endDate = ASPxDateEditEnd.Date.Date.AddDays(1);

        DataTable results;
        results = AcTrack.EmployeeMoviments.GetDeviceMovements(deviceId, startDate, endDate);
        if (results != null && results.Rows.Count > 0)
        {
            for (int k = 0; k < results.Rows.Count; k++)
            {
                string TypeMovement;
                string deviceName = results.Rows[k]["name"].ToString();
                string MovimentType = results.Rows[k]["movimentType"].ToString();
                string Location = results.Rows[k]["location"].ToString();
                // The fixed-width, year-first format makes text order match time order, which the
                // "dateDevice ASC" sort in GenerateReport relies on.
                string Date = Convert.ToDateTime(results.Rows[k]["date"]).ToString("yyyy-MM-dd HH:mm:ss");
                string EmployeeName = results.Rows[k]["name1"].ToString();
                string department = results.Rows[k]["name2"].ToString();

                // One movement type id is shown as "Autorizado"; every other value, empty
                // included, is shown as "Negado".
                if (MovimentType == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                {
                    TypeMovement = "Autorizado";
                }
                else
                {
                    TypeMovement = "Negado";
                }

                string movimentDirection = "";
                try
                {
                    string MovimentDirection = results.Rows[k]["idMovimentsDirection"].ToString();
                    // Three direction ids map to labels; any other value leaves the direction
                    // empty.
                    if (MovimentDirection == "6140760b-0c4b-46d3-9cf9-4b00e8ffb793") { movimentDirection = "Entrada/Saída"; }
                    else if (MovimentDirection == "9e2bd17b-a423-48be-b412-8d1b898cd3df") { movimentDirection = "Entrada"; }
                    else if (MovimentDirection == "d4a7affe-5bb3-421f-a164-9165291a737f") { movimentDirection = "Saída"; }
                }
                catch
                {
                    movimentDirection = "";
                }

                string information = deviceName;
                int doorIdInbio = -1;
                // A doorID that is missing or cannot be converted leaves doorIdInbio at -1, so the
                // row is treated as having no door.
                try
                {
                    doorIdInbio = Convert.ToInt32(results.Rows[k]["doorID"]);
                }
                catch { }
                // A positive door adds its name to the device text, or its number if no name row
                // comes back, as in "Gate - 3".
                if (doorIdInbio > 0)
                {
                    DataTable dtDoors = AcTrack.Devs.GetInbioDoorName(deviceId, doorIdInbio);
                    if (dtDoors != null && dtDoors.Rows.Count > 0)
                    {
                        information = information + " - " + dtDoors.Rows[0]["doorName"].ToString();
                    }
                    else
                    {
                        information = information + " - " + doorIdInbio;
                    }
                }

                // With doorId 0 (a whole device), every movement passes. With doorId 2, only rows
                // whose doorID converts to 2 pass, and rows without a door are dropped.
                if ((doorId != -1 || doorIdInbio <= 0) && (doorId <= 0 || doorIdInbio == doorId))
                {
                    filldatatable(TypeMovement, Date, information, Location, EmployeeName, department, movimentDirection);
                }
            }
        }
    }

    private void filldatatable(string TypeMovement, string Date, string device, string Location, string EmployeeName, string department, string movimentDirection)
    {

        DataRow rowDeviceAcess = dtDeviceAccess.NewRow();
        rowDeviceAcess["dateDevice"] = Date;
        rowDeviceAcess["access"] = TypeMovement;
        rowDeviceAcess["nameDevice"] = device;
        rowDeviceAcess["movimentDirection"] = movimentDirection;
        rowDeviceAcess["locationDevice"] = Location;
        rowDeviceAcess["nameEmployee"] = EmployeeName;
        rowDeviceAcess["nameDepart"] = department;
        dtDeviceAccess.Rows.Add(rowDeviceAcess);

    }

    private void GenerateReport()
    {
        // An empty or missing table hides the toolbar and viewer and shows an info message instead
        // of building an empty report.
        if (dtDeviceAccess == null || dtDeviceAccess.Rows.Count == 0)
        {

            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;

            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");

            return;
        }

        if (ASPxCheckOrderByDate.Checked)
        {
            // The sorted table replaces the session copy, so later requests see the sorted rows.
            dtDeviceAccess = AccessUtils.AccessUtils.OrderDataTable(dtDeviceAccess, "dateDevice ASC");
        }

        AccessLogic.Reporting.DeviceAccessReport report = new AccessLogic.Reporting.DeviceAccessReport(AcTrack);

        // The subtitle is the picked date range, with each date shown without its time.
        report.addReportData(dtDeviceAccess, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date));
        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = report;
        // Storing the report lets Page_Load rebind it on later requests.
        Session["DeviceAccess"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // verifica se as datas estão ok

        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        try
        {
            DevExpress.Web.ASPxListBox listBoxSource = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            if (listBoxSource.SelectedItems.Count == 0)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectADevice, "Warning");
                return;
            }
            // Earlier results are cleared, so each click builds the report only from the current
            // selection.
            dtDeviceAccess.Rows.Clear();

            int doorId = 0;
            List<string> deviceIds = new List<string>();

            foreach (DevExpress.Web.ListEditItem item in listBoxSource.SelectedItems)
            {
                string deviceId = item.Value.ToString();
                // Door items carry "deviceId doorNumber". A door is skipped when its whole device
                // was already picked earlier in the loop, because that device's rows already
                // include every door.
                if (deviceId.Contains(" "))
                {
                    doorId = Convert.ToInt32(deviceId.Split(' ')[1]);
                    deviceId = deviceId.Split(' ')[0];
                    if (deviceIds.Contains(deviceId))
                        continue;
                }
                else
                {
                    doorId = 0;
                    // Only whole-device picks are recorded, so door picks that come later for the
                    // same device are skipped.
                    deviceIds.Add(deviceId);
                }

                AddDeviceMovements(deviceId, doorId);
            }

            // This check runs before GenerateReport, so an empty result gives an error alert and
            // leaves the toolbar and viewer as they were.
            if (dtDeviceAccess.Rows.Count == 0)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Error");
                return;
            }

            GenerateReport();

        }
        catch (Exception ex)
        {
            // Any failure is logged and swallowed, so the page renders without a new report and
            // shows no message.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// After the viewer unloads, its report is detached; the session copy stays for the next
    /// request.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        (sender as DevExpress.XtraReports.Web.ReportViewer).Report = null;
    }


    /// <summary>
    /// Hides the base Master with one cast to MasterPage; the cast throws if the page's master is
    /// of another type.
    /// </summary>
    public new MasterPage Master { get { return (MasterPage)base.Master; } }
}
