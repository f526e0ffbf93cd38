/*
 * Lets a signed-in user pick employees, groups or visitors in a grid, pick devices or single
 * doors, a time zone and a date range, and pass that choice to a shared assignment routine that
 * saves it, with or without a sync flag. Page_Load checks the session and module access. On the
 * first request it builds the source tables and the device list through loadInitialData, then
 * fills the grid through RefreshGridView. The tables live in session state, so later postbacks and
 * grid callbacks can rebind the grid without querying again. The save and sync buttons share
 * SaveAndSync, which validates the input, turns door choices into per-device bitmasks and maps the
 * routine's result code to a message. The spreadsheet button exports access details for the rows
 * in the grid.
 */
using AccessLogic;
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;

public class AssignScheduleToEmployeesGroupsVisitors : BasePage
{
    /// <summary>
    /// Rows currently bound to the grid: a copy of one of the three source tables, filtered and
    /// sorted when it holds employees. It is kept in session because Page_Load rebinds the grid
    /// from it on every request, and the export reads it. Session.Add overwrites an existing key,
    /// so each set replaces the previous table.
    /// </summary>
    private DataTable dtData
    {
        get { return (DataTable)Session["dtData"]; }
        set { Session.Add("dtData", value); }
    }

    /// <summary>
    /// Source tables are built once in loadInitialData. All of them have the columns id, number,
    /// name and idDepartment, so any of them can be copied into dtData; only employees carry a
    /// department.
    /// </summary>
    private DataTable dtEmployees
    {
        get { return (DataTable)Session["dtEmployees"]; }
        set { Session.Add("dtEmployees", value); }
    }

    private DataTable dtGroups
    {
        get { return (DataTable)Session["dtGroups"]; }
        set { Session.Add("dtGroups", value); }
    }

    private DataTable dtVisitors
    {
        get { return (DataTable)Session["dtVisitors"]; }
        set { Session.Add("dtVisitors", value); }
    }

    /// <summary>
    /// Time zone list bound to the combo box; its idTimeZones value is what SaveAndSync passes on.
    /// </summary>
    private DataTable dtTimeZones
    {
        get { return (DataTable)Session["dtTimeZones"]; }
        set { Session.Add("dtTimeZones", value); }
    }

    /// <summary>
    /// Device list for the device list box: one row per enabled device, or one row per door for the
    /// two door-type device ids, plus a leading "All" row. SaveAndSync looks up rows here by the
    /// list item value.
    /// </summary>
    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    private string option;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelType;
    protected ASPxRadioButtonList radioButtonList;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabel000;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelTimezone;
    protected ASPxComboBox ASPxComboBoxTimezone;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ASPxDropDownEdit1;
    protected ASPxCheckBox ASPxCheckBoxWithoutEndDate;
    protected ASPxButton Button1;
    protected ASPxButton ASPxButtonSave;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;
    private DataTable departmentSession
    {
        get { return (DataTable)Session["departmentSession"]; }
        set { Session.Add("departmentSession", value); }
    }
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    /// <summary>
    /// Wires Page_Load to the Load event during initialization, before the Load stage runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    #region Web Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A new session or a missing AcTrack means the session-backed tables and the user context
        // are gone. The user is sent to login with the current path to return to.
        if (Session.IsNewSession || this.AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
            return;
        }

