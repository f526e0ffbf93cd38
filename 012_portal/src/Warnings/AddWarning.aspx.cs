/*
 * Lets a portal user create a warning, or edit one whose id arrives in the idWarning query string,
 * and send it to employees picked in a department/employee tree. On the first load the page writes
 * an audit entry, fills the form when editing, and creates a random temporary folder whose path is
 * kept in Session. Uploaded files land in that folder until a successful save, when SaveFiles
 * stores them against the warning and deletes them. The save handler reads the stored warning row
 * that BindDetails put in Session to audit which fields changed. Existing documents can be deleted
 * or written to a Downloads folder and opened in a new browser window.
 */
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils = AccessUtils.AccessUtils;

public partial class Warnings_AddWarning : BasePage
{
    /// <summary>
    /// Found once inside the ddNodes dropdown and reused for the rest of the request.
    /// </summary>
    private ASPxTreeList TreeDeps;
    /// <summary>
    /// Taken again from the query string on every request, because this field does not survive a
    /// postback; "-1" means a new warning.
    /// </summary>
    private string idWarning;
    public string delete, yes, no;

    /// <summary>
    /// Kept in Session so the warning loaded by BindDetails on the first request is still there
    /// when the save handler compares old values with the form.
    /// </summary>
    private DataTable dtWarning
    {
        get { return (DataTable)(Session["dtWarning"]); }
        set { Session.Add("dtWarning", value); }
    }
    /// <summary>
    /// Temporary upload folder for this page's files; Session keeps it across the upload callbacks
    /// and the final save.
    /// </summary>
    private string warningPath
    {
        get { return (string)(Session["warningPath"]); }
        set { Session.Add("warningPath", value); }
    }

    /// <summary>
    /// Order matters: the session check comes first, then the tree is bound and idWarning read on
    /// every request, and only then does the first-load setup run.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || (AcTrack == null))
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        //--> Find TreeList on popup-control
        if (TreeDeps == null)
            TreeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");

        // Bound on every request, not only the first, so handlers later in the same request find
        // the tree populated when they read its selected nodes.
        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Runs the client-side UploadFile script as soon as the user picks a file.
        FileUpload1.Attributes["onchange"] = "UploadFile(this)";

        try
        {
            // A missing query value keeps the default "-1", which sends the save handler down the
            // create branch.
            idWarning = "-1";
            if (Request.QueryString["idWarning"] != null)
                idWarning = Request.QueryString["idWarning"].ToString();
        }
        catch (Exception ex)
        {
            Utils.Log.Error("Error getting idWarning to add data to form: ", ex);
            idWarning = "-1";
        }


