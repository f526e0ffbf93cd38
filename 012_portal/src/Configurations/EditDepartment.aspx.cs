/*
 * Shows the signed-in user's departments as an editable tree and saves the edits. The edits live
 * in a DataTable kept in session between requests. On the first request, Page_Load writes an audit
 * entry and calls LoadInitData, which fills that table and binds the tree. Later postbacks and
 * callbacks rebind from the same table. The drag, update and delete handlers change only the
 * session table and stop the tree's own data operation. ButtonSave_Click sends every row to
 * ChangeDepartment and then reloads the data. Client script deletes a department through the
 * static DeleteDepartment page method, which builds a new page instance and calls
 * deleteDepartment.
 */
using System;
using System.Data;
using DevExpress.Web.ASPxTreeList;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic.Resources.Localization;

public class Configurations_EditDepartment : BasePage
{
    public string delete;
    public string yes;
    public string no;
    public string edit;
    public string deleteQ;
    public string deleteSuccess;
    public string deleteError;
    public string deleteError2;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDepartments;
    protected ASPxTreeList ASPxTreeList1;
    protected TreeListCommandColumnCustomButton btnDeleteDepartment;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Any exception thrown while loading sends the user to the session end page instead of
        // showing an error.
        try
        {
            // A new session or a missing AcTrack sends the user to login with the current path,
            // and the return skips the rest of the load.
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                // The same audit text is built once for each of four language codes, and the four
                // results are joined with spaces into a single audit entry.
                var logMessage1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Search", "PT") + " " + AcTrack.Rm_GetString("Departments", "PT"));
                var logMessage2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Search", "EN") + " " + AcTrack.Rm_GetString("Departments", "EN"));
                var logMessage3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Search", "FR") + " " + AcTrack.Rm_GetString("Departments", "FR"));
                var logMessage4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Search", "ES") + " " + AcTrack.Rm_GetString("Departments", "ES"));

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", (logMessage1 + " " + logMessage2 + " " + logMessage3 + " " + logMessage4), AcTrack.Users.IdUser, "Portal");
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }
            // Rebinding on every postback or callback keeps the tree showing the edits held in
            // session. If the session table is null, the tree is not bound.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableDepartmentEdit != null)
                {
                    ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
                    ASPxTreeList1.DataBind();
                    ASPxTreeList1.ExpandAll();
                }
            }
        }
        catch
        {
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }

    /// <summary>
    /// Backed by a fixed session key. The getter returns null until LoadInitData first sets a
    /// value, and later sets replace the stored table.
    /// </summary>
    private DataTable sessionDataTableDepartmentEdit
    {
        get { return (DataTable)Session["sessionDataTableDepartmentEdit"]; }
        set { Session.Add("sessionDataTableDepartmentEdit", value); }
    }

    private void LoadInitData()
    {
        // The table is copied so that removing a row below does not change the table cached on the
        // user object.
        DataTable syncTemp = AcTrack.Users.Departments.DtUserDeparments.Copy();
        // Only the first row that matches this fixed id is removed. The drag handler uses the same
        // id as the father for nodes dropped at the root.
        var rowsToRemove = syncTemp.Select("idDepartment = '623e6c22-5f51-469d-851e-818b95d5bf33'");
        if (rowsToRemove.Length > 0)
        {
            syncTemp.Rows.Remove(rowsToRemove[0]);
        }

        if (syncTemp != null)
        {
            sessionDataTableDepartmentEdit = syncTemp;
            // Making column 0 the primary key lets Rows.Find in the update and delete handlers
            // look up rows by key value.
            sessionDataTableDepartmentEdit.PrimaryKey = new DataColumn[] { sessionDataTableDepartmentEdit.Columns[0] };

            ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
            ASPxTreeList1.DataBind();
            ASPxTreeList1.ExpandAll();
        }
    }

    protected void ASPxTreeList1_ProcessDragNode(object sender, TreeListNodeDragEventArgs e)
    {
        // A target with no idDepartment value gives the moved node the fixed id that LoadInitData
        // removes from the table. Handled = true keeps the tree from applying its own move.
        if (e.NewParentNode["idDepartment"] != null)
        {
            e.Node["idFather"] = e.NewParentNode["idDepartment"];
        }
        else
        {
            e.Node["idFather"] = "623e6c22-5f51-469d-851e-818b95d5bf33";
        }
        e.Handled = true;
    }

    protected void ASPxTreeList_NodeUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Name and description are written to the session row by column position, 2 and 3. Setting
        // e.Cancel stops the tree's own update, and CancelEdit closes the editor.
        DataRow value = sessionDataTableDepartmentEdit.Rows.Find(e.Keys["idDepartment"]);
        value[2] = e.NewValues["name"];
        value[3] = e.NewValues["description"];
        e.Cancel = true;
        ASPxTreeList1.CancelEdit();
    }

    protected void ASPxTreeList_NodeDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // The row is removed only from the session table, and nothing is written to storage here.
        DataRow value = sessionDataTableDepartmentEdit.Rows.Find(e.Keys["idDepartment"]);
        sessionDataTableDepartmentEdit.Rows.Remove(value);
        e.Cancel = true;
    }

    protected void tlData_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
    {
        ASPxTreeList tl = sender as ASPxTreeList;

        // Only data rows get a nodeParent attribute. It holds the parent node's key, or an empty
        // string for a top-level node, so client script can read it.
        if (e.RowKind == TreeListRowKind.Data)
        {
            TreeListNode p = tl.FindNodeByKeyValue(e.NodeKey).ParentNode;

            e.Row.Attributes.Add("nodeParent", (p == null) ? string.Empty : p.Key);
        }
    }

    /// <summary>
    /// Walks the tree depth first and adds each node's row before the rows of its children. For
    /// example, A with child B and grandchild C gives rows A, B, C. A leaf goes through the else
    /// branch and adds only its own row.
    /// </summary>
    public static void reloadTree(TreeListNode pNode, DataTable dtDepartmentsNew)
    {
        if (pNode.HasChildren)
        {
            string idDepartment = pNode.GetValue("idDepartment").ToString();
            string departmentName = pNode.GetValue("name").ToString();
            string idFather = pNode.GetValue("idFather").ToString();
            string description = pNode.GetValue("description").ToString();

            dtDepartmentsNew.Rows.Add(new object[] { idDepartment, departmentName, idFather, description });

            foreach (TreeListNode node in pNode.ChildNodes)
            {
                reloadTree(node, dtDepartmentsNew);
            }
        }
        else
        {
            string idDepartment = pNode.GetValue("idDepartment").ToString();
            string departmentName = pNode.GetValue("name").ToString();
            string idFather = pNode.GetValue("idFather").ToString();
            string description = pNode.GetValue("description").ToString();

            dtDepartmentsNew.Rows.Add(new object[] { idDepartment, departmentName, idFather, description });
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/AddDepartment.aspx");
    }

    protected void ImageEditDepartment_Command(object sender, CommandEventArgs e)
    {
        string idDepartment = e.CommandArgument.ToString();
        // The department id goes in the query string, so the same page handles both editing and
        // adding (see ButtonNew_Click).
        Response.Redirect("~/Configurations/AddDepartment.aspx?idDepartment=" + idDepartment);
    }

    /// <summary>
    /// Can be called from client script with session access. A static method has no current page,
    /// so a new page instance does the work.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    [System.Web.Script.Services.ScriptMethod()]
    public static int DeleteDepartment(string idDepartment, string departmentName)
    {
        Configurations_EditDepartment curPage = new Configurations_EditDepartment();

        return curPage.deleteDepartment(idDepartment, departmentName);
    }

    public int deleteDepartment(string idDepartment, string departmentName)
    {
        // A new tree is bound to the session table so its nodes can be searched for the requested
        // id.
        ASPxTreeList1 = new ASPxTreeList();
        ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
        ASPxTreeList1.DataBind();
        ASPxTreeList1.ExpandAll();
        foreach (var node in ASPxTreeList1.Nodes)
        {
            string value = ((TreeListNode)node).GetValue("idDepartment").ToString();

            if (idDepartment == value)
            {
                string resultUsers = AcTrack.Departments.HasUsers(value);
                string resultEmployees = AcTrack.Departments.HasEmployees(value);

                // Returns -2 only when HasUsers and HasEmployees both return something other than
                // "0".
                if (resultUsers != "0" && resultEmployees != "0")
                {
                    return -2;
                }

                // Users and employees are unbound from the department before it is deleted.
                AcTrack.Departments.UnboundUsersDepart(value);
                AcTrack.Departments.UnboundEmployeesDepart(value);


                var logMessage1 = string.Format(AcTrack.Rm_GetString("Department", "PT") + " {0}", departmentName);
                var logMessage2 = string.Format(AcTrack.Rm_GetString("Department", "EN") + " {0}", departmentName);
                var logMessage3 = string.Format(AcTrack.Rm_GetString("Department", "FR") + " {0}", departmentName);
                var logMessage4 = string.Format(AcTrack.Rm_GetString("Department", "ES") + " {0}", departmentName);
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", (logMessage1 + " " + logMessage2 + " " + logMessage3 + " " + logMessage4), AcTrack.Users.IdUser, "Portal");

                var id = AcTrack.Departments.DelDepartment(value);

                // The cached department list is refreshed first, so that LoadInitData rebuilds the
                // session table from the data after the delete.
                AcTrack.Users.Departments.DtUserDeparments = AcTrack.Departments.GetAllDepartments(AcTrack.Users.IdUser);

                LoadInitData();

                // The result of DelDepartment is returned to the client. The method returns -1
                // when no node has the requested id.
                return id;

            }
        }

        return -1;
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        DataTable syncTemp = new DataTable();
        syncTemp.Columns.Add("idDepartment", typeof(string));
        syncTemp.Columns.Add("name", typeof(string));
        syncTemp.Columns.Add("idFather", typeof(string));
        syncTemp.Columns.Add("description", typeof(string));

        foreach (TreeListNode node in ASPxTreeList1.Nodes)
        {
            if (ASPxTreeList1.Nodes.Count > 0)
            {
                reloadTree(node, syncTemp);
            }
            else
            {
                string idDepartment = node.GetValue("idDepartment").ToString();
                string departmentName = node.GetValue("name").ToString();
                string idFather = node.GetValue("idFather").ToString();
                string description = node.GetValue("description").ToString();

                syncTemp.Rows.Add(new object[] { idDepartment, departmentName, idFather, description });
            }
        }

        // Counts the rows whose ChangeDepartment call did not return -1.
        int count = 0;

        if (sessionDataTableDepartmentEdit != null && sessionDataTableDepartmentEdit.Rows.Count > 0)
        {
            // Every row in the session table is sent, not only the rows that were edited.
            for (int i = 0; i < sessionDataTableDepartmentEdit.Rows.Count; i++)
            {              
                if (AcTrack.Departments.ChangeDepartment(sessionDataTableDepartmentEdit.Rows[i]["idDepartment"].ToString(), sessionDataTableDepartmentEdit.Rows[i]["idFather"].ToString(),
                    sessionDataTableDepartmentEdit.Rows[i]["name"].ToString(), sessionDataTableDepartmentEdit.Rows[i]["description"].ToString()) != -1)
                {
                    count++;
                }
            }
        }

        // An error alert appears only when no row was accepted. If at least one row succeeds, the
        // data is reloaded and the success alert is shown.
        if (count == 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>" + Resx.ErrorUpdateService + "</div>\");", true);
        }
        else
        {

            AcTrack.Users.Departments.DtUserDeparments = AcTrack.Departments.GetAllDepartments(AcTrack.Users.IdUser);

            LoadInitData();

            ASPxTreeList1.DataSource = this.sessionDataTableDepartmentEdit;
            ASPxTreeList1.DataBind();
            ASPxTreeList1.ExpandAll();

            // Unlike the error alert, which reads its text from Resx, the success message is fixed
            // text.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertSuccess", "AlertSuccess(\"<div>Departamentos atualizados com sucesso</div>\"); ", true);
        }
    }
}