        // With sport=true in the query string, the sport module must be available. Otherwise
        // option=1, which shows groups and visitors, needs the visitors module. A sport value
        // other than "true" or "false" makes Convert.ToBoolean throw.
        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!this.AcTrack.ModuleSport)
            {
                this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }
        }
        else if (!this.AcTrack.ModuleVisitors)
        {
            if (Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1")
            {
                this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }
        }

        // The tree sits inside the ddNodes drop-down template, so it is found by id. It is rebound
        // on every request, which keeps its nodes available when RefreshGridView reads the
        // selected ones on a postback.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }

        TreeDeps.DataSource = DtDepartmentsTree;
        TreeDeps.DataBind();
        try
        {
            // option defaults to "0" and is replaced by the raw query value; any value other than
            // "1" keeps the employee layout below.
            option = "0";
            if (Request.QueryString["option"] != null)
            {
                option = Request.QueryString["option"].ToString();
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idVisitors to add data to form: ", ex);
            option = "0";
        }
        this.loadLanguageResources();

        // Runs only on the first non-callback request. It writes an audit entry whose text joins
        // the same message in four languages, logs the visit and switches the radio list for
        // option 1. It then builds the data before the first grid refresh, because RefreshGridView
        // reads the tables that loadInitialData creates.
        if (!IsCallback && !IsPostBack)
        {
            this.TreeDeps.ExpandAll();
            var portugueseResource = string.Format(this.AcTrack.Rm_GetString("ViewPage", "PT"), this.AcTrack.Rm_GetString("DeviceSynchronization", "PT"));
            var englishResource = string.Format(this.AcTrack.Rm_GetString("ViewPage", "EN"), this.AcTrack.Rm_GetString("DeviceSynchronization", "EN"));
            var frenchResource = string.Format(this.AcTrack.Rm_GetString("ViewPage", "FR"), this.AcTrack.Rm_GetString("DeviceSynchronization", "FR"));
            var spanishResource = string.Format(this.AcTrack.Rm_GetString("ViewPage", "ES"), this.AcTrack.Rm_GetString("DeviceSynchronization", "ES"));
            this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", portugueseResource + " " + englishResource + " " + frenchResource + " " + spanishResource, this.AcTrack.Users.IdUser, "Portal");

            this.SaveLog(this.AcTrack.Users.IdUser, this.AcTrack.Users.Login, this.AccountID, this.Request.Url.AbsolutePath);
            // In option 1 the radio list is rebuilt with only groups (value 1) and visitors (value
            // 2), with groups selected. The department picker is hidden because only employee rows
            // carry a department.
            if (option == "1")
            {
                radioButtonList.Items.Clear();
                radioButtonList.Items.Add("Grupos", 1);
                radioButtonList.Items.Add("Visitantes", 2);
                radioButtonList.Items[0].Selected = true;
                ASPxLabel000.Visible = false;
                ddNodes.Visible = false;
            }

            this.loadInitialData();
            this.RefreshGridView();
        }

        // The grid is rebound from the session copy on every request, postbacks and callbacks
        // included, so it keeps its rows and its "id" key for selections and
        // GetSelectedFieldValues. On the first request this repeats the bind that RefreshGridView
        // just did.
        ASPxGridView1.KeyFieldName = "id";
        ASPxGridView1.DataSource = dtData;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Builds everything the page keeps in session: the device list box, the source tables, the
    /// time zones and the default dates. Each call replaces the previous tables.
    /// </summary>
    private void loadInitialData()
    {
        departmentSession = this.AcTrack.Users.Departments.DtUserDeparments;

        // listBox is the list inside the device drop-down template. GetDevices must run first so
        // _dtDevices is filled before binding. Item values are device ids or "id door" pairs, and
        // item text is the display name.
        ASPxListBox dropDownListBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        this.GetDevices();

        dropDownListBox.Items.Clear();
        dropDownListBox.DataSource = _dtDevices;
        dropDownListBox.ValueField = "id";
        dropDownListBox.TextField = "name";

        dropDownListBox.DataBind();


        // dtData gets the shared four-column schema, all string columns because no type is given.
        // Clone copies that schema, with no rows, into the three source tables.
        dtData = new DataTable();
        dtData.Columns.Add("id");
        dtData.Columns.Add("number");
        dtData.Columns.Add("name");
        dtData.Columns.Add("idDepartment");

        dtEmployees = dtData.Clone();
        dtGroups = dtData.Clone();
        dtVisitors = dtData.Clone();


        DataTable groups = AcTrack.Groups.GetAllGroupsEnabled();
        DataTable employees = AcTrack.Employees.GetAllEmployees(AcTrack.Users.IdUser);
        DataTable visitors = AcTrack.Visitors.GetVisitors("-3", false, "-3", false, true);

        for (int i = 0; i < employees.Rows.Count; i++)
        {
            DataRow r = employees.Rows[i];
            string id = r["id"].ToString();
            string number = r["number"].ToString();
            string name = r["name"].ToString();

            this.dtEmployees.Rows.Add(id, number, name, r["idDepartment"].ToString());
        }

        // Groups are mapped into the shared schema: idGroups becomes id and the group code becomes
        // number. Groups and visitors get an empty idDepartment because only employees are
        // filtered by department.
        for (int i = 0; i < groups.Rows.Count; i++)
        {
            DataRow r = groups.Rows[i];
            string code = r["idGroups"].ToString();
            string number = r["code"].ToString();
            string name = r["name"].ToString();

            this.dtGroups.Rows.Add(code, number, name, "");
        }

        for (int i = 0; i < visitors.Rows.Count; i++)
        {
            DataRow r = visitors.Rows[i];
            string id = r["idVisitors"].ToString();
            string number = r["number"].ToString();
            string name = r["name"].ToString();

            this.dtVisitors.Rows.Add(id, number, name, "");
        }
        dtTimeZones = this.AcTrack.AccessTimeZone.DB_GetTimeZones(false);


        ASPxComboBoxTimezone.DataSource = dtTimeZones;
        ASPxComboBoxTimezone.ValueField = "idTimeZones";
        ASPxComboBoxTimezone.TextField = "name";
        ASPxComboBoxTimezone.DataBind();

        // Start defaults to today at midnight and end to today 23:59:59, which is midnight plus
        // one day minus one second. SaveAndSync keeps only the day part of both.
        ASPxDateEditStartDate.Date = DateTime.Now.Date;
        ASPxDateEditEndDate.Date = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

    }

    /// <summary>
    /// Builds _dtDevices from a source chosen by a role check. Other roles get only the devices
    /// returned for the current user, while the compared role gets a copy of the full device table.
    /// Disabled devices are left out.
    /// </summary>
    private void GetDevices()
    {
        DataTable dtResultDevs;
        if (this.AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")//SuperAdmins
        {
            dtResultDevs = this.AcTrack.Devs.getDevicesByUsers(this.AcTrack.Users.IdUser);
        }
        else
        {
            dtResultDevs = this.AcTrack.Devs.DtDevices.Copy();
        }

        // id is the list value, name the display text, nameDevice the bare device name and type
        // the device type id. SaveAndSync needs nameDevice and type to rebuild door labels.
        _dtDevices = new DataTable();
        _dtDevices.Columns.Add("id", typeof(string));
        _dtDevices.Columns.Add("name", typeof(string));
        _dtDevices.Columns.Add("nameDevice", typeof(string));
        _dtDevices.Columns.Add("type", typeof(string));


        for (int a = 0; a < dtResultDevs.Rows.Count; a++)
        {

            if (Convert.ToBoolean(dtResultDevs.Rows[a]["enable"]))
            {
                string idDevice = dtResultDevs.Rows[a]["idDevices"].ToString();

                // Devices of these two type ids are listed per door from their configuration rows.
                // Door i of device X gets id "X i" and text "name - doorName", so all doors of one
                // device share the id before the space. If the configuration table is null, the
                // device gets no entry at all.
                if (dtResultDevs.Rows[a]["type"].ToString() == "57da021f-b2a9-4104-93c2-f4a38d73524b" || dtResultDevs.Rows[a]["type"].ToString() == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                {
                    DataTable dtDoorState = this.AcTrack.Devs.getDevicesInbioConfigurations(idDevice);
                    if (dtDoorState != null)
                    {
                        for (int i = 0; i < dtDoorState.Rows.Count; i++)
                        {
                            _dtDevices.Rows.Add(dtResultDevs.Rows[a]["idDevices"] + " " + i.ToString(), dtResultDevs.Rows[a]["name"].ToString() + " - " + dtDoorState.Rows[i]["doorName"].ToString(), dtResultDevs.Rows[a]["name"].ToString(), dtResultDevs.Rows[a]["type"].ToString());
                        }
                    }
                }
                else
                {
                    _dtDevices.Rows.Add(dtResultDevs.Rows[a]["idDevices"], dtResultDevs.Rows[a]["name"].ToString(), dtResultDevs.Rows[a]["name"].ToString(), dtResultDevs.Rows[a]["type"].ToString());
                }
            }
        }

        // A leading "All" row goes to index 0 of the list; its type and nameDevice stay null, so
        // SaveAndSync gives it mask 0.
        DataRow rowAdd = _dtDevices.NewRow();
        rowAdd[0] = "00000000-0000-0000-0000-000000000000";
        rowAdd[1] = AccessLogic.Resources.Localization.Resx.AllM;
        _dtDevices.Rows.InsertAt(rowAdd, 0);
    }

    /// <summary>
    /// Picks the grid rows from the radio value: 0 employees, 1 groups, 2 visitors. Any other value
    /// leaves dtData as it was, and the grid is rebound in every case.
    /// </summary>
    private void RefreshGridView()
    {
        if (Convert.ToInt32(radioButtonList.Value) == 0)
        {
            // Each selected department node adds an "idDepartment = 'key'" term, joined with OR.
            // For keys A and B the filter is "idDepartment = 'A' OR idDepartment = 'B'".
            string filterExpression = "";

            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (filterExpression != "")
                {
                    filterExpression += " OR ";
                }
                filterExpression += string.Format("idDepartment = '{0}'", node.Key);
            }

            // When that one department key is among the selected nodes, the filter is skipped and
            // all employees are shown. Otherwise FilterTable applies the expression to a copy, so
            // dtEmployees itself is never changed.
            if (filterExpression.Contains("623e6c22-5f51-469d-851e-818b95d5bf33"))
            {
                dtData = dtEmployees.Copy();
            }
            else
            {
                dtData = FilterTable(dtEmployees.Copy(), filterExpression);
            }

            // Sorting through the default view and ToTable gives a new table in sorted order.
            // number is a string column, so the order is textual: "10" comes before "9".
            DataView dataView = dtData.DefaultView;
            dataView.Sort = "number";
            dtData = dataView.ToTable();

        }
        else if (Convert.ToInt32(radioButtonList.Value) == 1)
        {
            dtData = dtGroups.Copy();
        }
        else if (Convert.ToInt32(radioButtonList.Value) == 2)
        {
            dtData = dtVisitors.Copy();
        }

        ASPxGridView1.DataSource = dtData;
        ASPxGridView1.KeyFieldName = "id";
        ASPxGridView1.DataBind();

    }

    /// <summary>
    /// Sync button path: the same checks and call as the save button, with the sync flag set to
    /// true.
    /// </summary>
    protected void ButtonSync_Click(object sender, System.EventArgs e)
    {
        SaveAndSync(true);
    }

    /// <summary>
    /// Validates the form, builds a map from device to door mask and a list of the selected ids,
    /// then calls Shared.AssignSchedulesToEmployeesVisitorsOrGroups with the radio value as the
    /// element type. Every failed check shows a warning and returns before that call.
    /// </summary>
    private void SaveAndSync(bool sync)
    {
        ASPxListBox dropDownListBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        if (dropDownListBox.SelectedItems.Count == 0)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectADevice, "Warning", "");
            return;
        }

        // Selected rows are read by the "id" key, which is why Page_Load sets KeyFieldName and
        // rebinds dtData on each request.
        List<object> fieldValues = ASPxGridView1.GetSelectedFieldValues("id");

        if (fieldValues.Count == 0)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseSelectAtLeastOneUser, "Warning", "");
            return;
        }

        // Both dates are rebuilt from year, month and day, dropping any time. With "without end
        // date" checked, the end moves 50 years on, so an end day D becomes D plus 50 years before
        // the order check.
        DateTime startDate = new DateTime(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month, ASPxDateEditStartDate.Date.Day);
        DateTime endDate = new DateTime(ASPxDateEditEndDate.Date.Year, ASPxDateEditEndDate.Date.Month, ASPxDateEditEndDate.Date.Day);
        if (ASPxCheckBoxWithoutEndDate.Checked == true)
        {
            endDate = endDate.AddYears(50);
        }
        if (startDate > endDate)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Warning", "");
            return;
        }

        // A start earlier than today is refused; a start equal to today passes.
        if (startDate.Date < DateTime.Now.Date)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.StartingDateCannotBePriorThanCurrentDate, "Warning", "");
            return;
        }

        if (ASPxComboBoxTimezone.Value == null)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }


        // Maps device id to a door mask. For door-type devices bit i is set when door i is
        // selected; other devices get 0.
        Dictionary<string, int> selectedDevice = new Dictionary<string, int>();

        // A device with several selected doors shows up as several items, grouped by the id before
        // the space. Only the first item for a device computes its mask, because it already scans
        // all selected items for that device's doors; later items are skipped by ContainsKey.
        foreach (ListEditItem item in dropDownListBox.SelectedItems)
        {
            string idDevice = item.Value.ToString().Split(' ')[0];
            if (!(selectedDevice.ContainsKey(idDevice)))
            {
                // Rows are found by the full item value, so a door item finds its own door row,
                // whose nameDevice and type are those of its device.
                DataRow[] devicesRows = _dtDevices.Select(string.Format("id = '{0}'", item.Value.ToString()));
                if (devicesRows.Length > 0)
                {
                    int selectDoor = 0;
                    bool isSecBox = false;
                    bool selectDoor0 = false;
                    bool selectDoor1 = false;
                    bool selectDoor2 = false;
                    bool selectDoor3 = false;

                    if (devicesRows[0]["type"].ToString() == "304014cd-fdd7-4996-ad41-fdcd0e1455f0" || devicesRows[0]["type"].ToString() == "57da021f-b2a9-4104-93c2-f4a38d73524b")
                    {
                        isSecBox = true;

                        DataTable dtDoorState = this.AcTrack.Devs.getDevicesInbioConfigurations(idDevice);
                        if (dtDoorState != null)
                        {
                            for (int i = 0; i < dtDoorState.Rows.Count; i++)
                            {
                                // Door labels are rebuilt as "nameDevice - doorName" and matched
                                // by text against every selected item. Only door positions 0 to 3
                                // set a flag, so a fifth or later door is ignored.
                                string valueToSearch = devicesRows[0]["nameDevice"].ToString() + " - " + dtDoorState.Rows[i]["doorName"].ToString();

                                foreach (ListEditItem ck in dropDownListBox.SelectedItems)
                                {
                                    if (ck.Text == valueToSearch)
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                                selectDoor0 = true;
                                                break;
                                            case 1:
                                                selectDoor1 = true;
                                                break;
                                            case 2:
                                                selectDoor2 = true;
                                                break;
                                            case 3:
                                                selectDoor3 = true;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The chain works out to door0*1 + door1*2 + door2*4 + door3*8. Doors 0 and 2
                    // give 5, doors 1 to 3 give 14, and all four give 15. With no door flag set
                    // the mask stays 0, the same value a non-door device gets.
                    if (isSecBox)
                    {
                        if (selectDoor0 && selectDoor1 && selectDoor2 && selectDoor3)
                        {
                            selectDoor = 15;
                        }
                        else if (selectDoor0 == false && selectDoor1 && selectDoor2 && selectDoor3)
                        {
                            selectDoor = 14;
                        }
                        else if (selectDoor0 && selectDoor1 == false && selectDoor2 && selectDoor3)
                        {
                            selectDoor = 13;
                        }
                        else if (selectDoor0 == false && selectDoor1 == false && selectDoor2 && selectDoor3)
                        {
                            selectDoor = 12;
                        }
                        else if (selectDoor0 && selectDoor1 && selectDoor2 == false && selectDoor3)
                        {
                            selectDoor = 11;
                        }
                        else if (selectDoor0 == false && selectDoor1 && selectDoor2 == false && selectDoor3)
                        {
                            selectDoor = 10;
                        }
                        else if (selectDoor0 && selectDoor1 == false && selectDoor2 == false && selectDoor3)
                        {
                            selectDoor = 9;
                        }
                        else if (selectDoor0 == false && selectDoor1 == false && selectDoor2 == false && selectDoor3)
                        {
                            selectDoor = 8;
                        }
                        else if (selectDoor0 && selectDoor1 && selectDoor2 && selectDoor3 == false)
                        {
                            selectDoor = 7;
                        }
                        else if (selectDoor0 == false && selectDoor1 && selectDoor2 && selectDoor3 == false)
                        {
                            selectDoor = 6;
                        }
                        else if (selectDoor0 && selectDoor1 == false && selectDoor2 && selectDoor3 == false)
                        {
                            selectDoor = 5;
                        }
                        else if (selectDoor0 == false && selectDoor1 == false && selectDoor2 && selectDoor3 == false)
                        {
                            selectDoor = 4;
                        }
                        else if (selectDoor0 && selectDoor1 && selectDoor2 == false && selectDoor3 == false)
                        {
                            selectDoor = 3;
                        }
                        else if (selectDoor0 == false && selectDoor1 && selectDoor2 == false && selectDoor3 == false)
                        {
                            selectDoor = 2;
                        }
                        else if (selectDoor0 && selectDoor1 == false && selectDoor2 == false && selectDoor3 == false)
                        {
                            selectDoor = 1;
                        }
                    }
                    selectedDevice.Add(idDevice, selectDoor);
                }
            }
        }

        // Grid key values are turned into strings for the shared routine.
        List<string> idsElements = new List<string>();
        foreach (object id in fieldValues)
        {
            idsElements.Add(id.ToString());
        }

        // The element type is the raw radio value: 0 for employees, 1 for groups, 2 for visitors
        // in this page's lists. The time zone value is non-null here because a null value was
        // rejected above.
        int result = Shared.AssignSchedulesToEmployeesVisitorsOrGroups(this.DataLayer.ClientId, this.AcTrack.Users.IdUser, Convert.ToInt32(radioButtonList.Value), ASPxComboBoxTimezone.Value.ToString(), selectedDevice, idsElements, startDate, endDate, ASPxCheckBoxWithoutEndDate.Checked, sync);

        // Non-negative results count as success. Codes -1 to -8 map to warnings that mostly mirror
        // the checks above; -3 and -4 share one message, and -8 is shown as an error. Any other
        // negative value shows nothing.
        if (result >= 0)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.ProcessFinished, "Success", "");
        }
        else if (result == -1)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectADevice, "Warning", "");
            return;
        }
        else if (result == -2)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }
        else if (result == -3)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseSelectAtLeastOneUser, "Warning", "");
            return;
        }
        else if (result == -4)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseSelectAtLeastOneUser, "Warning", "");
            return;
        }
        else if (result == -5)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Warning", "");
            return;
        }
        else if (result == -6)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.StartingDateCannotBePriorThanCurrentDate, "Warning", "");
            return;
        }
        else if (result == -7)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }
        else if (result == -8)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereWasAProblemLoadingTheDataOnTheWeeklyScheduleTryAgainLater, "Error", "");
        }
    }

    /// <summary>
    /// Writes an audit entry with the department and device texts in four languages, then refreshes
    /// the grid with the current radio choice and department selection.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        var portugueseResource = string.Format(this.AcTrack.Rm_GetString("ConsultAssignScheduleToEmployeesGroupsVisitors", "PT"), this.AcTrack.Rm_GetString("DeviceSynchronization", "PT"), ddNodes.Text, ASPxDropDownEdit1.Text, this.AcTrack.Rm_GetString("ConvertCardNumber", "PT"), this.AcTrack.Rm_GetString("Delete", "PT"));
        var englishResource = string.Format(this.AcTrack.Rm_GetString("ConsultAssignScheduleToEmployeesGroupsVisitors", "EN"), this.AcTrack.Rm_GetString("DeviceSynchronization", "EN"), ddNodes.Text, ASPxDropDownEdit1.Text, this.AcTrack.Rm_GetString("ConvertCardNumber", "EN"), this.AcTrack.Rm_GetString("Delete", "EN"));
        var frenchResource = string.Format(this.AcTrack.Rm_GetString("ConsultAssignScheduleToEmployeesGroupsVisitors", "FR"), this.AcTrack.Rm_GetString("DeviceSynchronization", "FR"), ddNodes.Text, ASPxDropDownEdit1.Text, this.AcTrack.Rm_GetString("ConvertCardNumber", "FR"), this.AcTrack.Rm_GetString("Delete", "FR"));
        var spanishResource = string.Format(this.AcTrack.Rm_GetString("ConsultAssignScheduleToEmployeesGroupsVisitors", "ES"), this.AcTrack.Rm_GetString("DeviceSynchronization", "ES"), ddNodes.Text, ASPxDropDownEdit1.Text, this.AcTrack.Rm_GetString("ConvertCardNumber", "ES"), this.AcTrack.Rm_GetString("Delete", "ES"));
        this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", portugueseResource + " " + englishResource + " " + frenchResource + " " + spanishResource, this.AcTrack.Users.IdUser, "Portal");


        RefreshGridView();
    }

    /// <summary>
    /// Exports access details for the rows in dtData to an .xlsx under Downloads\Excel in the site
    /// root and opens it in a new browser window. It does nothing when dtData is null or empty, and
    /// any exception is only logged.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtData != null && dtData.Rows.Count > 0)
            {
                // A backslash is added when the mapped root lacks one, before the folder path is
                // joined. The file name carries a timestamp to the second, so two exports in the
                // same second share a name.
                string StatusFolder = Server.MapPath("~");
                if (!StatusFolder.EndsWith("\\"))
                {
                    StatusFolder += "\\";
                }
                string nameFolderDownload = StatusFolder + "Downloads\\Excel";
                string fileName = nameFolderDownload + "\\" + AccessLogic.Resources.Localization.Resx.EmployeesOnDevices + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);

                ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook();
                DataTable dtToExcel = new DataTable();

                // Column headers are localized resource strings. The second face column appends "
                // v2" to that header so the column names stay distinct.
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Privilege, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Pin, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Card, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Fingerprint, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Face, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Face + " v2", typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Photo, typeof(string));
                dtToExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Palm, typeof(string));



                // The second argument is true only in visitors mode. Rows of exportData are read
                // with dtData's index, so it is expected to return one row per dtData row, in the
                // same order.
                DataTable exportData = this.AcTrack.Employees.WithDetailAccess(dtData, Convert.ToInt32(radioButtonList.Value) == 2);
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    /*0=user,1=enroll,2=admin,3=superAdmin*/
                    string privilege = "";
                    // Privilege codes 0 to 3 map to User, Enroll, Admin and SuperAdmin; any other
                    // value leaves the cell empty.
                    if (exportData.Rows[i]["privilege"].ToString() == "0")
                    {
                        privilege = "User";
                    }
                    if (exportData.Rows[i]["privilege"].ToString() == "1")
                    {
                        privilege = "Enroll";
                    }
                    if (exportData.Rows[i]["privilege"].ToString() == "2")
                    {
                        privilege = "Admin";
                    }
                    if (exportData.Rows[i]["privilege"].ToString() == "3")
                    {
                        privilege = "SuperAdmin";
                    }

                    // Each credential flag is Yes only when its text is exactly "True"; false,
                    // null or any other text gives No.
                    string pin = "";
                    if (exportData.Rows[i]["password"].ToString() == "True")
                    {
                        pin = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        pin = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string card = "";
                    if (exportData.Rows[i]["card"].ToString() == "True")
                    {
                        card = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        card = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string fingerprint = "";
                    if (exportData.Rows[i]["fingerPrint"].ToString() == "True")
                    {
                        fingerprint = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        fingerprint = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string face = "";
                    if (exportData.Rows[i]["faces"].ToString() == "True")
                    {
                        face = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        face = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string faceVisibleLight = "";
                    if (exportData.Rows[i]["faceVisibleLight"].ToString() == "True")
                    {
                        faceVisibleLight = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        faceVisibleLight = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string bioPhoto = "";
                    if (exportData.Rows[i]["bioPhoto"].ToString() == "True")
                    {
                        bioPhoto = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        bioPhoto = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string palm = "";
                    if (exportData.Rows[i]["palm"].ToString() == "True")
                    {
                        palm = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        palm = AccessLogic.Resources.Localization.Resx.No;
                    }


                    dtToExcel.Rows.Add(
                        exportData.Rows[i]["number"].ToString(),
                        exportData.Rows[i]["name"].ToString(),
                        privilege,
                        pin,
                        card,
                        fingerprint,
                        face,
                        faceVisibleLight,
                        bioPhoto,
                        palm
                    );
                }


                // The sheet takes the same resource string used in the file name and is written
                // from dtToExcel, with its column names as headers.
                workbook.Worksheets.Add(dtToExcel, AccessLogic.Resources.Localization.Resx.EmployeesOnDevices);
                workbook.SaveAs(fileName);

                // The window opens only if the file exists after saving. Its URL is PortalUrl plus
                // the same relative folder, written with forward slashes.
                FileInfo fileCsv = new FileInfo(fileName);
                if (fileCsv.Exists)
                {
                    string url = this.DataLayer.PortalUrl + "Downloads/Excel/" + fileCsv.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (System.Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
    /// <summary>
    /// Save button path: the same checks and call as the sync button, with the sync flag set to
    /// false.
    /// </summary>
    protected void ASPxButtonSave_Click(object sender, EventArgs e)
    {
        SaveAndSync(false);
    }

    /// <summary>
    /// Switching between employees, groups and visitors reloads the grid from the matching source
    /// table.
    /// </summary>
    protected void radioButtonList_ValueChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }
    /// <summary>
    /// Any inline edit is cancelled and the update is refused, so grid rows are never changed
    /// through editing.
    /// </summary>
    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        ASPxGridView1.CancelEdit();
        e.Cancel = true;

    }
}
