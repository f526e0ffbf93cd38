/*
 * Drives a page that creates or edits a group, with its code, name, description, enabled flag,
 * daily and weekly entry limits, and member employees picked in a department/employee tree inside
 * a dropdown. Page_Load checks the session and purchased modules, rebinds the tree on every
 * request, and reads the group id from the query string. On the first request it loads the
 * employee tables into session and, when editing, fills the form and tree from the stored group.
 * ButtonSave_Click then creates the group or updates it and syncs its membership against the tree
 * selection. Several DataTables live in session state, so they persist across postbacks within one
 * user session.
 */
using System;
using DataLayer;
using AccessLogic;
using AccessUtils;
using System.Data;
using System.Web.UI;
using Resources;
using System.Collections.Generic;
using AccessLogic.Config;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using DevExpress.Data.Filtering;
using DevExpress.Data;
using System.ComponentModel;
using Controls;
using System.Web.UI.HtmlControls;
using System.Web;
using DevExpress.Web.Rendering;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxTreeList;

public partial class GroupsDetails : BasePage
{
    #region Variables
    /// <summary>
    /// Looked up from inside the ddNodes dropdown on each request, because the tree is a child
    /// control of that dropdown rather than a direct page field.
    /// </summary>
    private ASPxTreeList TreeDeps;
    /// <summary>
    /// Rebuilt from the query string on every request, including postbacks; "-1" means a new group,
    /// so ButtonSave_Click relies on Page_Load running first.
    /// </summary>
    private string idGroups;

    /// <summary>
    /// Session.Add replaces any existing value under the same key, so each setter overwrites the
    /// previous table for the whole session.
    /// </summary>
    private DataTable dtTemp
    {
        get
        {
            return (DataTable)Session["dtTemp"];
        }
        set
        {
            Session.Add("dtTemp", value);
        }
    }
    /// <summary>
    /// Working subset of employees; RefreshGridView rebuilds it from the full table, so filters
    /// never alter the full list.
    /// </summary>
    private DataTable _dtEmployees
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
    /// Full employee list for the current user, loaded once on the first non-postback request.
    /// </summary>
    private DataTable _dtAllEmployees
    {
        get
        {
            return (DataTable)Session["dtAllEmployees"];
        }
        set
        {
            Session.Add("dtAllEmployees", value);
        }
    }
    private DataTable _dtDevices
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
    /// Membership rows of the group being edited, captured when the form is first filled.
    /// </summary>
    private DataTable allGroupsEmployeesFromGroup
    {
        get
        {
            return (DataTable)Session["allGroupsEmployeesFromGroup"];
        }
        set
        {
            Session.Add("allGroupsEmployeesFromGroup", value);
        }
    }
    #endregion

    #region Startup
    protected override void OnInit(EventArgs e)
    {
        // Hooks Page_Load before the base initialisation runs.
        InitializeComponent();
        base.OnInit(e);
    }


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    #region PageLoad

