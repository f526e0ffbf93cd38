/*
 * Shows employees in a DevExpress grid, filtered by an active/inactive checkbox and by the
 * departments ticked in a tree inside a dropdown. Page_Load loads every employee once into session
 * through GetTable, and RefreshGridView derives the filtered, number-sorted dtFilterEmployees from
 * it. On later requests Page_Load rebinds the grid from that filtered table. The enable and
 * disable handlers change an employee's state, write a four-language audit entry, then reload and
 * refilter. The export writes dtFilterEmployees to an xlsx under Downloads\Excel and opens it in a
 * new browser window.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DataLayer;
using AccessLogic;
using AccessLogic.Resources.Localization;
using System.IO;
using ClosedXML.Excel;

using DevExpress.Web.ASPxTreeList;
using AccessUtils;

public partial class ListEmployees : BasePage
{
    #region Session properties
    /// <summary>
    /// Each property reads and writes a per-user session slot; Session.Add replaces an existing
    /// value under the same key, so every set overwrites the previous table or id.
    /// </summary>
    private DataTable allEmployees
    {
        get { return (DataTable)Session["allEmployees"]; }
        set { Session.Add("allEmployees", value); }
    }
    private DataTable dtFilterEmployees
    {
        get { return (DataTable)Session["dtFilterEmployees"]; }
        set { Session.Add("dtFilterEmployees", value); }
    }
    /// <summary>
    /// Written by ButtonEdit_Click just before redirecting to EditEmployee.aspx, together with
    /// idDepEdit.
    /// </summary>
    private string idEmpEdit
    {
        get { return (string)Session["idEmpEdit"]; }
        set { Session.Add("idEmpEdit", value); }
    }
    private string idDepEdit
    {
        get { return (string)Session["idDepEdit"]; }
        set { Session.Add("idDepEdit", value); }
    }
    private string idDepSelected
    {
        get { return (string)Session["idDepSelected"]; }
        set { Session.Add("idDepSelected", value); }
    }
    private DataTable departmentSession
    {
        get { return (DataTable)Session["departmentSession"]; }
        set { Session.Add("departmentSession", value); }
    }
    #endregion
    /// <summary>
    /// InitializeComponent must run before base.OnInit so the Load handler is attached before the
    /// page lifecycle raises Load.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // ListEmployees
        InitializeComponent();
        base.OnInit(e);
    }
    #region Web Form Designer generated code
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(this.Page_Load);
    }
    #endregion

    /// <summary>
    /// Runs on every request, so the session check and the department tree binding happen before
    /// any click or command handler executes.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A fresh session or missing AcTrack sends the user to login with the current path, and
        // nothing else on the page runs.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree lives inside the ddNodes dropdown template, so it is located by control id when
        // the field is not already set.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is rebound on every request so GetSelectedNodes in RefreshGridView has nodes to
        // read on postbacks and callbacks.
        TreeDeps.DataSource = DtDepartmentsTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // First-time work only: role check, audit entry, data load and the initial filtered grid.
        if (IsCallback == false && IsPostBack == false)
        {
            //check function roles
            if (!AcTrack.Users.FunctionsRoles.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b744"))
            {
                // Button1 is hidden unless the user's function roles contain the given role id.
                Button1.Visible = false;
            }

            TreeDeps.ExpandAll();

            //Saving log to system audit
            //System
            string logMessageSystemPt = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("EmployeesList", "PT"));
            string logMessageSystemEn = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("EmployeesList", "EN"));
            string logMessageSystemFr = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("EmployeesList", "FR"));
            string logMessageSystemEs = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("EmployeesList", "ES"));

            // The audit text is the same message in PT, EN, FR and ES, joined by single spaces.
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logMessageSystemPt + " " + logMessageSystemEn + " " + logMessageSystemFr + " " + logMessageSystemEs,
                AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // Cleared before GetTable so a filtered table from an earlier visit is not reused;
            // RefreshGridView then rebuilds it.
            dtFilterEmployees = null;
            GetTable();

            RefreshGridView();
        }

        //Update GridView
        if (dtFilterEmployees != null && dtFilterEmployees.Rows.Count != 0)
        {
            // Rebinding from the session copy keeps the grid populated on postbacks and callbacks
            // without re-querying; an empty or missing filtered table leaves the grid unbound
            // here.
            ASPxGridView1.DataSource = dtFilterEmployees;
            ASPxGridView1.KeyFieldName = "idEmployees";
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Loads the full employee list for the current user into session; on an exception the error is
    /// logged and allEmployees keeps its previous value.
    /// </summary>
    public void GetTable()
    {
        try
        {
            allEmployees = AcTrack.Employees.GetAllEmployeesInactive(AcTrack.Users.IdUser);

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// CommandArgument is expected as "id;name"; without a semicolon, splitResult[1] throws, and
    /// any text after a second semicolon is ignored.
    /// </summary>
    protected void ImageButtonEnable_Command(object sender, CommandEventArgs e)
    {
        string arg = e.CommandArgument.ToString();
        string[] splitResult = arg.Split(';');

        string idEmployees = splitResult[0];
        string employeeName = splitResult[1];

        string logMessagePt = string.Format(AcTrack.Rm_GetString("EmployeePassedActiveState", "PT"), employeeName);
        string logMessageEn = string.Format(AcTrack.Rm_GetString("EmployeePassedActiveState", "EN"), employeeName);
        string logMessageFr = string.Format(AcTrack.Rm_GetString("EmployeePassedActiveState", "FR"), employeeName);
        string logMessageEs = string.Format(AcTrack.Rm_GetString("EmployeePassedActiveState", "ES"), employeeName);

        string message1 = Resx.EmployeeSuccessfullyActivated;
        string message2 = Resx.ErrorEnableEmployee;

        // DelEmployee is called with false to activate; a result of zero or more counts as
        // success.
        if (AcTrack.Employees.DelEmployee(idEmployees, false) >= 0)
        {
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", logMessagePt + " " + logMessageEn + " " + logMessageFr + " " + logMessageEs,
                    AcTrack.Users.IdUser, "Portal");
            ShowAlertBox(message1, "Success", "");
        }
        else
        {
            ShowAlertBox(message2, "Error", "");
            // On failure the handler stops, so the grid keeps its current rows and no audit entry
            // is written.
            return;
        }

        // Reloading and refiltering removes the activated employee from the inactive view the user
        // was looking at.
        GetTable();
        RefreshGridView();
    }

    /// <summary>
    /// Mirror of ImageButtonEnable_Command, calling DelEmployee with true and using the disable
    /// audit and alert texts.
    /// </summary>
    protected void ImageButtonDisable_Command(object sender, CommandEventArgs e)
    {
        string arg = e.CommandArgument.ToString();
        string[] splitResult = arg.Split(';');

        string idEmployees = splitResult[0];
        string employeeName = splitResult[1];

        string logMessagePt = string.Format(AcTrack.Rm_GetString("EmployeePassedStateDisable", "PT"), employeeName);
        string logMessageEn = string.Format(AcTrack.Rm_GetString("EmployeePassedStateDisable", "EN"), employeeName);
        string logMessageFr = string.Format(AcTrack.Rm_GetString("EmployeePassedStateDisable", "FR"), employeeName);
        string logMessageEs = string.Format(AcTrack.Rm_GetString("EmployeePassedStateDisable", "ES"), employeeName);

        string message1 = Resx.EmployeeDisableSuccessfully;
        string message2 = Resx.ErrorDisableEmployee;

        if (AcTrack.Employees.DelEmployee(idEmployees, true) >= 0)
        {
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", logMessagePt + " " + logMessageEn + " " + logMessageFr + " " + logMessageEs,
                    AcTrack.Users.IdUser, "Portal");
            ShowAlertBox(message1, "Success", "");
        }
        else
        {
            ShowAlertBox(message2, "Error", "");
            return;
        }

        GetTable();
        RefreshGridView();
    }

    /// <summary>
    /// Builds the shown table in two passes over allEmployees: first by state, then by the selected
    /// departments, and stores the result in session for later rebinding and export.
    /// </summary>
    private void RefreshGridView()
    {

        dtFilterEmployees = null;

        // The checkbox means "show inactive", so the filter asks for the opposite flag: unchecked
        // gives "enable = 'True'", checked gives "enable = 'False'".
        DataTable dt = FilterTable(allEmployees, String.Format("enable = '{0}'", !ASPxCheckBoxDisable.Checked));

        string filter = "";

        // Selected department keys are OR-ed: keys 5 and 7 give "idDepartment = '5' OR
        // idDepartment = '7'".
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (filter != "")
            {
                filter += " OR ";
            }

            filter += string.Format("idDepartment = '{0}'", node.Key);
        }

        dt = FilterTable(dt, filter);

        DataView dv = dt.DefaultView;
        // Sorting by number through the default view and copying with ToTable makes the session
        // table itself ordered, not just the grid.
        dv.Sort = "number";
        dtFilterEmployees = dv.ToTable();
        ASPxGridView1.DataSource = dtFilterEmployees;
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Binds the unfiltered list for this response only; dtFilterEmployees is unchanged, so the
    /// next request's Page_Load rebinds the filtered rows.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        ASPxGridView1.DataSource = allEmployees;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Reads the ids from the focused grid row and hands them to the edit page through session.
    /// </summary>
    protected void ButtonEdit_Click(object sender, System.EventArgs e)
    {
        int index = ASPxGridView1.FocusedRowIndex;
        string idEmployees = ASPxGridView1.GetDataRow(index)["idEmployees"].ToString();
        string idDepartment = ASPxGridView1.GetDataRow(index)["idDepartment"].ToString();
        idEmpEdit = idEmployees;
        idDepEdit = idDepartment;

        // Response.Redirect with one argument ends the current response, so no code after it runs.
        this.Page.Response.Redirect("../Employees/EditEmployee.aspx");
    }

    protected void ImageEditUsers_Command(object sender, CommandEventArgs e)
    {
        string idEmployee = e.CommandArgument.ToString();

        // The employee id travels in the query string as given by the command argument.
        Response.Redirect("~/Employees/AddNewEmployee.aspx?idEmployee=" + idEmployee);
        return;
    }

    protected void ButtonNew_Click(object sender, System.EventArgs e)
    {
        this.Page.Response.Redirect("~/Employees/AddNewEmployee.aspx");
    }

    /// <summary>
    /// For data rows only, the employee id is rendered as a "rowId" HTML attribute on the edit
    /// image button in the "edit" column.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType == GridViewRowType.Data)
        {
            string ID = ((ASPxGridView)sender).GetRowValues(e.VisibleIndex, "idEmployees").ToString();
            GridViewDataColumn col = ((ASPxGridView)sender).Columns["edit"] as GridViewDataColumn;
            ASPxGridView grid = (ASPxGridView)sender;
            ImageButton img = grid.FindRowCellTemplateControl(e.VisibleIndex, col, "ImageEditUsers") as ImageButton;
            img.Attributes.Add("rowId", ID);
        }
    }

    protected void ASPxCheckBoxDisable_CheckedChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        //Saving log to system audit
        //System
        string logMessageSystemPt = string.Format(AcTrack.Rm_GetString("ConsultEmployees", "PT"), AcTrack.Rm_GetString("EmployeesList", "PT"),  ddNodes.Text, AcTrack.Rm_GetString("ShowInactiveUsers", "PT"));
        string logMessageSystemEn = string.Format(AcTrack.Rm_GetString("ConsultEmployees", "EN"), AcTrack.Rm_GetString("EmployeesList", "EN"), ddNodes.Text, AcTrack.Rm_GetString("ShowInactiveUsers", "EN"));
        string logMessageSystemFr = string.Format(AcTrack.Rm_GetString("ConsultEmployees", "FR"), AcTrack.Rm_GetString("EmployeesList", "FR"), ddNodes.Text, AcTrack.Rm_GetString("ShowInactiveUsers", "FR"));
        string logMessageSystemEs = string.Format(AcTrack.Rm_GetString("ConsultEmployees", "ES"), AcTrack.Rm_GetString("EmployeesList", "ES"), ddNodes.Text, AcTrack.Rm_GetString("ShowInactiveUsers", "ES"));

        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logMessageSystemPt + " " + logMessageSystemEn + " " + logMessageSystemFr + " " + logMessageSystemEs,
            AcTrack.Users.IdUser, "Portal");

        RefreshGridView();
    }

    /// <summary>
    /// Shows one of the two state buttons per row, depending on whether inactive employees are
    /// being listed.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ImageButton imgBEnable = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonEnable");
        ImageButton imgButtonCol = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonDisable");

        // Rows without both template buttons, such as header or footer rows, are skipped before
        // the row type is checked.
        if (imgBEnable == null || imgButtonCol == null)
        {
            return;
        }

        if (e.RowType != GridViewRowType.Data)
        {
            return;
        }

        // When inactive employees are listed, only the enable button is shown; otherwise only the
        // disable button.
        if (ASPxCheckBoxDisable.Checked)
        {
            imgBEnable.Visible = true;
            imgButtonCol.Visible = false;
        }
        else
        {
            imgBEnable.Visible = false;
            imgButtonCol.Visible = true;
        }
    }

    /// <summary>
    /// Export runs only when the filtered session table has rows; any exception is logged and the
    /// user gets no message.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtFilterEmployees != null && dtFilterEmployees.Rows.Count > 0)
            {
                string appPath = Server.MapPath("~");
                // Ensures a trailing backslash so the Downloads\Excel folder is joined correctly
                // to the application root.
                if (!appPath.EndsWith(@"\"))
                {
                    appPath += @"\";
                }
                string downloadPath = appPath + @"Downloads\Excel";
                // The file name is the localized Employees label plus a timestamp of the form
                // yyyy-MM-dd_HHmmss, so repeated exports in different seconds do not overwrite
                // each other.
                string filePath = downloadPath + @"\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + filePath);

                XLWorkbook wb = new XLWorkbook();

                // Column headers use localized resource strings, so the sheet's header row follows
                // the current UI language.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Number, typeof(int));
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.DateBirth, typeof(DateTime));
                dt.Columns.Add(Resx.AdmissionDate, typeof(DateTime));
                dt.Columns.Add(Resx.Gender, typeof(string));
                dt.Columns.Add(Resx.MaritalStatus, typeof(string));
                dt.Columns.Add(Resx.Department, typeof(string));
                dt.Columns.Add(Resx.IdentityCard, typeof(string));
                dt.Columns.Add(Resx.IdentityTicketDate, typeof(DateTime));
                dt.Columns.Add(Resx.FiscalNumber, typeof(string));
                dt.Columns.Add(Resx.SocialSecurity, typeof(string));
                dt.Columns.Add(Resx.Passport, typeof(string));
                dt.Columns.Add(Resx.ErpCode, typeof(string));
                dt.Columns.Add(Resx.NIB, typeof(string));
                dt.Columns.Add(Resx.Address, typeof(string));
                dt.Columns.Add(Resx.PostalCode, typeof(string));
                dt.Columns.Add(Resx.City, typeof(string));
                dt.Columns.Add(Resx.Nationality, typeof(string));
                dt.Columns.Add(Resx.Phone, typeof(string));
                dt.Columns.Add(Resx.MobilePhone, typeof(string));
                dt.Columns.Add(Resx.Email, typeof(string));
                dt.Columns.Add(Resx.CompanyPhone, typeof(string));
                dt.Columns.Add(Resx.CompanyMobilePhone, typeof(string));
                dt.Columns.Add(Resx.CompanyEmail, typeof(string));
                dt.Columns.Add(Resx.Enable, typeof(int));
                dt.Columns.Add(Resx.DeviceName, typeof(string));
                dt.Columns.Add(Resx.publicFunctionJoinDate, typeof(DateTime));
                dt.Columns.Add(Resx.ProfessionalSituation, typeof(string));
                dt.Columns.Add(Resx.NumberProfessionalSituation, typeof(string));
                dt.Columns.Add(Resx.Card, typeof(string));
                dt.Columns.Add(Resx.CityOfWork, typeof(string));
                dt.Columns.Add("QRCode", typeof(string));
                dt.Columns.Add("Login", typeof(string));
                dt.Columns.Add("Password", typeof(string));

                for (int i = 0; i < dtFilterEmployees.Rows.Count; i++)
                {
                    // Rows.Add fills the first two columns by position, with the number string
                    // converted to the int column, and the returned row then gets its city by
                    // column name.
                    dt.Rows.Add(dtFilterEmployees.Rows[i]["number"].ToString(),
                            dtFilterEmployees.Rows[i]["name"].ToString()
                            )[Resx.City] = dtFilterEmployees.Rows[i]["city"].ToString();
                }

                // The localized Employees label also names the worksheet.
                wb.Worksheets.Add(dt, Resx.Employees);

                wb.SaveAs(filePath);

                FileInfo file = new FileInfo(filePath);

                if (file.Exists)
                {
                    // The download link is built from the portal base URL, so it points at the
                    // same Downloads/Excel folder the file was saved to.
                    string url = this.DataLayer.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
