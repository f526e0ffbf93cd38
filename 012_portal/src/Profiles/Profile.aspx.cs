/*
 * Creates or edits one role: its name, its description, its "see your data only" flag and the set
 * of functions linked to it. The role and function tables, the selected role row, the role's
 * current functions and the role id are kept in Session under fixed keys, so they survive
 * postbacks. Page_Load reads the role id from the query string on every request. The first load
 * fills the tables, builds a flat checkbox tree of functions and, for an existing role,
 * BindProfile fills the form and ticks its functions. Saving inserts or updates the role.
 * SaveRoleFunctions then writes a four-language audit text and links every selected tree node to
 * the role.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using System.Collections.Generic;

public partial class Profile : BasePage
{
    /// <summary>
    /// Function ids selected in the tree. SaveRoleFunctions fills this list and then passes each id
    /// to AddFunctionsRoles.
    /// </summary>
    private List<string> _arraySettingsProfile;

    /// <summary>
    /// Stored in Session under a fixed key, so the value outlives the request. Any page in the same
    /// session that uses the key "dtRoles" shares it.
    /// </summary>
    private DataTable dtRoles
    {
        set { Session.Add("dtRoles", value); }
        get { return (DataTable)Session["dtRoles"]; }
    }
    private DataTable dtFunctions
    {
        set { Session.Add("dtFunctions", value); }
        get { return (DataTable)Session["dtFunctions"]; }
    }
    /// <summary>
    /// The rows of dtRoles matching the edited id, set by BindProfile. SaveRoleFunctions compares
    /// drRole[0] with the form to describe the changes.
    /// </summary>
    private DataRow[] drRole
    {
        set { Session.Add("drRole", value); }
        get { return (DataRow[])Session["drRole"]; }
    }
    /// <summary>
    /// The role's functions as they stood when the form was bound. Used later to tell which tree
    /// nodes were ticked or unticked.
    /// </summary>
    private DataTable _functionsDataTable
    {
        set { Session.Add("_functionsDataTable", value); }
        get { return (DataTable)Session["_functionsDataTable"]; }
    }
    /// <summary>
    /// "-1" means a new role; any other value is the id of the role being edited.
    /// </summary>
    private string idRoles
    {
        set { Session.Add("idRoles", value); }
        get { return (string)Session["idRoles"]; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Set again on every request, postbacks included. A save therefore targets the id in the
        // current URL, or "-1" when there is none.
        try
        {
            idRoles = "-1";
            if (Request.QueryString["idRoles"] != null)
            {
                idRoles = Request.QueryString["idRoles"].ToString();
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idRoles to add data to form: ", ex);
            idRoles = "-1";
        }

        // Runs on every request, so labels follow the selected language on postbacks as well.
        loadResx();

        if (!IsCallback && !IsPostBack)
        {
            // The tables are refreshed only on the first load. Postbacks reuse the copies held in
            // Session.
            dtRoles = AcTrack.Roles.GetAllRoles();
            dtFunctions = AcTrack.Functions.GetAllFunctions();

            var PT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Profile", "PT"));
            var EN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Profile", "EN"));
            var FR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Profile", "FR"));
            var ES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Profile", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");

            // Removes the same fixed role as the list page. Opening that id finds no row in
            // BindProfile, so the text fields stay empty, but its functions are still ticked.
            var rows = dtRoles.Select("idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d'");
            if (rows.Any())
            {
                dtRoles.Rows.Remove(rows[0]);
            }
            ASPxLabel9.Text = "Profile";
            loadTreeProfile();
            if (idRoles != "-1")
            {
                BindProfile(idRoles);
            }
        }
    }

    private void loadResx()
    {
        setLanguageFromSelect();
        Label28.Text = AccessLogic.Resources.Localization.Resx.Profile;
        ASPxLabelname.Text = AccessLogic.Resources.Localization.Resx.Name + ":";
        ASPxLabelDescription.Text = AccessLogic.Resources.Localization.Resx.Description + ":";
        ASPxLabel9.Text = AccessLogic.Resources.Localization.Resx.Profile + ":";
        ButtonAdd.Text = AccessLogic.Resources.Localization.Resx.Save;
        ASPxButtonBack.Text = AccessLogic.Resources.Localization.Resx.Return;
        ASPxCheckBoxOnlyIsData.Text = AccessLogic.Resources.Localization.Resx.SeeYourDataOnly;
    }
    private void loadTreeProfile()
    {
        // Every function becomes a top-level node with no children. Name holds idFunctions and
        // Text holds the display name.
        ASPxTreeView1.Nodes.Clear();

        if (dtFunctions.Rows.Count > 0 && dtFunctions != null)
        {
            for (int i = 0; i < dtFunctions.Rows.Count; i++)
            {
                // A resource string keyed by the function id replaces the stored name. A null or
                // empty result keeps the stored name. The change is written into the Session table
                // itself.
                var Value = AccessLogic.Resources.Localization.Resx.ResourceManager.GetString(dtFunctions.Rows[i]["idFunctions"].ToString());
                if (Value != "" && Value != null)
                {
                    dtFunctions.Rows[i]["name"] = Value;
                }

            }
            // The table is replaced by one ordered on the name column, so the tree order follows
            // the translated names.
            dtFunctions = AccessUtils.AccessUtils.OrderDataTable(dtFunctions, "name");

            for (int i = 0; i < dtFunctions.Rows.Count; i++)
            {
                var tn = new TreeViewNode(dtFunctions.Rows[i]["name"].ToString(), dtFunctions.Rows[i]["idFunctions"].ToString());
                ASPxTreeView1.Nodes.Add(tn);
            }
        }
    }
    /// <summary>
    /// Adds a child under pNode for each row of dtDeps whose name contains parent. Quotes are
    /// doubled so that a parent with an apostrophe still forms a valid filter. A null parent
    /// becomes "", so every row with a non-null name matches. For example, parent "Rep" over
    /// "Reports" and "Users" adds one node.
    /// </summary>
    public void PopulateTree(string parent, TreeViewNode pNode, DataTable dtDeps)
    {
        var dtChild = dtDeps.Select("name like '%" + (parent ?? "").Replace("'", "''") + "%'");
        foreach (var res in dtChild)
        {
            var caption = res["name"].ToString();
            var Value = res["idFunctions"].ToString();
            var ft = new TreeViewNode(caption, Value);
            pNode.Nodes.Add(ft);
        }
    }

    protected void ASPxComboboxRoles_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilding the tree clears it, so any ticks made before this point are lost.
        loadTreeProfile();
    }

    protected void BindProfile(string idRoles)
    {
        this.idRoles = idRoles;
        // The id is quote-escaped inside the filter expression. A missing id gives an empty array,
        // and in that case the form fields are not touched.
        drRole = dtRoles.Select(string.Format("idRoles = '{0}'", (idRoles ?? "").Replace("'", "''")));
        if (drRole != null && drRole.Length > 0)
        {
            if (!string.IsNullOrEmpty(drRole[0]["name"].ToString()))
            {
                TextBoxName.Text = drRole[0]["name"].ToString();
            }

            if (!string.IsNullOrEmpty(drRole[0]["description"].ToString()))
            {
                TextBoxDescription.Text = drRole[0]["description"].ToString();
            }

            if (!string.IsNullOrEmpty(drRole[0]["onlyIsData"].ToString()))
            {
                ASPxCheckBoxOnlyIsData.Checked = Convert.ToBoolean(drRole[0]["onlyIsData"]);
            }

            // The final flag value overrides the one set just above. An empty column gives -1;
            // then only the role with this fixed id defaults to checked. Otherwise the stored
            // value is used: 0 converts to false and 1 to true.
            bool value = false;

            int onlyIsData = -1;

            if (drRole[0]["onlyIsData"].ToString() != "")
                onlyIsData = Convert.ToInt32(drRole[0]["onlyIsData"]);
            if (onlyIsData == -1)
            {
                if (idRoles == "b6c925d1-3dba-4679-9679-a6ab90d85930")
                {
                    value = true;
                }

            }
            else
                value = Convert.ToBoolean(drRole[0]["onlyIsData"]);


            ASPxCheckBoxOnlyIsData.Checked = value;

        }

        // Loaded even when no role row was found. Each id is matched against the tree node names.
        _functionsDataTable = AcTrack.Roles.GetRoleFunctions(idRoles);
        for (int i = 0; i < _functionsDataTable.Rows.Count; i++)
        {
            foreach (TreeViewNode node in ASPxTreeView1.Nodes)
            {
                // Only nodes without children are ticked. loadTreeProfile adds no children, so
                // every matching node qualifies.
                if (node.Name.Equals(_functionsDataTable.Rows[i]["idFunctions"].ToString()) && node.Nodes.Count == 0)
                {
                    node.Checked = true;
                }
            }
        }

    }

    protected void ButtonSaveProfile_Click(object sender, EventArgs e)
    {
        try
        {
            Boolean closedWindow = false;
            string camposEmFalta = "";

            TextBoxName.CssClass = "";
            // The name is the only required field. When it is empty, the box is outlined, a
            // warning lists the missing field and nothing is saved.
            if (TextBoxName.Text == "")
            {
                camposEmFalta += "</br> - " + AccessLogic.Resources.Localization.Resx.Name;
                TextBoxName.CssClass = "fieldBorderStyle";
                closedWindow = true;
            }

            if (closedWindow)
            {
                var clientScript = "AlertWarning(\"<div class='alertFields' >" + AccessLogic.Resources.Localization.Resx.RequiredFields + ":" + camposEmFalta + "</div>\");";
                ScriptManager.RegisterStartupScript(this, GetType(), "AlertWarning", clientScript, true);
                return;
            }

            if (idRoles == "-1")
            {
                // AddRoles returns the new id, or "-1" on failure. The new id goes into Session,
                // so SaveRoleFunctions links the functions to it.
                idRoles = AcTrack.Roles.AddRoles(TextBoxName.Text, TextBoxDescription.Text, true, true, ASPxCheckBoxOnlyIsData.Checked);

                if (idRoles != "-1")
                {
                    SaveRoleFunctions(true);

                    ScriptManager.RegisterStartupScript(this, GetType(), "AlertSuccess", "AlertSuccess(\"<div>" + AccessLogic.Resources.Localization.Resx.PermissionsAddedWithSuccess + "</div>\"); " +
                                                                            "window.setTimeout(function () { window.location='ListProfile.aspx'; }, 1000); ", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "AlertError", "AlertError(\"<div>" + AccessLogic.Resources.Localization.Resx.ErrorAddingNewPermissions + "</div>\");", true);
                    AccessUtils.AccessUtils.Log.Error("Result not espected in inserting role: " + idRoles);
                }
            }
            else
            {
                // A result of -1 is treated as failure. In that case the links and the audit are
                // left untouched.
                var resultado = AcTrack.Roles.ChangeRoles(idRoles, TextBoxName.Text, TextBoxDescription.Text, true, true, ASPxCheckBoxOnlyIsData.Checked);
               if (resultado == -1) {
                    ScriptManager.RegisterStartupScript(this, GetType(), "AlertError", "AlertError(\"<div>" + AccessLogic.Resources.Localization.Resx.FailedToUpdatePermissions + "</div>\");", true);
                }
                else
                {
                    // The old links are deleted first and the ticked nodes are then added back, so
                    // the role ends with exactly the current selection. The audit comparison uses
                    // _functionsDataTable as it was loaded at bind time.
                    AcTrack.Roles.DeleteFunctionsRolesByRole(idRoles);
                    SaveRoleFunctions(false);
                    // The fields are cleared before the script returns to ListProfile.aspx after
                    // one second.
                    TextBoxDescription.Text = null;
                    TextBoxName.Text = null;
                    ScriptManager.RegisterStartupScript(this, GetType(), "AlertSuccess", "AlertSuccess(\"<div>" + AccessLogic.Resources.Localization.Resx.PermissionSuccessfullyUpdated + "</div>\"); " +
                                                                            "window.setTimeout(function () { window.location='ListProfile.aspx'; }, 1000); ", true);
                }
            }
        }
        catch (Exception ex)
        {
            // The exception is only logged, so the user sees no alert.
            AccessUtils.AccessUtils.Log.Error("Erro in updating role: " + ex);
        }
    }

    /// <summary>
    /// insert=true writes a "new profile" audit that lists the ticked functions. insert=false
    /// writes a "change profile" audit of only the differences. Both then link the selected node
    /// ids to idRoles.
    /// </summary>
    private void SaveRoleFunctions(bool insert)
    {
        try
        {
            _arraySettingsProfile = new List<string>();
            if (insert)
            {

                string myStringInsert = "";
                string myStringInsertEN = "";
                string myStringInsertFR = "";
                string myStringInsertES = "";

                // For a new role, the text starts with the flag caption only when the flag is
                // checked.
                if (ASPxCheckBoxOnlyIsData.Checked)
                {
                    myStringInsert += AcTrack.Rm_GetString("SeeYourDataOnly", "PT") + " ; ";
                    myStringInsertEN += AcTrack.Rm_GetString("SeeYourDataOnly", "EN") + " ; ";
                    myStringInsertFR += AcTrack.Rm_GetString("SeeYourDataOnly", "FR") + " ; ";
                    myStringInsertES += AcTrack.Rm_GetString("SeeYourDataOnly", "ES") + " ; ";
                }

                foreach (TreeViewNode node in ASPxTreeView1.Nodes)
                {
                    // Indeterminate nodes count as selected for linking. Only fully checked nodes
                    // are named in the audit text.
                    if (node.CheckState == CheckState.Indeterminate || node.CheckState == CheckState.Checked)
                    {
                        _arraySettingsProfile.Add(node.Name);
                    }
                    if (node.Checked)
                    {
                        myStringInsert += node.Text + " ; ";
                        myStringInsertEN += node.Text + " ; ";
                        myStringInsertFR += node.Text + " ; ";
                        myStringInsertES += node.Text + " ; ";
                    }
                }
                // The result looks like "<NewProfile> name ; description ; items ; ". For example,
                // name "Ops", description "Team" and ticked "Reports" give "<NewProfile> Ops ;
                // Team ; Reports ; ".
                var PT = AcTrack.Rm_GetString("NewProfile", "PT") + " " + TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + myStringInsert;
                var EN = AcTrack.Rm_GetString("NewProfile", "EN") + " " + TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + myStringInsertEN;
                var FR = AcTrack.Rm_GetString("NewProfile", "FR") + " " + TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + myStringInsertFR;
                var ES = AcTrack.Rm_GetString("NewProfile", "ES") + " " + TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + myStringInsertES;

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");

            }
            else
            {

                string myStringChange = "";
                string myStringChangeEN = "";
                string myStringChangeFR = "";
                string myStringChangeES = "";


                foreach (TreeViewNode node in ASPxTreeView1.Nodes)
                {
                    if (node.CheckState == CheckState.Indeterminate || node.CheckState == CheckState.Checked)
                    {
                        _arraySettingsProfile.Add(node.Name);
                        if (_functionsDataTable != null)
                        {
                            // No row means the function was not linked before, so it is logged as
                            // changed from False to True.
                            DataRow[] aux = _functionsDataTable.Select("idFunctions = '" + node.Name + "'");

                            if (aux.Length == 0)
                            {
                                myStringChange += string.Format(AcTrack.Rm_GetString("ChangedField", "PT"), node.Text, "False", "True");
                                myStringChangeEN += string.Format(AcTrack.Rm_GetString("ChangedField", "EN"), node.Text, "False", "True");
                                myStringChangeFR += string.Format(AcTrack.Rm_GetString("ChangedField", "FR"), node.Text, "False", "True");
                                myStringChangeES += string.Format(AcTrack.Rm_GetString("ChangedField", "ES"), node.Text, "False", "True");
                            }
                        }

                    }
                    else
                    {
                        if (_functionsDataTable != null)
                        {
                            // A row means the function was linked but is now unticked, so it is
                            // logged as changed from True to False.
                            DataRow[] aux = _functionsDataTable.Select("idFunctions = '" + node.Name + "'");

                            if (aux.Length != 0)
                            {
                                myStringChange += string.Format(AcTrack.Rm_GetString("ChangedField", "PT"), node.Text, "True", "False");
                                myStringChangeEN += string.Format(AcTrack.Rm_GetString("ChangedField", "EN"), node.Text, "True", "False");
                                myStringChangeFR += string.Format(AcTrack.Rm_GetString("ChangedField", "FR"), node.Text, "True", "False");
                                myStringChangeES += string.Format(AcTrack.Rm_GetString("ChangedField", "ES"), node.Text, "True", "False");
                            }

                        }

                    }

                }

                // The name, description and flag are compared with drRole[0]. This needs
                // BindProfile to have found a row; otherwise the index throws and the catch only
                // logs the error.
                if (drRole[0]["name"].ToString() != TextBoxName.Text)
                {
                    myStringChange += string.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Name", "PT"), drRole[0]["name"].ToString(), TextBoxName.Text);
                    myStringChangeEN += string.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Name", "EN"), drRole[0]["name"].ToString(), TextBoxName.Text);
                    myStringChangeFR += string.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Name", "FR"), drRole[0]["name"].ToString(), TextBoxName.Text);
                    myStringChangeES += string.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Name", "ES"), drRole[0]["name"].ToString(), TextBoxName.Text);
                }

                if (drRole[0]["description"].ToString() != TextBoxDescription.Text)
                {
                    myStringChange += string.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Description", "PT"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
                    myStringChangeEN += string.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Description", "EN"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
                    myStringChangeFR += string.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Description", "FR"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
                    myStringChangeES += string.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Description", "ES"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
                }

                // The old flag is written as the column's raw text and the new one as True or
                // False.
                if (Convert.ToBoolean(drRole[0]["onlyIsData"]) != ASPxCheckBoxOnlyIsData.Checked)
                {
                    myStringChange += string.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("SeeYourDataOnly", "PT"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
                    myStringChangeEN += string.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("SeeYourDataOnly", "EN"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
                    myStringChangeFR += string.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("SeeYourDataOnly", "FR"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
                    myStringChangeES += string.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("SeeYourDataOnly", "ES"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
                }

                var PT = AcTrack.Rm_GetString("ChangeProfile", "PT") + " " + myStringChange;
                var EN = AcTrack.Rm_GetString("ChangeProfile", "EN") + " " + myStringChangeEN;
                var FR = AcTrack.Rm_GetString("ChangeProfile", "FR") + " " + myStringChangeFR;
                var ES = AcTrack.Rm_GetString("ChangeProfile", "ES") + " " + myStringChangeES;

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
            }

        }

        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
        // Runs after the try/catch, so the links are added even when building the audit text threw
        // an exception.
        foreach (var node in _arraySettingsProfile)
        {
            AcTrack.Roles.AddFunctionsRoles(node.ToString(), idRoles);
        }


    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Leaves without saving. The Session values stay in place until the next first load
        // replaces them.
        Response.Redirect("~/Profiles/ListProfile.aspx");
    }
}