    private void Page_Load(object sender, EventArgs e)
    {

        // A new session or a missing AcTrack means the user context is gone, so the user is sent
        // to login with the current path and nothing else runs.
        if (Session.IsNewSession || AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Sport pages need the sport module; otherwise option=1 needs the visitors module. Each
        // blocked case shows a warning that leads back home.
        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                this.ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors)
        {
            if (Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1")
            {
                this.ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }
        }
        #region TreeList

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Bound on every request, postbacks included, so the tree has its nodes before selections
        // are read in the click handlers.
        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        #endregion

        idGroups = "-1";
        try
        {
            if (Request.QueryString["idGroups"] != null)
            {
                idGroups = Request.QueryString["idGroups"].ToString();
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idGroups to add data to form: ", ex);
            idGroups = "-1";
        }

        this.loadLanguageResources();
        // Audit, data loading and form filling happen only on the first plain GET, not on
        // callbacks or postbacks.
        if (this.IsCallback == false)
        {
            if (this.IsPostBack == false)
            {
                TreeDeps.ExpandAll();

                string m_viewPT = String.Format(this.AcTrack.Rm_GetString("ViewPage", "PT"), this.AcTrack.Rm_GetString("DeviceSynchronization", "PT"));
                string m_viewEN = String.Format(this.AcTrack.Rm_GetString("ViewPage", "EN"), this.AcTrack.Rm_GetString("DeviceSynchronization", "EN"));
                string m_viewFR = String.Format(this.AcTrack.Rm_GetString("ViewPage", "FR"), this.AcTrack.Rm_GetString("DeviceSynchronization", "FR"));
                string m_viewES = String.Format(this.AcTrack.Rm_GetString("ViewPage", "ES"), this.AcTrack.Rm_GetString("DeviceSynchronization", "ES"));

                // The audit text joins the same message in four languages, separated by spaces.
                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", m_viewPT + " " + m_viewEN + " " + m_viewFR + " " + m_viewES, this.AcTrack.Users.IdUser, "Portal");
                SaveLog(this.AcTrack.Users.IdUser, this.AcTrack.Users.Login, this.AccountID, this.Request.Url.AbsolutePath);

                this._dtAllEmployees = this.AcTrack.Employees.GetAllEmployees(this.AcTrack.Users.IdUser);
                // Starts as an unfiltered copy so later filtering cannot change _dtAllEmployees.
                this._dtEmployees = this._dtAllEmployees.Copy();

                try
                {
                    if (idGroups != "-1" && idGroups != null)
                        this.BindDetails(idGroups);
                }
                catch (Exception ex)
                {
                    AccessUtils.AccessUtils.Log.Error("", ex);
                    // Any failure while filling the form sends the user back to the list, keeping
                    // the option parameter when present.
                    this.Page.Response.Redirect("GroupsShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
                }
            }
        }
    } 

    #endregion

    /// <summary>
    /// Reads the group row by id, logs a view audit, and copies its fields into the form. It then
    /// selects each member in the tree and writes their names into the dropdown text. A missing or
    /// empty result leaves the form blank.
    /// </summary>
    private void BindDetails(string id)
    {
        dtTemp = this.AcTrack.Groups.GetGroup(id);
        if (dtTemp != null && dtTemp.Rows.Count > 0)
        {
            string m_dailyPT = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "PT"), dtTemp.Rows[0]["name"].ToString());
            string m_dailyEN = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "EN"), dtTemp.Rows[0]["name"].ToString());
            string m_dailyFR = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "FR"), dtTemp.Rows[0]["name"].ToString());
            string m_dailyES = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "ES"), dtTemp.Rows[0]["name"].ToString());

            this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", m_dailyPT + " " + m_dailyEN + " " + m_dailyFR + " " + m_dailyES, this.AcTrack.Users.IdUser, "Portal");

            ASPxTextBoxName.Text = dtTemp.Rows[0]["name"].ToString();
            ASPxTextBoxCode.Text = dtTemp.Rows[0]["code"].ToString();
            ASPxTextBoxDescription.Text = dtTemp.Rows[0]["description"].ToString(); 
            ASPxCheckBoxEnable.Checked = Convert.ToBoolean(dtTemp.Rows[0]["enable"]);
            ASPxSpinEditDaillyEntries.Value = Convert.ToInt32(dtTemp.Rows[0]["daillyEntries"]);
            ASPxSpinEditWeekEntries.Value = Convert.ToInt32(dtTemp.Rows[0]["weekEntries"]);

            allGroupsEmployeesFromGroup = this.AcTrack.Groups.GetAllGroupsEmployees(id);
            // For members A and B that LoggedEmployeeEmployees holds, the dropdown text becomes
            // "A, B". A member with no match there is still selected in the tree but left out of
            // the text.
            foreach (DataRow dr in allGroupsEmployeesFromGroup.Rows)
            {
                this.SetSelectedNode(TreeDeps, dr["idEmployees"].ToString());
                DataRow[] lloggedEmployeeEmployeess = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", dr["idEmployees"].ToString()));
                if (lloggedEmployeeEmployeess.Length > 0)
                {
                    ddNodes.Text += (ddNodes.Text == "" ? lloggedEmployeeEmployeess[0]["name"].ToString() : ", " + lloggedEmployeeEmployeess[0]["name"].ToString());
                }
            }
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label1.Text = Resources.Localization.Resx.Groups;
        ASPxLabel000.Text = Resources.Localization.Resx.Department + ":";
    }
    #region Button Events
    /// <summary>
    /// Rebuilds _dtEmployees from the tree selection and sorts it by number.
    /// </summary>
    private void RefreshGridView()
    {
        #region getSelectedNodesKey

        string filterDep = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (filterDep != "")
                filterDep += " OR ";
            // Two selected nodes with keys k1 and k2 give "idDepartment = 'k1' OR idDepartment =
            // 'k2'".
            filterDep += String.Format(@"idDepartment = '{0}'", node.Key);
        }
        #endregion

        // If any selected key equals this fixed key, the whole list is copied instead of filtered.
        if (filterDep.Contains("623e6c22-5f51-469d-851e-818b95d5bf33"))
        {
            this._dtEmployees = this._dtAllEmployees.Copy();
        }
        else
        {
            this._dtEmployees = this.FilterTable(this._dtAllEmployees, filterDep);
        }
        //Order By DataTable
        DataView dv = this._dtEmployees.DefaultView;
        dv.Sort = "number";
        // ToTable materialises the sorted view, so the stored table keeps the number order.
        this._dtEmployees = dv.ToTable();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("GroupsShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }

    /// <summary>
    /// Code and name are required. An existing group (idGroups not "-1") is updated and its
    /// membership is synced. Otherwise a new group is added with the selected employees. Success
    /// alerts redirect to GroupsShow.aspx.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        string m_name = ASPxTextBoxName.Text.ToString();
        string m_code = ASPxTextBoxCode.Text;
        string m_description = ASPxTextBoxDescription.Text;
        bool m_enable = ASPxCheckBoxEnable.Checked;
        int daillyEntries = Convert.ToInt32(ASPxSpinEditDaillyEntries.Value);
        int weekEntries = Convert.ToInt32(ASPxSpinEditWeekEntries.Value);
        if (m_code == string.Empty || m_name == string.Empty)
        {
            ShowAlertBox(Resources.Localization.Resx.CodeAndNameFieldsMustBeFilled, "Error");
            return;
        }

        if (idGroups != "-1")
        {
            this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", Resources.Localization.Resx.DailySchedule + m_name, this.AcTrack.Users.IdUser, this.DataLayer.BrandAppName);

            // A negative result means the update failed; membership is left untouched.
            if (this.AcTrack.Groups.UpdateGroup(idGroups, m_code, m_name, m_description, m_enable, daillyEntries, weekEntries) < 0)
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorChangeGroup, "Error");
                return;
            }

            // Starts with every current member as a removal candidate. Selected members are struck
            // off, and whatever is left gets deleted.
            List<string> allGroupsEmployeesFromGroupToRemove = new List<string>();
            foreach (DataRow dr in this.AcTrack.Groups.GetAllGroupsEmployees(idGroups).Rows)
            {
                allGroupsEmployeesFromGroupToRemove.Add(dr["idEmployees"].ToString());
            }

            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Only tree nodes whose key matches an employee in LoggedEmployeeEmployees count;
                // other selected nodes are ignored.
                DataRow[] lloggedEmployeeEmployeess = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));
                if (lloggedEmployeeEmployeess.Length > 0)
                {
                    // Current {A, B} with selection {B, C} keeps B, adds C and deletes A. A
                    // current member whose node matches nothing in LoggedEmployeeEmployees stays
                    // in the list and is deleted.
                    if (allGroupsEmployeesFromGroupToRemove.Contains(node.Key))
                    {
                        allGroupsEmployeesFromGroupToRemove.Remove(node.Key);
                    }
                    else
                    {
                        this.AcTrack.Groups.AddGroupEmployee(idGroups, node.Key);
                    }
                }
            }

            foreach (string item in allGroupsEmployeesFromGroupToRemove)
            {
                this.AcTrack.Groups.DeleteGroupEmployee(idGroups, item);
            }

            ShowAlertBox(Resources.Localization.Resx.Group + " " + m_code + " " + Resources.Localization.Resx.UpdateSuccessfullyM, "Success", "GroupsShow.aspx");
        }
        else
        {
            this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", Resources.Localization.Resx.DailySchedule + m_name, this.AcTrack.Users.IdUser, "Portal");
       

            // AddGroup returns "-1" on failure; otherwise the returned id receives the members.
            string m_idGroup = this.AcTrack.Groups.AddGroup(m_code, m_name, m_description, m_enable, daillyEntries, weekEntries);
            if (m_idGroup != "-1")
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] lloggedEmployeeEmployeess = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));
                    if (lloggedEmployeeEmployeess.Length > 0)
                    {
                        this.AcTrack.Groups.AddGroupEmployee(m_idGroup, node.Key);
                    }
                }
                ShowAlertBox(Resources.Localization.Resx.Group + " " + m_code + " " + Resources.Localization.Resx.AddedSuccessfullyM, "Success", "GroupsShow.aspx");
            }
            else
                ShowAlertBox(Resources.Localization.Resx.ErrorAddingGroup, "Error");
        }
    }

    #endregion



    /// <summary>
    /// Hides the base Master with a typed cast, which throws if the page's master is of another
    /// type.
    /// </summary>
    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
}
