/*
 * Serves a form that either adds a new department or edits an existing one, with the parent
 * department picked from a tree list inside a dropdown. Page_Load checks the session, binds the
 * tree, reads idDepartment from the query string and, on the first load only, writes a view audit
 * and fills the form through BindDetails when editing. dtDepartment keeps the loaded row in
 * session so that ButtonAdd_Click can compare old and new values on the later postback.
 * ButtonAdd_Click uses the focused tree node as the parent and then calls AddDepartment or
 * ChangeDepartment, depending on whether idDepartment is still "-1". Each branch writes one audit
 * entry that holds the same text in PT, EN, FR and ES.
 */
using AccessUtils;
using DevExpress.Web;
using System;
using System.Data;

public partial class Configurations_AddDepartment : BasePage
{
    private DataTable sessionDataTableProfiles
    {
        get { return (DataTable)Session["sessionDataTableProfiles"]; }
        set { Session.Add("sessionDataTableProfiles", value); }
    }
    /// <summary>
    /// "-1" means add mode. A new page instance is created for every request, so Page_Load reads
    /// the query string again on each request, postbacks included, before any button handler uses
    /// this value.
    /// </summary>
    public string idDepartment = "-1";
    /// <summary>
    /// Holds the department row read by BindDetails. It lives in session because it is filled only
    /// on the first GET, and the change branch of ButtonAdd_Click still needs it on a later
    /// postback to find which fields differ.
    /// </summary>
    private DataTable dtDepartment
    {
        get { return (DataTable)Session["dtDepartment"]; }
        set { Session.Add("dtDepartment", value); }
    }
    /// <summary>
    /// Not declared in markup, because the tree sits inside ddNodes' template. Page_Load fills it
    /// through FindControl.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A new session or a null AcTrack sends the user to the login page with the current
            // path. The return stops the rest of the load from touching AcTrack.
            if (Session.IsNewSession || null == AcTrack)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // The field is null on every new page instance, so in practice the lookup runs on each
            // request.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // The tree is bound on every request, postbacks included, so that its FocusedNode can
            // be read when ButtonAdd_Click runs.
            TreeDeps.DataSource = DtDepartmentsTree;
            TreeDeps.DataBind();
            // Any error while reading the query string is logged and falls back to add mode ("-1")
            // instead of failing the page.
            try
            {
                if (Request.QueryString["idDepartment"] != null)
                {
                    idDepartment = Request.QueryString["idDepartment"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idDepartment to add data to form: ", ex);
                idDepartment = "-1";
            }
            // Runs on every request, so labels and buttons are set in the selected language even
            // after a postback.
            loadLanguageResources();
            // The work below happens once per visit: expanding the tree, the view audit, SaveLog
            // and filling the form. Repeating it on postbacks would add extra audit rows and would
            // overwrite what the user typed.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The ViewPage template is formatted with the localized Departments word for each
                // of the four language codes. The four results are joined with single spaces into
                // one audit text.
                string portugueseData = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Departments", "PT"));
                string englishData = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Departments", "EN"));
                string frenchData = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Departments", "FR"));
                string spanishData = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Departments", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", portugueseData + ' ' + englishData + ' ' + frenchData + ' ' + spanishData, AcTrack.Users.IdUser, "Portal");

                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                // Only edit mode loads the existing values. In add mode the form starts empty.
                if (idDepartment != "-1") BindDetails(idDepartment);
            }
        }
        catch
        {
            Page.Response.Redirect("../SessionEnd.aspx");
        }
    }
    /// <summary>
    /// Loads the department, fills the text boxes, focuses its parent in the tree and shows the
    /// parent's name in the dropdown. It also writes an audit entry for opening that department.
    /// </summary>
    private void BindDetails(string idDepartment)
    {
        // Stored in session, not a local, so that ButtonAdd_Click can later compare against these
        // original values.
        dtDepartment = AcTrack.Departments.GetDepartmentsDetails(idDepartment);

        // A null or empty result leaves the form blank and dtDepartment set to that result. No
        // audit is written in that case.
        if (dtDepartment != null && dtDepartment.Rows.Count > 0)
        {
            string portugueseData = string.Format(AcTrack.Rm_GetString("Department", "PT") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            string englishData = string.Format(AcTrack.Rm_GetString("Department", "EN") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            string frenchData = string.Format(AcTrack.Rm_GetString("Department", "FR") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            string spanishData = string.Format(AcTrack.Rm_GetString("Department", "ES") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", portugueseData + ' ' + englishData + ' ' + frenchData + ' ' + spanishData, AcTrack.Users.IdUser, "Portal");

            // Default dropdown text, kept when the parent is the fixed key or when the parent
            // lookup returns no rows.
            string name = AccessLogic.Resources.Localization.Resx.AllM;

            ASPxTextBoxName.Text = dtDepartment.Rows[0]["name"].ToString();
            ASPxTextBoxDescription.Text = dtDepartment.Rows[0]["description"].ToString();
            ASPxTextBoxCode.Text = dtDepartment.Rows[0]["code"].ToString();
            ASPxTextBoxCss.Text = dtDepartment.Rows[0]["css"].ToString();

            string idNode = dtDepartment.Rows[0]["idFather"].ToString();
            // idFather equal to this fixed key gets no name lookup. ButtonAdd_Click uses the same
            // key as the parent when no tree node is focused.
            if (idNode != "623e6c22-5f51-469d-851e-818b95d5bf33")
            {
                DataTable dtProfile = AcTrack.Departments.GetDepartmentsDetails(idNode);
                if (dtProfile != null && dtProfile.Rows.Count > 0) name = dtProfile.Rows[0]["name"].ToString();
            }
            // Focusing the current parent means that saving without clicking the tree keeps the
            // same parent, because ButtonAdd_Click reads TreeDeps.FocusedNode.
            SetFocusedNode(TreeDeps, idNode);
            ddNodes.Text = name;
        }
    }
    /// <summary>
    /// setLanguageFromSelect runs first so that the Resx values read below come out in the chosen
    /// language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = AccessLogic.Resources.Localization.Resx.Departments;
        // The leading asterisk marks Name as required, which matches the empty-name check in
        // ButtonAdd_Click.
        ASPxLabelName.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";
        ASPxLabelDescription.Text = AccessLogic.Resources.Localization.Resx.Description + ":";
        ASPxLabelCode.Text = AccessLogic.Resources.Localization.Resx.Code + ":";
        ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        ASPxLabelDepartment.Text = AccessLogic.Resources.Localization.Resx.Department + ":";
        ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Return;
    }
    /// <summary>
    /// Handles both add and edit. The mode comes from idDepartment, which Page_Load has already
    /// filled from the query string for this postback.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only the name is checked, and only for being exactly empty. A name made only of spaces
        // passes.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }
        string idNode = "623e6c22-5f51-469d-851e-818b95d5bf33";

        // With no focused node, the fixed key set above is used as the parent.
        if (TreeDeps.FocusedNode != null) idNode = TreeDeps.FocusedNode.Key;

        if (idDepartment == "-1")
        {
            // AddDepartment signals failure with "-1". It receives the parent, name and
            // description plus an empty string as the fourth argument.
            if (AcTrack.Departments.AddDepartment(idNode, ASPxTextBoxName.Text, ASPxTextBoxDescription.Text, string.Empty) != "-1")
            {
                // The audit text is the localized NewDepartment word followed by name,
                // description, code, css and the dropdown text, separated by " ; ". It is built
                // four times, once per language code.
                string portugueseData = AcTrack.Rm_GetString("NewDepartment", "PT") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text;
                string englishData = AcTrack.Rm_GetString("NewDepartment", "EN") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text;
                string frenchData = AcTrack.Rm_GetString("NewDepartment", "FR") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text;
                string spanishData = AcTrack.Rm_GetString("NewDepartment", "ES") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text;
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", portugueseData + ' ' + englishData + ' ' + frenchData + ' ' + spanishData, AcTrack.Users.IdUser, "Portal");

                ShowAlertBox(AccessLogic.Resources.Localization.Resx.DepartmentSuccessfullyAdded, "Success", "");
                // Clearing the boxes leaves the form ready for another new department. The tree
                // selection is left as it is.
                ASPxTextBoxName.Text = "";
                ASPxTextBoxDescription.Text = "";
                ASPxTextBoxCode.Text = "";
                ASPxTextBoxCss.Text = "";
                // Refreshes the user's department list after the insert. Then LoadDepartments
                // runs.
                AcTrack.Departments.DtUserDeparments = AcTrack.Departments.GetAllDepartments(AcTrack.Users.IdUser);
                LoadDepartments();
            }
            else
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAddingDepartment, "Error", "");
            }
        }
        else
        {
            // ChangeDepartment signals success with 0. Any other value shows the error alert.
            if (AcTrack.Departments.ChangeDepartment(idDepartment, idNode, ASPxTextBoxName.Text, ASPxTextBoxDescription.Text) == 0)
            {
                string officialData;
                // The same diff is built four times, once per language code (PT, EN, FR, ES). Only
                // the resource strings differ between the blocks.
                string languageData = "PT";
                string changedFields = "";
                // Each differing field adds one ChangedField entry, formatted with the field
                // label, old value and new value. For example, renaming "Sales" to "Retail" with
                // nothing else changed gives a text with a single Name entry.
                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changedFields += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Name", languageData), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBoxDescription.Text)
                {
                    changedFields += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Description", languageData), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBoxDescription.Text);
                }
                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    changedFields += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Code", languageData), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    // The CSS label is a literal, not a resource lookup, so it reads the same in
                    // every language.
                    changedFields += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }
                // A parent change compares the stored idFather with the focused node key. The old
                // parent's name is looked up, while the new one is taken from ddNodes.Text, which
                // TreeDeps_NodeClick or BindDetails set.
                if (dtDepartment.Rows[0]["idFather"].ToString() != idNode)
                {
                    string nameParentPt = "";
                    // An old parent equal to the fixed key, or a lookup with no rows, leaves the
                    // old parent name empty in the audit text.
                    if (dtDepartment.Rows[0]["idFather"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33")
                    {
                        DataTable dtNode = AcTrack.Departments.GetDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dtNode != null && dtNode.Rows.Count > 0)
                        {
                            nameParentPt = dtNode.Rows[0]["name"].ToString();
                        }
                    }
                    changedFields += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Department", languageData), nameParentPt, ddNodes.Text);
                }
                // If nothing differs, this is just the ChangeDepartment word followed by a space.
                officialData = AcTrack.Rm_GetString("ChangeDepartment", languageData) + " " + changedFields;

                string changedFieldsEn = "";
                string officialDataEn;
                // languageData is reused, so each following block reads its resources in the new
                // language.
                languageData = "EN";
                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changedFieldsEn += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Name", languageData), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBoxDescription.Text)
                {
                    changedFieldsEn += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Description", languageData), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBoxDescription.Text);
                }
                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    changedFieldsEn += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Code", languageData), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    changedFieldsEn += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }
                if (dtDepartment.Rows[0]["idFather"].ToString() != idNode)
                {
                    string nameParentEn = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33")
                    {
                        DataTable dtNode = AcTrack.Departments.GetDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dtNode != null && dtNode.Rows.Count > 0)
                        {
                            nameParentEn = dtNode.Rows[0]["name"].ToString();
                        }
                    }
                    changedFieldsEn += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Department", languageData), nameParentEn, ddNodes.Text);
                }
                officialDataEn = AcTrack.Rm_GetString("ChangeDepartment", languageData) + " " + changedFieldsEn;

                string changedFieldsFr = "";
                string officialDataFr;
                languageData = "FR";
                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changedFieldsFr += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Name", languageData), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBoxDescription.Text)
                {
                    changedFieldsFr += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Description", languageData), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBoxDescription.Text);
                }
                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    changedFieldsFr += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Code", languageData), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    changedFieldsFr += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }
                if (dtDepartment.Rows[0]["idFather"].ToString() != idNode)
                {
                    string nameParentFr = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33")
                    {
                        DataTable dtNode = AcTrack.Departments.GetDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dtNode != null && dtNode.Rows.Count > 0)
                        {
                            nameParentFr = dtNode.Rows[0]["name"].ToString();
                        }
                    }
                    changedFieldsFr += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Department", languageData), nameParentFr, ddNodes.Text);
                }
                officialDataFr = AcTrack.Rm_GetString("ChangeDepartment", languageData) + " " + changedFieldsFr;

                string changedFieldsEs = "";
                string officialDataEs;
                languageData = "ES";
                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changedFieldsEs += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Name", languageData), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBoxDescription.Text)
                {
                    changedFieldsEs += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Description", languageData), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBoxDescription.Text);
                }
                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    changedFieldsEs += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Code", languageData), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    changedFieldsEs += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }
                if (dtDepartment.Rows[0]["idFather"].ToString() != idNode)
                {
                    string nameParentEs = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33")
                    {
                        DataTable dtNode = AcTrack.Departments.GetDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dtNode != null && dtNode.Rows.Count > 0)
                        {
                            nameParentEs = dtNode.Rows[0]["name"].ToString();
                        }
                    }
                    changedFieldsEs += string.Format(AcTrack.Rm_GetString("ChangedField", languageData), AcTrack.Rm_GetString("Department", languageData), nameParentEs, ddNodes.Text);
                }
                officialDataEs = AcTrack.Rm_GetString("ChangeDepartment", languageData) + " " + changedFieldsEs;

                // All four language texts are joined with single spaces into one audit entry.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", officialData + ' ' + officialDataEn + ' ' + officialDataFr + ' ' + officialDataEs, AcTrack.Users.IdUser, "Portal");

                // On success, "EditDepartment.aspx" is passed as the third argument, while the
                // other alerts pass an empty string.
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyModifiedDepartment, "Success", "EditDepartment.aspx");
                // As in the add branch, the user's departments are fetched again before
                // LoadDepartments runs.
                AcTrack.Departments.DtUserDeparments = AcTrack.Departments.GetAllDepartments(AcTrack.Users.IdUser);
                LoadDepartments();
            }
            else
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingDepartment, "Error", "");
            }
        }
    }
    /// <summary>
    /// Leaves without saving and goes back to the department list page.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/EditDepartment.aspx");
    }
    /// <summary>
    /// Copies the clicked node's text into the dropdown. That text is what the add and change
    /// audits record as the parent name.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }
}
