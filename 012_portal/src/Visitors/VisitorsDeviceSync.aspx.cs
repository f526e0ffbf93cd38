/*
 * Lets a portal user send selected visitors to selected access-control devices, or queue their
 * removal, and export the visitor list to an Excel file. On first load the page checks the session
 * and module licence, writes an audit entry, fills the device drop-down and stores the visitor
 * table in session. Every request then rebinds the grid from that session copy. The device list
 * splits two device types into one entry per door, and the sync handler turns the chosen doors
 * back into a per-device bit mask before sending one command per visitor and device. The
 * first-load step must run before the sync, row-edit or export handlers can find data in session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AccessLogic;
using AccessUtils;
using access.track_portal.aspx;
using ClosedXML.Excel;
using DataLayer;
using DevExpress.Data;
using DevExpress.Web;

public partial class VisitorsDeviceSync : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxConvert;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDelete;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendPassword;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendCard;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendFingerPrint;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendFace;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendVisibleLight;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendBioPhoto;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendPalm;
    protected DevExpress.Web.ASPxButton Button1;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// Visitor rows loaded on the first request and reused by every later postback and callback.
    /// Session.Add replaces any earlier value stored under the same key.
    /// </summary>
    private DataTable _dtVisitors
    {
        get { return (DataTable)Session["dtVisitors"]; }
        set { Session.Add("dtVisitors", value); }
    }
    private DataTable _dtAllVisitors
    {
        get { return (DataTable)Session["dtAllVisitors"]; }
        set { Session.Add("dtAllVisitors", value); }
    }
    /// <summary>
    /// Flattened device list built by GetDevices with the columns idDevices, name, nameDevice and
    /// type. ButtonSync_Click searches it by idDevices.
    /// </summary>
    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    /// <summary>
    /// Filled in loadInitialData from the current user's departments.
    /// </summary>
    private DataTable departmentSession
    {
        get { return (DataTable)Session["departmentSession"]; }
        set { Session.Add("departmentSession", value); }
    }

    /// <summary>
    /// Hides the base property so it returns the portal's MasterPage type. The cast throws if the
    /// page runs under a different master.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    protected override void OnInit(EventArgs e)
    {
        // Page_Load is attached here, before base.OnInit raises Init, so the handler is in place
        // when the Load event fires.
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing AcTrack means there is no signed-in context. The user is sent
        // to login with this path to come back to, and nothing else runs.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // pool picks which licence gates the page. It is 0 for visitors and 1 when the sport flag
        // is true, so ?sport=true checks ModuleSport and a missing or false flag checks
        // ModuleVisitors.
        int pool = 0;

        if (Request.QueryString["sport"] != null)
        {
            // Convert.ToBoolean accepts only true or false text, in any case. Any other value
            // throws here.
            if (Convert.ToBoolean(Request.QueryString["sport"]))
            {
                pool = 1;
            }
        }

        if (pool == 0)
        {
            if (!AcTrack.ModuleVisitors)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }

        loadLanguageResources();

        // Runs on the first GET only: audit, log, build the device list and load the visitors into
        // session. Callbacks and postbacks skip this block and rely on the session tables.
        if (!IsCallback && !IsPostBack)
        {
            // The audit text joins the same page-view message in PT, EN, FR and ES, separated by
            // spaces, so one entry can be read in any of the four languages.
            string descriptionPageViewPT = string.Format(
                AcTrack.Rm_GetString("ViewPage", "PT"),
                AcTrack.Rm_GetString("DeviceSynchronization", "PT"));
            string descriptionPageViewEN = string.Format(
                AcTrack.Rm_GetString("ViewPage", "EN"),
                AcTrack.Rm_GetString("DeviceSynchronization", "EN"));
            string descriptionPageViewFR = string.Format(
                AcTrack.Rm_GetString("ViewPage", "FR"),
                AcTrack.Rm_GetString("DeviceSynchronization", "FR"));
            string descriptionPageViewES = string.Format(
                AcTrack.Rm_GetString("ViewPage", "ES"),
                AcTrack.Rm_GetString("DeviceSynchronization", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859",
                descriptionPageViewPT + " " + descriptionPageViewEN + " " + descriptionPageViewFR + " " + descriptionPageViewES,
                AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            loadInitialData();
            // Kept in session so selection, row rendering, editing and export in later requests
            // all work on the same rows.
            _dtVisitors = AcTrack.Visitors.GetVisitorsDetailAccess();
        }

        // The grid is rebound from the session table on every request so callbacks still have
        // rows. idVisitors is the key that GetSelectedFieldValues and RowUpdating use.
        ASPxGridView1.KeyFieldName = "idVisitors";
        ASPxGridView1.DataSource = _dtVisitors;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Caches the departments, builds _dtDevices, then binds that table to the list box. GetDevices
    /// must run before the bind because the list reads the table it builds.
    /// </summary>
    private void loadInitialData()
    {
        departmentSession = AcTrack.Users.Departments.DtUserDeparments;

        // The list box sits inside the drop-down's template, so it is found by id rather than
        // through a page field.
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        GetDevices();

        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    /// <summary>
    /// Rebuilds _dtDevices from the devices this user may see. Each enabled device becomes one row,
    /// or one row per door for two device types. An "all" row is then inserted at the top.
    /// </summary>
    private void GetDevices()
    {
        DataTable devs;

        // Users whose role id differs from this one get only the devices linked to them. That one
        // role gets a copy of the full device table.
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            devs = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            devs = AcTrack.Devs.DtDevices.Copy();
        }

        // For door rows, name has the door appended while nameDevice keeps the plain device name.
        // ButtonSync_Click rebuilds the door labels from nameDevice.
        _dtDevices = new DataTable();
        _dtDevices.Columns.Add("idDevices", typeof(string));
        _dtDevices.Columns.Add("name", typeof(string));
        _dtDevices.Columns.Add("nameDevice", typeof(string));
        _dtDevices.Columns.Add("type", typeof(string));

        for (int i = 0; i < devs.Rows.Count; i++)
        {
            // Disabled devices are left out of the list.
            if (Convert.ToBoolean(devs.Rows[i]["enable"]))
            {
                string iddevices = devs.Rows[i]["idDevices"].ToString();

                // These two device types are split into one list entry per door configuration row.
                if (devs.Rows[i]["type"].ToString() == "57da021f-b2a9-4104-93c2-f4a38d73524b" || devs.Rows[i]["type"].ToString() == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                {
                    DataTable dtInbioConfigs = AcTrack.Devs.getDevicesInbioConfigurations(iddevices);
                    // If the configuration lookup returns null, the device gets no entry at all.
                    if (dtInbioConfigs != null)
                    {
                        for (int y = 0; y < dtInbioConfigs.Rows.Count; y++)
                        {
                            // A door entry gets the id "deviceId index" and the text "device -
                            // door". For example, the third door, named Gate, of device A becomes
                            // "A 2" and "A - Gate". The index is the row order of the
                            // configuration table, which the sync handler depends on.
                            _dtDevices.Rows.Add(devs.Rows[i]["idDevices"] + " " + y.ToString(), devs.Rows[i]["name"].ToString() + " - " + dtInbioConfigs.Rows[y]["doorName"].ToString(), devs.Rows[i]["name"].ToString(), devs.Rows[i]["type"].ToString());
                        }
                    }
                }
                else
                {
                    _dtDevices.Rows.Add(devs.Rows[i]["idDevices"], devs.Rows[i]["name"].ToString(), devs.Rows[i]["name"].ToString(), devs.Rows[i]["type"].ToString());
                }
            }
        }

        // The "all" row has no type or nameDevice. Its id is the same one ButtonSync_Click skips,
        // so choosing it alone sends nothing.
        DataRow newRow = _dtDevices.NewRow();
        newRow[0] = "00000000-0000-0000-0000-000000000000";
        newRow[1] = AccessLogic.Resources.Localization.Resx.AllM;

        _dtDevices.Rows.InsertAt(newRow, 0);
    }

    /// <summary>
    /// Checks that at least one device and one visitor are chosen and groups the selected entries
    /// by physical device with a door mask. For each device and selected visitor it then queues a
    /// delete or calls SendUsersCommand. The success alert shows even when no command was sent.
    /// </summary>
    protected void ButtonSync_Click(object sender, EventArgs e)
    {
        ASPxListBox listBoxDevices = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        if (listBoxDevices.SelectedItems.Count == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectADevice, "Warning", "");
            return;
        }

        List<object> idMembers = ASPxGridView1.GetSelectedFieldValues("idVisitors");

        if (idMembers.Count == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        // Maps each physical device id to its door mask, so a device appears once even when
        // several of its doors are selected.
        Dictionary<string, int> devices = new Dictionary<string, int>();

        foreach (ListEditItem item in listBoxDevices.SelectedItems)
        {
            // Door entries carry "deviceId index", so the part before the space is the physical
            // device id. Plain device ids contain no space and pass through unchanged.
            string devId = item.Value.ToString().Split(' ')[0];
            if ("00000000-0000-0000-0000-000000000000" != devId)
            {
                // The first selected entry of a device works out the mask for all of that device's
                // selected doors. Later entries of the same device are skipped.
                if (!devices.ContainsKey(devId))
                {
                    // The lookup uses the full item value, so a door entry finds its own row. type
                    // and nameDevice are the same for every door of a device.
                    DataRow[] foundRows = _dtDevices.Select(string.Format("idDevices = '{0}'", item.Value.ToString()));

                    if (foundRows.Length > 0)
                    {
                        int pdl = 0;
                        bool isDS = false;
                        bool isPdl0 = false;
                        bool isPdl1 = false;
                        bool isPdl2 = false;
                        bool isPdl3 = false;

                        if (foundRows[0]["type"].ToString() == "304014cd-fdd7-4996-ad41-fdcd0e1455f0" || foundRows[0]["type"].ToString() == "57da021f-b2a9-4104-93c2-f4a38d73524b")
                        {
                            isDS = true;

                            // Door configurations are fetched again, and each label is rebuilt as
                            // "nameDevice - doorName". Door y counts as chosen if any selected
                            // item's text equals that label.
                            DataTable dtInbioConfigs = AcTrack.Devs.getDevicesInbioConfigurations(devId);
                            if (dtInbioConfigs != null)
                            {
                                for (int y = 0; y < dtInbioConfigs.Rows.Count; y++)
                                {
                                    string devName = foundRows[0]["nameDevice"].ToString() + " - " + dtInbioConfigs.Rows[y]["doorName"].ToString();

                                    foreach (ListEditItem itemD in listBoxDevices.SelectedItems)
                                    {
                                        if (itemD.Text == devName)
                                        {
                                            // Only doors 0 to 3 can set a flag; doors further down
                                            // the configuration table are ignored.
                                            switch (y)
                                            {
                                                case 0:
                                                    isPdl0 = true;
                                                    break;
                                                case 1:
                                                    isPdl1 = true;
                                                    break;
                                                case 2:
                                                    isPdl2 = true;
                                                    break;
                                                case 3:
                                                    isPdl3 = true;
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The chain builds a bit mask where door 0 is 1, door 1 is 2, door 2 is 4
                        // and door 3 is 8. Doors 0 and 2 give 1 + 4 = 5, and doors 1, 2 and 3 give
                        // 14. With no flag set, no branch matches and pdl stays 0.
                        if (isDS)
                        {
                            if (isPdl0 == true && isPdl1 == true && isPdl2 == true && isPdl3 == true)
                            {
                                pdl = 15;
                            }
                            else if (isPdl0 == false && isPdl1 == true && isPdl2 == true && isPdl3 == true)
                            {
                                pdl = 14;
                            }
                            else if (isPdl0 == true && isPdl1 == false && isPdl2 == true && isPdl3 == true)
                            {
                                pdl = 13;
                            }
                            else if (isPdl0 == false && isPdl1 == false && isPdl2 == true && isPdl3 == true)
                            {
                                pdl = 12;
                            }
                            else if (isPdl0 == true && isPdl1 == true && isPdl2 == false && isPdl3 == true)
                            {
                                pdl = 11;
                            }
                            else if (isPdl0 == false && isPdl1 == true && isPdl2 == false && isPdl3 == true)
                            {
                                pdl = 10;
                            }
                            else if (isPdl0 == true && isPdl1 == false && isPdl2 == false && isPdl3 == true)
                            {
                                pdl = 9;
                            }
                            else if (isPdl0 == false && isPdl1 == false && isPdl2 == false && isPdl3 == true)
                            {
                                pdl = 8;
                            }
                            else if (isPdl0 == true && isPdl1 == true && isPdl2 == true && isPdl3 == false)
                            {
                                pdl = 7;
                            }
                            else if (isPdl0 == false && isPdl1 == true && isPdl2 == true && isPdl3 == false)
                            {
                                pdl = 6;
                            }
                            else if (isPdl0 == true && isPdl1 == false && isPdl2 == true && isPdl3 == false)
                            {
                                pdl = 5;
                            }
                            else if (isPdl0 == false && isPdl1 == false && isPdl2 == true && isPdl3 == false)
                            {
                                pdl = 4;
                            }
                            else if (isPdl0 == true && isPdl1 == true && isPdl2 == false && isPdl3 == false)
                            {
                                pdl = 3;
                            }
                            else if (isPdl0 == false && isPdl1 == true && isPdl2 == false && isPdl3 == false)
                            {
                                pdl = 2;
                            }
                            else if (isPdl0 == true && isPdl1 == false && isPdl2 == false && isPdl3 == false)
                            {
                                pdl = 1;
                            }
                        }

                        // Devices that are not split into doors are added with a mask of 0.
                        devices.Add(devId, pdl);
                    }
                }
            }
        }

        foreach (KeyValuePair<string, int> device in devices)
        {
            string deviceId = device.Key.ToString();
            // A device whose lookup is null or returns no rows is skipped without any notice.
            DataTable dt = AcTrack.Devs.GetDevicesById(deviceId);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (object idMember in idMembers)
                    {
                        string memberId = idMember.ToString();
                        // Each selected id is looked up in the session visitor table to read its
                        // number and credential flags. Ids not found there are skipped.
                        DataRow[] foundRows = _dtVisitors.Select("idVisitors = '" + memberId + "'");

                        if (foundRows.Length > 0)
                        {
                            // number is the user number sent to the device and must convert to
                            // Int32.
                            int user = Convert.ToInt32(foundRows[0]["number"]);
                            // Every visitor is sent with a fixed privilege of 99, not the
                            // privilege edited in the grid. allMembers and isDelete stay false on
                            // this path.
                            int privilege = 99;
                            bool hasPassword = Convert.ToBoolean(foundRows[0]["hasPassword"]);
                            bool hasCard = Convert.ToBoolean(foundRows[0]["card"]);
                            bool hasFp = Convert.ToBoolean(foundRows[0]["fingerPrint"]);
                            bool allMembers = false;
                            bool hasgrant = Convert.ToBoolean(foundRows[0]["allowAcess"]);
                            bool isDelete = false;

                            // With the delete box checked, a delete command keyed by the visitor
                            // number is queued for the device, and none of the send options apply.
                            if (ASPxCheckBoxDelete.Checked)
                            {
                                AcTrack.Param.AllAuxTab.CreateCommand(deviceId, "81cc691b-22a2-4b42-8e55-370511a927bb", user.ToString(), AcTrack.Users.IdUser, "Eliminar visitante número " + user + " do terminal");
                            }
                            else
                            {
                                // A mask of 0, from a plain device or from no matched door, is
                                // sent as 15, meaning all four doors. Doors 0 and 1 alone go out
                                // as 3. The seven check boxes choose which credential kinds are
                                // sent.
                                SendUsersCommand(deviceId, user, hasPassword, hasCard, hasFp, allMembers, hasgrant, privilege, device.Value > 0 ? device.Value : 15, isDelete, ASPxCheckBoxSendPassword.Checked, ASPxCheckBoxSendCard.Checked, ASPxCheckBoxSendFingerPrint.Checked, ASPxCheckBoxSendFace.Checked, ASPxCheckBoxSendPalm.Checked, ASPxCheckBoxSendVisibleLight.Checked, ASPxCheckBoxSendBioPhoto.Checked);
                            }
                        }
                    }
                }
            }
        }
        ShowAlertBox(AccessLogic.Resources.Localization.Resx.ProcessFinished, "Success", "");   

    }

    /// <summary>
    /// In data rows, shows one image from each pair (password, card and access) according to the
    /// row's Boolean values.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data) 
                return;

            ASPxGridView gridView = sender as ASPxGridView;

            System.Web.UI.WebControls.Image ImageHasPassword = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasPassword");
            System.Web.UI.WebControls.Image ImageNotHasPassword = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasPassword");
            System.Web.UI.WebControls.Image ImageHasCard = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasCard");
            System.Web.UI.WebControls.Image ImageHasNotCard = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasCard");
            System.Web.UI.WebControls.Image ImageAllowAccess = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageAllowAccess");
            System.Web.UI.WebControls.Image ImageNotAllowAccess = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotAllowAccess");

            // All six images start hidden, so exactly one image of each pair ends up visible.
            ImageHasPassword.Visible = false;
            ImageNotHasPassword.Visible = false;
            ImageHasCard.Visible = false;
            ImageHasNotCard.Visible = false;
            ImageAllowAccess.Visible = false;
            ImageNotAllowAccess.Visible = false;

            // GetRowValues reads hasPassword, card and allowAcess from the bound data. A DBNull
            // value fails the bool cast and lands in the catch.
            if ((bool)gridView.GetRowValues(e.VisibleIndex, "hasPassword"))
            {
                ImageHasPassword.Visible = true;
            }
            else ImageNotHasPassword.Visible = true;

            if ((bool)gridView.GetRowValues(e.VisibleIndex, "card"))
            {
                ImageHasCard.Visible = true;
            }
            else ImageHasNotCard.Visible = true;

            if ((bool)gridView.GetRowValues(e.VisibleIndex, "allowAcess"))
            {
                ImageAllowAccess.Visible = true;
            }
            else ImageNotAllowAccess.Visible = true;
        }
        catch (Exception ex)
        {
            // Errors are logged at debug level and not rethrown, so one failing row does not stop
            // the grid from rendering.
            AccessUtils.AccessUtils.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e) { }

    /// <summary>
    /// Edits never go through the grid's own update. CancelEdit closes the editor, e.Cancel stops
    /// the data-source update, and only the privilege of the matching session row changes. The
    /// export reads that value; the sync handler sends 99 instead.
    /// </summary>
    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        ASPxGridView1.CancelEdit();
        e.Cancel = true;
        
        DataRow[] foundRows = _dtVisitors.Select(string.Format("idVisitors = '{0}'", e.Keys["idVisitors"].ToString()));
        if (foundRows.Length > 0)
        {
            // The value is stored as text, and the export compares that text with "0" to "3".
            foundRows[0]["privilege"] = e.NewValues["privilege"].ToString();
        }
    }

    /// <summary>
    /// Builds a localized Excel copy of the session visitor table under Downloads\Excel in the
    /// application root, then opens it in a new browser window.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            // Nothing happens when the table is missing or has no rows.
            if (_dtVisitors != null)
            {
                if (_dtVisitors.Rows.Count > 0)
                {
                    string Path = Server.MapPath("~");
                    // A backslash is added if MapPath returns the root without one, so the folder
                    // name joins correctly.
                    if (!Path.EndsWith(@"\")) Path += @"\";
                    string FilePath = Path + @"Downloads\Excel";
                    // The file name ends with a timestamp to the second. A file built at 14:05:09
                    // on a given day ends with _140509.xlsx after the date.
                    string excelName = FilePath + "\\" + AccessLogic.Resources.Localization.Resx.DevicesVisitors + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    AccessUtils.AccessUtils.Log.Debug("FileName: " + excelName);

                    XLWorkbook wb = new XLWorkbook();

                    // The column headers are localized strings. The Face + " v2" column holds
                    // faceVisibleLight.
                    DataTable dt = new DataTable();

                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Privilege, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Pin, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Card, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Fingerprint, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Face, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Face + " v2", typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Photo, typeof(string));
                    dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Palm, typeof(string));

                    for (int i = 0; i < _dtVisitors.Rows.Count; i++)
                    {
                        // Privilege codes 0 to 3 map to fixed English labels; any other value
                        // leaves the cell empty.
                        string privilege = "";
                        if (_dtVisitors.Rows[i]["privilege"].ToString() == "0")
                        {
                            privilege = "User";
                        }

                        if (_dtVisitors.Rows[i]["privilege"].ToString() == "1")
                        {
                            privilege = "Enroll";
                        }

                        if (_dtVisitors.Rows[i]["privilege"].ToString() == "2")
                        {
                            privilege = "Admin";
                        }

                        if (_dtVisitors.Rows[i]["privilege"].ToString() == "3")
                        {
                            privilege = "SuperAdmin";
                        }

                        string password = "";
                        // A Boolean column's ToString gives "True" or "False", so comparing with
                        // "True" yields Yes or No. A DBNull value gives an empty string and so
                        // becomes No.
                        if (_dtVisitors.Rows[i]["password"].ToString() == "True")
                        {
                            password = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else password = AccessLogic.Resources.Localization.Resx.No;

                        string card = "";
                        if (_dtVisitors.Rows[i]["card"].ToString() == "True")
                        {
                            card = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else card = AccessLogic.Resources.Localization.Resx.No;

                        string fp = "";
                        if (_dtVisitors.Rows[i]["fingerPrint"].ToString() == "True")
                        {
                            fp = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else fp = AccessLogic.Resources.Localization.Resx.No;

                        string face = "";
                        if (_dtVisitors.Rows[i]["faces"].ToString() == "True")
                        {
                            face = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else face = AccessLogic.Resources.Localization.Resx.No;

                        string faceVisibleLight = "";
                        if (_dtVisitors.Rows[i]["faceVisibleLight"].ToString() == "True")
                        {
                            faceVisibleLight = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else faceVisibleLight = AccessLogic.Resources.Localization.Resx.No;

                        string bioPhoto = "";
                        if (_dtVisitors.Rows[i]["bioPhoto"].ToString() == "True")
                        {
                            bioPhoto = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else bioPhoto = AccessLogic.Resources.Localization.Resx.No;

                        string palm = "";
                        if (_dtVisitors.Rows[i]["palm"].ToString() == "True")
                        {
                            palm = AccessLogic.Resources.Localization.Resx.Yes;
                        }
                        else palm = AccessLogic.Resources.Localization.Resx.No;

                        dt.Rows.Add(_dtVisitors.Rows[i]["number"].ToString(),
                                    _dtVisitors.Rows[i]["name"].ToString(),
                                    privilege,
                                    password,
                                    card,
                                    fp,
                                    face,
                                    faceVisibleLight,
                                    bioPhoto,
                                    palm);
                    }

                    // The whole table becomes one worksheet named after the localized
                    // DevicesVisitors text.
                    wb.Worksheets.Add(dt, AccessLogic.Resources.Localization.Resx.DevicesVisitors);
                    wb.SaveAs(excelName);

                    FileInfo foundFile = new FileInfo(excelName);

                    if (foundFile.Exists)
                    {
                        // The link is PortalUrl plus the same Downloads/Excel folder with forward
                        // slashes, so PortalUrl has to end with a slash for the URL to be valid.
                        string downUrl = this.DataLayer.PortalUrl + @"Downloads/Excel/" + foundFile.Name;
                        // The file is opened by a script registered with the response to this
                        // postback.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downUrl + "','_blank');", true);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, including a file write error, is logged with an empty message, and the
            // user sees no alert.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