        loadLanguageResources();
        // Callbacks and postbacks skip this block, so the audit, session reset and new temp folder
        // happen once per visit.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // Log user activity on UserAudit
            string msg_pt = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("AddWarning", "PT"));
            string msg_EN = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("AddWarning", "EN"));
            string msg_FR = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("AddWarning", "FR"));
            string msg_ES = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("AddWarning", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", msg_pt, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // Clears session entries so each visit starts without their earlier contents.
            Session["dt"] = null;
            Session["DtServList"] = null;
            Session["arrServId"] = null;

            InitData();

            // Only an edit visit fills the form from the database; a new warning keeps the
            // defaults set by InitData.
            if (idWarning != "-1" && idWarning != null)
            {
                BindDetails(idWarning);
            }

            // MapPath may return the root with or without a trailing backslash, so one is added
            // before joining folder names.
            String root = Server.MapPath("~");

            if (!root.EndsWith("\\"))
                root = root + "\\";

            // A fresh eight-character folder under temp for each visit, so two visits do not mix
            // their files.
            warningPath = root + "temp\\" + Utils.RandomString(8);
            try
            {
                System.IO.Directory.CreateDirectory(warningPath);
            }
            catch (Exception ex)
            {
                // If the folder cannot be created the page still loads; later uploads and
                // SaveFiles will fail on the missing path.
                Utils.Log.Error("", ex);
            }
        }
    }

    /// <summary>
    /// Fills the form for an existing warning and leaves its row in dtWarning for the change audit.
    /// It does nothing when the id matches no row.
    /// </summary>
    private void BindDetails(String id)
    {
        dtWarning = AcTrack.Param.AllAuxTab.GetWarningById(id);

        if (dtWarning != null && dtWarning.Rows.Count > 0)
        {
            String msgpt = String.Format(AcTrack.Rm_GetString("Warning", "PT") + " {0}", dtWarning.Rows[0]["title"].ToString());
            String msgEN = String.Format(AcTrack.Rm_GetString("Warning", "EN") + " {0}", dtWarning.Rows[0]["title"].ToString());
            String msgFR = String.Format(AcTrack.Rm_GetString("Warning", "FR") + " {0}", dtWarning.Rows[0]["title"].ToString());
            String msgES = String.Format(AcTrack.Rm_GetString("Warning", "ES") + " {0}", dtWarning.Rows[0]["title"].ToString());
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", msgpt + " " + msgEN + " " + msgFR + " " + msgES, AcTrack.Users.IdUser, "Portal");

            ASPxTextBoxTitle.Text = dtWarning.Rows[0]["title"].ToString();
            ASPxMemo1.Text = dtWarning.Rows[0]["description"].ToString();
            // Goes through the string form of the stored value, so it relies on that text parsing
            // as a date.
            ASPxDateEditDatePublish.Date = Convert.ToDateTime(dtWarning.Rows[0]["publishDate"].ToString());

            // Rebuilt below as a comma-separated list of recipient names, for example "A, B" for
            // two employees.
            ddNodes.Text = "";

            DataTable dtemployee = AcTrack.Param.AllAuxTab.GetEmployeesByWarning(id);

            if (dtemployee != null && dtemployee.Rows.Count > 0)
            {
                for (int i = 0; i < dtemployee.Rows.Count; i++)
                {
                    SetSelectedNode(TreeDeps, dtemployee.Rows[i]["idEmployees"].ToString());
                    // Only employees present in LoggedEmployeeEmployees add their name to the
                    // text; the others are still selected in the tree.
                    DataRow[] rows = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", dtemployee.Rows[i]["idEmployees"].ToString()));
                    if (rows.Length != 0)
                    {
                        ddNodes.Text += ((ddNodes.Text == "") ? rows[0]["name"].ToString() : ", " + rows[0]["name"].ToString());
                    }
                }
            }

            DataTable dtWarningDoc = AcTrack.Param.AllAuxTab.GetWarningsDocumentsByWarning(id);
            // Grid rows are keyed by the document id.
            ASPxGridView1.KeyFieldName = "idWarningsDocuments";
            ASPxGridView1.DataSource = dtWarningDoc;
            ASPxGridView1.DataBind();
        }
    }

    private void InitData()
    {
        ASPxDateEditDatePublish.Date = DateTime.Now.Date;
    }

    /// <summary>
    /// Checks run in order (title, body, selection), and only the first failing check shows a
    /// message.
    /// </summary>
    protected void ButtonAddNewWarning_Click(object sender, EventArgs e)
    {
        //Verificar se o campo título não está vazio
        if (ASPxTextBoxTitle.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseEnterATitleInTheNotice, "Info");
        }
        else if (ASPxMemo1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleasePutABodyInTheMessage, "Info");
        }
        else if (TreeDeps.GetSelectedNodes().Count == 0)
        {
            ShowAlertBox(Resx.ItIsNotPossibleToAddTheWarningBecauseNoServiceIsNotAssociatedWithTheCreatedWarning, "Warning");
        }
        else
        {
            // Only selected keys that also appear in LoggedEmployeeEmployees become recipients.
            // Any other selected node, for example one not in that table, is dropped, which can
            // leave this table empty.
            DataTable dtEmp = new DataTable();
            dtEmp.Columns.Add("idEmployees", typeof(String));
            foreach (TreeListNode aux in TreeDeps.GetSelectedNodes())
            {
                DataRow[] rows = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", aux.Key));
                if (rows.Length != 0)
                    dtEmp.Rows.Add(aux.Key);
            }

            // Any id other than "0" or "-1" counts as an edit. This branch reads dtWarning, so it
            // needs the row that BindDetails stored when the page first loaded.
            if (idWarning != "0" && idWarning != "-1")
            {
                // The same comparison is repeated for PT, EN, FR and ES. Each changed field
                // appends one ChangedField text built from the field label, the old value and the
                // new value. An unchanged form yields just the WarningChanged prefix.
                string updatedatapt = "";
                string lang = "PT";

                if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
                    updatedatapt += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Title", lang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
                if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
                    updatedatapt += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MessageBody", lang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
                if (dtWarning.Rows[0]["publishDate"].ToString() != ASPxDateEditDatePublish.Text)
                    updatedatapt += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PublicationDate", lang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
                string msgpt = AcTrack.Rm_GetString("WarningChanged", lang) + " " + updatedatapt;



                string updatedataen = "";
                lang = "EN";
                if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
                    updatedataen += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Title", lang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
                if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
                    updatedataen += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MessageBody", lang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
                if (dtWarning.Rows[0]["publishDate"].ToString() != ASPxDateEditDatePublish.Text)
                    updatedataen += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PublicationDate", lang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
                string msgEN = AcTrack.Rm_GetString("WarningChanged", lang) + " " + updatedataen;



                string updatedatafr = "";
                lang = "FR";
                if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
                    updatedatafr += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Title", lang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
                if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
                    updatedatafr += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MessageBody", lang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
                if (dtWarning.Rows[0]["publishDate"].ToString() != ASPxDateEditDatePublish.Text)
                    updatedatafr += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PublicationDate", lang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
                string msgFR = AcTrack.Rm_GetString("WarningChanged", lang) + " " + updatedatafr;



                string updatedataes = "";
                lang = "ES";
                if (dtWarning.Rows[0]["title"].ToString() != ASPxTextBoxTitle.Text)
                    updatedataes += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Title", lang), dtWarning.Rows[0]["title"].ToString(), ASPxTextBoxTitle.Text);
                if (dtWarning.Rows[0]["description"].ToString() != ASPxMemo1.Text)
                    updatedataes += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MessageBody", lang), dtWarning.Rows[0]["description"].ToString(), ASPxMemo1.Text);
                if (dtWarning.Rows[0]["publishDate"].ToString() != ASPxDateEditDatePublish.Text)
                    updatedataes += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PublicationDate", lang), dtWarning.Rows[0]["publishDate"].ToString(), ASPxDateEditDatePublish.Text);
                string msgES = AcTrack.Rm_GetString("WarningChanged", lang) + " " + updatedataes;


                // The four language texts are joined into one audit entry.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", msgpt + " " + msgEN + " " + msgFR + " " + msgES, AcTrack.Users.IdUser, "Portal");

                // A result of zero or more counts as success; only then are the pending files
                // attached and the user sent back to EditWarning.aspx.
                if (AcTrack.Param.AllAuxTab.UpdateWarningDeps(idWarning, ASPxTextBoxTitle.Text, ASPxMemo1.Text, ASPxDateEditDatePublish.Date, dtEmp) >= 0)
                {
                    SaveFiles();

                    ShowAlertBox(Resx.DataUpdatedSuccessfully, "Success", "EditWarning.aspx");
                }
            }
            else if (dtEmp != null)
            {
                // Creation needs at least one kept recipient; otherwise the warning below explains
                // that none of the selection is associated.
                if (dtEmp.Rows.Count != 0)
                {
                    DateTime publishDate;
                    try
                    {
                        // Falls back to the current moment if the date cannot be read from the
                        // control.
                        publishDate = ASPxDateEditDatePublish.Date;
                    }
                    catch
                    {
                        publishDate = DateTime.Now;
                    }
                    string msgpt = AcTrack.Rm_GetString("WarningCreated", "PT") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date;
                    string msgEn = AcTrack.Rm_GetString("WarningCreated", "EN") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date;
                    string msgfr = AcTrack.Rm_GetString("WarningCreated", "FR") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date;
                    string msges = AcTrack.Rm_GetString("WarningCreated", "ES") + " " + ASPxTextBoxTitle.Text + " ; " + ASPxMemo1.Text + " ; " + ASPxDateEditDatePublish.Date;
                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", msgpt + " " + msgEn + " " + msgfr + " " + msges, AcTrack.Users.IdUser, "Portal");
                    // Returns the new warning id, or "-1" on failure.
                    string id = AcTrack.Param.AllAuxTab.InsertWarningAndEmployeeDeps(ASPxTextBoxTitle.Text, ASPxMemo1.Text, publishDate.Date, DateTime.Now, dtEmp);

                    if (id != "-1")
                    {
                        // Must be set before SaveFiles, which attaches the files to whatever
                        // idWarning holds.
                        idWarning = id;

                        if (ASPxCheckBoxSendEmail.Checked)
                        {
                            //--> Send email inform that exists a new warning
                            foreach (DataRow row in dtEmp.Rows)
                            {
                                // For each recipient the company address is used first and the
                                // personal address only when the decrypted company value is empty.
                                // Employees with neither address get no email.
                                DataTable emp = AcTrack.Employees.GetEmployee(row["idEmployees"].ToString(), false);

                                if (emp != null && emp.Rows.Count > 0)
                                {
                                    String email = CryptorEngine.Decrypt(emp.Rows[0]["companyEmail"].ToString());

                                    if (email == "")
                                        email = CryptorEngine.Decrypt(emp.Rows[0]["personalEmail"].ToString());

                                    if (email != "")
                                        AcTrack.Alerts.AddAlertsEmail("00000000-0000-0000-0000-000000000000", email, ASPxTextBoxTitle.Text, ASPxMemo1.Text, "");
                                }
                            }
                        }

                        SaveFiles();

                        // publishDate.Date has no time of day, so the time in this message always
                        // reads 00:00:00.
                        ShowAlertBox(Resx.NoticeWillComeIntoForceOnTheDay + " " + publishDate.Date.ToString("yyyy-MM-dd HH:mm:ss") + "!", "Success");
                        // Clears the form for another entry.
                        ASPxDateEditDatePublish.Date = DateTime.Now;
                        ASPxTextBoxTitle.Text = "";
                        ASPxMemo1.Text = "";
                    }
                    else
                    {
                        ShowAlertBox(Resx.ErrorAddingWarning, "Error");
                    }
                }
                else
                {
                    ShowAlertBox(Resx.UnableToAddTheWarningOnceForServicesThatWereNotSelectedIsNoOfficialAssociated, "Warning");
                }
            }
        }
    }

    /// <summary>
    /// Moves every file in the temp folder into the database under the current idWarning and
    /// deletes it from disk, so a later save does not attach it twice. An exception on any file
    /// ends the loop silently and leaves the remaining files in the folder.
    /// </summary>
    private void SaveFiles()
    {
        try
        {
            String[] files = System.IO.Directory.GetFiles(warningPath);

            for (int i = 0; i < files.Length; i++)
            {
                string path = files[i];
                if (File.Exists(path))
                {
                    // The whole file is read into memory before it is stored.
                    FileStream fs = new FileStream(path, FileMode.Open);
                    byte[] FileInBytes = new byte[fs.Length];
                    fs.Read(FileInBytes, 0, (Int32)(fs.Length));
                    fs.Close();

                    AcTrack.Param.AllAuxTab.AddWarningsDocuments(Path.GetFileName(path), FileInBytes, idWarning);

                    File.Delete(files[i]);
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Shows the clicked node's text in the dropdown box.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }

    /// <summary>
    /// Adds the children of the department in dr under pNode, depth first, by matching idFather
    /// against dr's idDepartment. Recursion stops at departments with no children, so the parent
    /// links must not form a cycle.
    /// </summary>
    public void PopulateTree(DataRow dr, TreeViewNode pNode, DataTable dtDeparments)
    {
        DataRow[] drArray = dtDeparments.Select("idFather = '" + dr["idDepartment"].ToString() + "'");

        foreach (DataRow aux in drArray)
        {
            TreeViewNode node = new TreeViewNode(aux["name"].ToString());
            // The node's Name holds the department id, and its text holds the display name.
            node.Name = aux["idDepartment"].ToString();
            node.Expanded = true;
            pNode.Nodes.Add(node);
            PopulateTree(aux, node, dtDeparments);
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Warnings/EditWarning.aspx");
    }

    /// <summary>
    /// Sends the saved file name back to the client, or an empty string for an invalid upload.
    /// </summary>
    protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }

    private string SavePostedFile(UploadedFile uploadedFile)
    {
        if (!uploadedFile.IsValid)
            return String.Empty;

        // GetFileName removes any client folder path, so the file always lands directly in the
        // temp folder.
        string fileName = Path.GetFileName(uploadedFile.FileName);

        string resultFilePath = warningPath + "\\" + fileName;

        // Overwrites an earlier upload with the same name, so only the latest copy is attached on
        // save.
        uploadedFile.SaveAs(resultFilePath, true);
        return fileName;
    }

    /// <summary>
    /// Server-side path for the plain FileUpload control; it saves into the same temp folder and
    /// shows lblMessage.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {
        string filename = Path.GetFileName(FileUpload1.FileName);

        string resultFilePath = warningPath + "\\" + filename;

        FileUpload1.SaveAs(resultFilePath);
        lblMessage.Visible = true;
    }

    protected void ImageButtonDelete_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // Deletes only when the hidden confirm_value field carries the localized Confirm text
            // set by the client confirmation.
            if (Request.Form["confirm_value"] == Resx.Confirm)
            {
                string idWarningsDocuments = e.CommandArgument.ToString();
                // The values "-1" and empty are treated as no document.
                if (idWarningsDocuments != "-1" && idWarningsDocuments != "")
                {
                    AcTrack.Param.AllAuxTab.DeleteWarningsDocuments(idWarningsDocuments);
                }
            }
        }
        catch (Exception ex)
        {
            Utils.Log.Error("Error delete Absence: " + ex.Message, ex);
        }
    }

    protected void ImageButtonDownload_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string idWarningsDocuments = e.CommandArgument.ToString();

            if (idWarningsDocuments != "-1" && idWarningsDocuments != "")
            {
                DataTable dt = AcTrack.Param.AllAuxTab.GetWarningsDocumentsById(idWarningsDocuments);

                if (dt != null && dt.Rows.Count > 0)
                {
                    var data = dt.Rows[0];

                    byte[] FileInBytes = (byte[])data["documentBytes"];

                    String root = Server.MapPath("~");

                    if (!root.EndsWith("\\"))
                        root = root + "\\";

                    string path = root + "Downloads\\" + idWarningsDocuments;

                    string resultFilePath = path + "\\" + data["documentName"].ToString();

                    try
                    {
                        // A failure here is only logged; the FileStream below then throws and the
                        // outer catch logs it.
                        System.IO.Directory.CreateDirectory(path);
                    }
                    catch (Exception ex)
                    {
                        Utils.Log.Error("", ex);
                    }

                    // FileMode.Create replaces a copy left by an earlier download of the same
                    // document.
                    FileStream fs = new FileStream(resultFilePath, FileMode.Create);
                    fs.Write(FileInBytes, 0, FileInBytes.Length);
                    fs.Close();

                    FileInfo fil = new FileInfo(resultFilePath);

                    if (fil.Exists)
                    {
                        String url = DataLayer.PortalUrl + "Downloads/" + idWarningsDocuments + "/" + fil.Name;
                        // JavaScriptStringEncode escapes the URL so it can sit inside the quoted
                        // window.open argument.
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + HttpUtility.JavaScriptStringEncode(url) + "','_blank');", true);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Utils.Log.Error("Error download file from server: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Exposes the master page with its specific type instead of the base Page.Master.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
