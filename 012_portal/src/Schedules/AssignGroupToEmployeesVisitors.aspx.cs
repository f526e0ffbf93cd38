/*
 * Lets a user give one enabled group to a chosen set of employees or visitors, and export
 * device-access details for the listed people to Excel. Page_Load checks the session and the
 * purchased modules. On the first request it loads employees, visitors and groups into tables held
 * in Session; later postbacks rebind the grid from the stored dtData. RefreshGridView rebuilds
 * dtData from the radio choice and the department tree, SaveAndSync writes group links for the
 * grid's selected ids, and the export reads whatever dtData holds at that moment. The tables use
 * fixed Session keys, so every page in the same session sees the same copies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.IO;
using AccessLogic.Resources.Localization;
using AccessUtils;
using ClosedXML.Excel;

public partial class AssignGroupToEmployeesVisitors : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// Rows the grid shows now. RefreshGridView replaces it and the export reads it. Session.Add
    /// replaces any earlier table stored under the same key.
    /// </summary>
    DataTable dtData
    {
        get
        {
            return (DataTable)Session["dtData"];
        }
        set
        {
            Session.Add("dtData", value);
        }
    }

    /// <summary>
    /// Full employee list, built only on the first load. RefreshGridView works on copies, so this
    /// master list is never filtered in place.
    /// </summary>
    DataTable dtEmployees
    {
        get
        {
            return (DataTable)Session["dtEmployees"];
        }
        set
        {
            Session.Add("dtEmployees", value);
        }
    }

    /// <summary>
    /// Full visitor list, in the same four-column shape as the employees but with an empty
    /// idDepartment.
    /// </summary>
    DataTable dtVisitors
    {
        get
        {
            return (DataTable)Session["dtVisitors"];
        }
        set
        {
            Session.Add("dtVisitors", value);
        }
    }

    /// <summary>
    /// Enabled groups. They feed the combo box and the radio value 1 view.
    /// </summary>
    DataTable dtGroups
    {
        get
        {
            return (DataTable)Session["dtGroups"];
        }
        set
        {
            Session.Add("dtGroups", value);
        }
    }

    DataTable _dtDevices
    {
        get
        {
            return (DataTable)Session["dtDevices"];
        }
        set
        {
            Session.Add("dtDevices", value);
        }
    }
    /// <summary>
    /// Mode taken from the query string. "1" limits the page to visitors; it defaults to "0" when
    /// the parameter is absent or cannot be read.
    /// </summary>
    private string option;

    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label1;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelType;
    protected ASPxRadioButtonList radioButtonList;
    protected ASPxLabel ASPxLabel000;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelGroup;
    protected ASPxComboBox ASPxComboBoxGroup;
    protected ASPxButton ASPxButtonSave;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        Load += new EventHandler(Page_Load);
    }

    #region Events

    private void Page_Load(object sender, System.EventArgs e)
    {
        // A new session has none of the Session tables this page depends on, so the user is sent
        // to login before any of them is touched.
        if (this.Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // When sport=true only the sport module is checked; otherwise option=1 needs the visitors
        // module.
        if(Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors && Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1")
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        // The tree lives inside the drop-down's template, so it is found by id. It is rebound on
        // every request, before any event handler reads its selected nodes.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = this.DtDepartmentsTree;
        TreeDeps.DataBind();

        try
        {
            option = "0";
            if (Request.QueryString["option"] != null)
            {
                option = Request.QueryString["option"].ToString();
            }

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error($"Error getting idVisitors to add data to form: ", ex);
            option = "0";
        }

        loadLanguageResources();
        // Auditing, logging and the initial data load happen only on the first GET, not on
        // postbacks or callbacks.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // The audit text joins the same message in four languages, separated by spaces.
            var sPortugues = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("DeviceSynchronization", "PT"));
            var sIngles = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("DeviceSynchronization", "EN"));
            var sFrances = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("DeviceSynchronization", "FR"));
            var sEspanhol = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("DeviceSynchronization", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", sPortugues + " " + sIngles + " " + sFrances + " " + sEspanhol, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
            // In visitor mode the radio list holds a single item with value 2, so RefreshGridView
            // and SaveAndSync take their visitor branches.
            if (option == "1")
            {
                radioButtonList.Items.Clear();
                radioButtonList.Items.Add("Visitantes", 2);
                radioButtonList.Items[0].Selected = true;
                ASPxLabel000.Visible = false;
                ddNodes.Visible = false;
            }
            // Order matters: RefreshGridView copies dtEmployees and dtVisitors, so they must be
            // filled first.
            loadInitialData();
            RefreshGridView();
        }
        // Runs on every request so the grid has its data on postbacks, when loadInitialData does
        // not run.
        ASPxGridView1.KeyFieldName = "id";
        ASPxGridView1.DataSource = dtData;
        ASPxGridView1.DataBind();
    }

    private void loadInitialData()
    {
        // Columns added without a type are strings, so the later sort on number is textual; for
        // example "10" sorts before "9".
        dtData = new DataTable();

        dtData.Columns.Add("id");
        dtData.Columns.Add("number");
        dtData.Columns.Add("name");
        dtData.Columns.Add("idDepartment");

        // Clone copies only the schema, giving empty tables with the same four columns.
        dtEmployees = dtData.Clone();
        dtVisitors = dtData.Clone();

        DataTable dtEmployeesAux = AcTrack.Employees.GetAllEmployees(AcTrack.Users.IdUser);
        DataTable dtVisitorsAux = AcTrack.Visitors.GetVisitors("-3", false, "-3", false, true);

        for (int i = 0; i < dtEmployeesAux.Rows.Count; i++)
        {
            DataRow row = dtEmployeesAux.Rows[i];

            string id = row["id"].ToString();
            string number = row["number"].ToString();
            string name = row["name"].ToString();
            dtEmployees.Rows.Add(new object[] { id, number, name, row["idDepartment"].ToString() });
        }

        for (int i = 0; i < dtVisitorsAux.Rows.Count; i++)
        {
            DataRow row = dtVisitorsAux.Rows[i];

            string id = row["idVisitors"].ToString();
            string number = row["number"].ToString();
            string name = row["name"].ToString();
            // Visitors get an empty department, so a department filter never matches them.
            dtVisitors.Rows.Add(new object[] { id, number, name, "" });
        }

        // The combo box's value is idGroups, and SaveAndSync passes that value on as the group id.
        dtGroups = AcTrack.Groups.GetAllGroupsEnabled();

        ASPxComboBoxGroup.DataSource = dtGroups;
        ASPxComboBoxGroup.ValueField = "idGroups";
        ASPxComboBoxGroup.TextField = "name";
        ASPxComboBoxGroup.DataBind();
    }

    protected void ButtonSync_Click(object sender, EventArgs e)
    {
        SaveAndSync(true);
    }

    /// <summary>
    /// Checks that at least one row and a group are selected, then writes links one person at a
    /// time. Each id is written on its own, so if an exception stops the loop, the ids already
    /// handled keep their new group.
    /// </summary>
    private void SaveAndSync(bool sync)
    {
        
        // Values come from the "id" key column of the rows selected in the grid.
        List<object> ids = ASPxGridView1.GetSelectedFieldValues(new string[] { "id" });
        if (ids.Count == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseSelectAtLeastOneUser, "Warning", "");
            return;
        }
        if (ASPxComboBoxGroup.Value == null)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }
        try
        {
            string idGroup = ASPxComboBoxGroup.Value.ToString();
            // Radio values 0 and 3 write employee links; 2 writes visitor links.
            if (Convert.ToInt32(radioButtonList.Value) == 0 || Convert.ToInt32(radioButtonList.Value) == 3)
            {
                foreach (var id in ids)
                {
                    // For each id the delete call runs before the add, so the link to the chosen
                    // group is written after the person's existing links are removed.
                    AcTrack.Groups.DeleteEmployeesGroups(id.ToString());
                    AcTrack.Groups.AddGroupEmployee(idGroup, id.ToString());
                }
            }
            if (Convert.ToInt32(radioButtonList.Value) == 2)
            {
                foreach (var id in ids)
                {
                    AcTrack.Groups.DeleteGroupVisitor(id.ToString());
                    AcTrack.Groups.AddGroupVisitor(idGroup, id.ToString());
                }
            }
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.GroupSuccessfullyAdded, "Success", "");
        }
        catch (Exception ex)
        {
            // Any failure is logged and reported with a generic error alert.
            AccessUtils.AccessUtils.Log.Error($"", ex);
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorToChangeTheGroup, "Error", "");
        }
    }

    #endregion

    /// <summary>
    /// Rebuilds dtData from the current radio value and binds it to the grid. A value not handled
    /// below, such as 3, leaves dtData as it was.
    /// </summary>
    private void RefreshGridView() {
        if (Convert.ToInt32(radioButtonList.Value) == 0)
        {
            // Joins one clause per selected node, for example keys A and B give "idDepartment =
            // 'A' OR idDepartment = 'B'".
            string filter = "";
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (filter != "") filter += " OR ";
                filter += String.Format("idDepartment = '{0}'", node.Key);
            }

            // When the selected nodes include this specific key, the whole employee list is copied
            // and no filter is applied.
            if (filter.Contains("623e6c22-5f51-469d-851e-818b95d5bf33"))
                dtData = dtEmployees.Copy();
            else
            {
                dtData = FilterTable(dtEmployees.Copy(), filter);
            }

            // ToTable turns the sorted view into a new table, so dtData ends up physically ordered
            // by number.
            DataView view = dtData.DefaultView;
            view.Sort = "number";
            dtData = view.ToTable();
        }
        else if (Convert.ToInt32(radioButtonList.Value) == 1)
        {
            // The groups view shows the groups table itself, not people.
            dtData = dtGroups.Copy();
        }
        else if (Convert.ToInt32(radioButtonList.Value) == 2)
        {
            dtData = dtVisitors.Copy();
        }
        // Key field and binding are set again here because the data source may have changed.
        ASPxGridView1.KeyFieldName = "id";
        ASPxGridView1.DataSource = dtData;
        ASPxGridView1.DataBind();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();

        
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no rows the click does nothing: no file and no message.
            if(dtData != null && dtData.Rows.Count > 0)
            {
                // MapPath("~") gives the application root. A trailing backslash is ensured before
                // Downloads\Excel is added.
                var path = Server.MapPath("~");
                if (!path.EndsWith(@"\")) path += @"\";
                path = path + "Downloads" + @"\Excel";
                // The timestamp goes down to the second, so two exports within the same second get
                // the same file name.
                var fileName = path + @"\" + AccessLogic.Resources.Localization.Resx.EmployeesOnDevices + "_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug($"FileName: " + fileName);
                var workbook = new XLWorkbook();
                DataTable dataTable = new DataTable();

                // Header order must match the order of the values in the row array built below.
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Privilege, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Pin, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Card, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Fingerprint, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Face, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Face + " v2", typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Photo, typeof(string));
                dataTable.Columns.Add(AccessLogic.Resources.Localization.Resx.Palm, typeof(string));

                // The visitor flag is true only for radio value 2. The loop reads exportData by
                // dtData's row index, so exportData must have at least as many rows, in the same
                // order.
                DataTable exportData = AcTrack.Employees.WithDetailAccess(dtData, Convert.ToInt32(radioButtonList.Value) == 2);
                for (int index = 0; index < dtData.Rows.Count; index++)
                {
                    string _privilege = "";
                    // Privilege codes 0 to 3 map to fixed English names; any other value leaves
                    // the cell blank.
                    if (exportData.Rows[index]["privilege"].ToString() == "0")
                    {
                        _privilege = "User";
                    }
                    else if (exportData.Rows[index]["privilege"].ToString() == "1")
                    {
                        _privilege = "Enroll";
                    }
                    else if (exportData.Rows[index]["privilege"].ToString() == "2")
                    {
                        _privilege = "Admin";
                    }
                    else if (exportData.Rows[index]["privilege"].ToString() == "3")
                    {
                        _privilege = "SuperAdmin";
                    }

                    string _pin = "";
                    // Flags are compared with "True", which is Boolean's ToString output; anything
                    // else, including DBNull (empty text), gives No.
                    if (exportData.Rows[index]["password"].ToString() == "True")
                    {
                        _pin = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _pin = AccessLogic.Resources.Localization.Resx.No;
                    }

                    string _card = "";
                    if (exportData.Rows[index]["card"].ToString() == "True")
                    {
                        _card = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _card = AccessLogic.Resources.Localization.Resx.No;
                    }
                    string _fingerPrint = "";
                    if (exportData.Rows[index]["fingerPrint"].ToString() == "True")
                    {
                        _fingerPrint = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _fingerPrint = AccessLogic.Resources.Localization.Resx.No;
                    }
                    string _faces = "";
                    if (exportData.Rows[index]["faces"].ToString() == "True")
                    {
                        _faces = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _faces = AccessLogic.Resources.Localization.Resx.No;
                    }
                    string _faceVisibleLight = "";
                    if (exportData.Rows[index]["faceVisibleLight"].ToString() == "True")
                    {
                        _faceVisibleLight = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _faceVisibleLight = AccessLogic.Resources.Localization.Resx.No;
                    }
                    string _bioPhoto = "";
                    if (exportData.Rows[index]["bioPhoto"].ToString() == "True")
                    {
                        _bioPhoto = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _bioPhoto = AccessLogic.Resources.Localization.Resx.No;
                    }
                    string _palm = "";
                    if (exportData.Rows[index]["palm"].ToString() == "True")
                    {
                        _palm = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        _palm = AccessLogic.Resources.Localization.Resx.No;
                    }

                    dataTable.Rows.Add(new object[]
                        {
                            exportData.Rows[index]["number"].ToString(),
                            exportData.Rows[index]["name"].ToString(),
                            _privilege,
                            _pin,
                            _card,
                            _fingerPrint,
                            _faces,
                            _faceVisibleLight,
                            _bioPhoto,
                            _palm
                        }
                    );
                }

                // Criar o worksheet
                workbook.Worksheets.Add(dataTable, AccessLogic.Resources.Localization.Resx.EmployeesOnDevices);

                // Guardar ficheiro excel
                workbook.SaveAs(fileName);

                // The browser is pointed at the file only if it was actually written, using the
                // portal URL plus the same file name.
                FileInfo toDownload = new FileInfo(fileName);
                if (toDownload.Exists)
                {
                    path = this.DataLayer.PortalUrl + "Downloads/Excel/" + toDownload.Name;
                    // The startup script opens the download in a new tab after the postback
                    // returns.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", $"window.open('{path}','_blank');", true);
                }
            }
        }
        catch(Exception ex)
        {
            // Export errors are only logged; the user sees no message.
            AccessUtils.AccessUtils.Log.Error($"", ex);
        }
    }

    protected void ASPxButtonSave_Click(object sender, EventArgs e)
    {
        // Same path as the sync button, called with false.
        SaveAndSync(false);
    }

    protected void radioButtonList_ValueChanged(object sender, EventArgs e)
    {
        // Switching between employees, groups and visitors rebuilds the grid at once.
        RefreshGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Every row edit is cancelled, so the grid never changes data through inline editing.
        ASPxGridView1.CancelEdit();
        e.Cancel = true;
    }

    /// <summary>
    /// Gives a typed view of the page's master.
    /// </summary>
    public MasterPage Master => (MasterPage)base.Master;
}
