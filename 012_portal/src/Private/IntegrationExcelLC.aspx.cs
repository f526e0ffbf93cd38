/*
 * Lets a user upload an Excel workbook of employees, pick rows in a grid and create or update
 * employees from them, and also export the current employees or an empty column layout as .xlsx
 * downloads. Page_Load checks the session, sets up a per-session temp folder on first view, and on
 * later requests re-binds the grid from the table kept in Session. UploadFile reads the first
 * sheet into that Session table and builds the grid columns. ButtonImport_Click then reads the
 * selected grid rows back by position and, depending on the two checkboxes, updates existing
 * employees or inserts new ones, with cards, QR codes and aptitude exams. The two export handlers
 * write a workbook under the site's Downloads\Excel folder and open it in a new browser window.
 */
using AccessLogic;
using AccessLogic.Resources.Localization;
using AccessUtils;
using ClosedXML.Excel;
using DevExpress.Web;
using ExcelDataReader;
using QRCoder;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class IntegrationExcelLC : BasePage
{
    #region Properties

    /// <summary>
    /// Control fields for the page markup; the handlers below read and change these controls
    /// directly.
    /// </summary>
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.WebControls.Button ButtonUploadDocument;
    protected System.Web.UI.WebControls.FileUpload FileUploadDocument;
    protected System.Web.UI.WebControls.Label Label1;
    protected DevExpress.Web.ASPxButton ButtonImport;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAddEmployee;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxUpdateEmployees;
    protected DevExpress.Web.ASPxButton ASPxButtonExportCurrentExcel;
    protected DevExpress.Web.ASPxButton ASPxButtonExportTemplate;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;

    /// <summary>
    /// Worksheet from the last upload, kept in Session under "dtExcelLC" so that it survives
    /// postbacks. It is null until a workbook is parsed, and Page_Load clears it on first view.
    /// UploadFile adds an extra "id" column to it, and the import reads its columns by index.
    /// </summary>
    private System.Data.DataTable dtExcelLC
    {
        get { return (DataTable)Session["dtExcelLC"]; }
        set
        {
            Session.Add("dtExcelLC", value);
        }
    }

    /// <summary>
    /// Per-session upload folder kept in Session under "tempPath". Page_Load creates it on first
    /// view and UploadFile saves files into it, so an upload depends on that first view having run
    /// in the same session.
    /// </summary>
    private string tempPath
    {
        get { return (string)Session["tempPath"]; }
        set
        {
            Session.Add("tempPath", value);
        }
    }

    #endregion Properties

    #region Loading

    /// <summary>
    /// Entry point for each request. It rejects expired sessions, wires the client upload hook and
    /// localizes the buttons. On first view it resets state, audits and creates the temp folder; on
    /// postbacks and callbacks it re-binds the grid so the selection and row lookups in the
    /// handlers can work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A brand-new session or a missing AcTrack means there is no logged-in context. The user
        // is sent to login with the current path, and return stops everything else, including the
        // handlers.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Runs the client-side UploadFile function as soon as a file is chosen, so no separate
        // click is needed before the server-side upload.
        FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";

        loadLanguageResources();

        // Only the first GET of the page takes this branch. Callbacks from the DevExpress grid and
        // postbacks fall through to the re-bind below.
        if (!IsCallback && !IsPostBack)
        {
            // Clears any worksheet left from an earlier visit in the same session, so the grid
            // starts empty.
            dtExcelLC = null;

            // The same "ViewPage" message is fetched in four languages and joined with spaces into
            // one audit text, so the entry can be read in any of them.
            string audit1 = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), "Microsoft Excel");
            string audit2 = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), "Microsoft Excel");
            string audit3 = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), "Microsoft Excel");
            string audit4 = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), "Microsoft Excel");

            // Records the page view in the system audit for the current user, with the source
            // "Portal".
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", audit1 + " " + audit2 + " " + audit3 + " " + audit4, AcTrack.Users.IdUser, "Portal");

            // Logs the visit with user id, login, account and request path.
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // The temp root is forced to end with a backslash so that "temp\\" can be appended
            // directly.
            string _tempPath = Path.GetTempPath();
            if (!_tempPath.EndsWith("\\"))
            {
                _tempPath = _tempPath + "\\";
            }
            // Each session gets its own random eight-character subfolder, for example the temp
            // root + "temp\\" + eight random characters. Files with the same name from different
            // sessions therefore do not collide.
            tempPath = _tempPath + "temp\\" + AccessUtils.AccessUtils.RandomString(8);
            try
            {
                // CreateDirectory also creates the intermediate "temp" folder. A failure is only
                // logged, so later uploads need the folder to exist by other means.
                System.IO.Directory.CreateDirectory(tempPath);
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("", ex);
            }
        }
        else
        {
            // Skipped while no workbook has been parsed. Otherwise the grid is bound to the
            // Session table on every request, because ASPxGridView needs its data source again to
            // resolve the selection and GetDataRow during the click handlers. The debug lines log
            // the selection count before and after binding.
            if(dtExcelLC != null)
            {
                AccessUtils.AccessUtils.Log.Debug("ASPxGridView1.Selection.Count 1: " + ASPxGridView1.Selection.Count);
                // The key must be the "id" column that UploadFile filled with random strings. The
                // selection is tracked by these keys.
                ASPxGridView1.KeyFieldName = "id";
                ASPxGridView1.DataSource = dtExcelLC;
                ASPxGridView1.Visible = true;
                ASPxGridView1.DataBind();
                AccessUtils.AccessUtils.Log.Debug("ASPxGridView1.Selection.Count 2: " + ASPxGridView1.Selection.Count);
            }
        }
    }

    /// <summary>
    /// Applies the user's chosen language before the two button captions are read from the resource
    /// strings.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ButtonUploadDocument.Text = Resx.Load;
        ButtonImport.Text = Resx.Import;
    }
    #endregion Loading

    #region Events

    /// <summary>
    /// Imports the selected grid rows. It first checks that there is data and that the user limits
    /// allow it, then maps each selected row to employee fields by column index. Existing employee
    /// numbers are updated only when ASPxCheckBoxUpdateEmployees is checked, and new numbers are
    /// inserted only when ASPxCheckBoxAddEmployee is checked. The handler finishes with an audit
    /// entry and a success alert. Any exception stops the loop. Rows processed before it stay
    /// written, since nothing here undoes them.
    /// </summary>
    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        // A sheet with zero or one row is rejected with an alert before any limit check or
        // database access.
        if (dtExcelLC == null || dtExcelLC.Rows.Count <= 1)
        {
            ShowAlertBox(Resx.NoUsersToImportPlease, "Error");
            return;
        }

        // The licence user limit is checked once, before the loop. Inserts made inside the loop
        // are not counted against it again here.
        if (AcTrack.HasReachedUsersLimit(0))
        {
            ShowAlertBox(string.Format(Resx.Version0OnlySupports1Employees, AcTrack.AppVersionName, AcTrack.NumberUsers), "Warning", "IntegrationExcelLC.aspx");
            return;
        }

        // In cloud mode the current cloud user count must be below NumberUsersCloud, otherwise the
        // import is refused. For example, 50 users against a limit of 50 stops it.
        if (DataLayer.UseCloud && AcTrack.DataLayer.GetNumberOfUsersCloud() >= AcTrack.NumberUsersCloud)
        {
            ShowAlertBox(Resx.EmployeesLimitTheCloudVersionHit, "Warning", "IntegrationExcelLC.aspx");
            return;
        }

        // i is the write position into selectValues while the visible rows are scanned.
        int[] selectValues;
        int i = 0;

        try
        {
            // Sized to the selection count, then filled with the visible indexes of the selected
            // rows. For example, with five visible rows and rows 1 and 3 selected, the array
            // becomes [1, 3].
            selectValues = new int[ASPxGridView1.Selection.Count];

            // Only visible rows are scanned, so the stored values are visible row indexes.
            // GetDataRow below expects exactly these.
            for (int a = 0; a < ASPxGridView1.VisibleRowCount; a++)
            {

                if (ASPxGridView1.Selection.IsRowSelected(a))
                {
                    selectValues[i] = a;
                    i++;
                }
            }

            AccessUtils.AccessUtils.Log.Debug(selectValues);

            // An empty selection skips the whole import, including the audit and the success
            // alert, and shows no message.
            if (selectValues.Length != 0)
            {
                AccessUtils.AccessUtils.Log.Debug("Proccess excel file");

                foreach (int item in selectValues)
                {
                    // Only the value -1 is skipped here. Any other index is looked up in the grid.
                    if (item != -1)
                    {
                        // Returns the underlying DataRow of dtExcelLC, so row[n] is sheet column
                        // n.
                        DataRow row = ASPxGridView1.GetDataRow(item);

                        int employeeNumber = -1;
                        // Column 1 must parse as an int employee number. Rows where it does not,
                        // for example a text title such as "Number", are skipped without a
                        // message.
                        if (int.TryParse(row[1].ToString(), out employeeNumber)) //número
                        {
                            // Column 2 is the name. A row with an empty name is also skipped
                            // silently.
                            if (row[2].ToString() != "")//name
                            {
                                // dateNow is captured once so that the defaults below can be
                                // compared by equality in the update branch. A second call to
                                // DateTime.Now would give a different value and the defaults would
                                // no longer be recognized.
                                DateTime dateNow = DateTime.Now;
                                AccessUtils.AccessUtils.Log.Debug("Process number: " + employeeNumber);
                                string name = row[2].ToString();
                                // Each of these defaults doubles as an "absent" marker. The update
                                // branch compares against these exact values to decide whether to
                                // keep the stored value instead.
                                DateTime dateBirth = dateNow.AddYears(-1);
                                DateTime joinDate = dateNow;
                                DateTime exitDate = new DateTime(2100, 12, 31);
                                // Default department used when column 5 gives neither a valid GUID
                                // nor a known department name. The update branch compares against
                                // this same literal.
                                string idDepartment = "623e6c22-5f51-469d-851e-818b95d5bf33"; //não atribuido
                                bool line = false;
                                string identityTicket = "";
                                DateTime identityTicketDate = dateNow.AddYears(5);
                                string fiscalNumber = "";
                                string socialSecurity = "";
                                string address = "";
                                // Default nationality. If it is still this value at update time,
                                // the stored nationality is kept.
                                string nationality = "56a231af-85fe-4511-aca6-8a823a0ee22a";
                                bool enable = true;
                                string rhEmployeeNumber = "";
                                string postalCode = "";
                                string city = "";
                                string professionalSituationName = "";
                                // The exam dates start at a fixed default and are replaced only
                                // when columns 21 and 22 parse.
                                DateTime exameDate = new DateTime(1900, 1, 1);
                                DateTime exameExpirationDate = new DateTime(1900, 1, 1);
                                DateTime expirationDate = new DateTime(2100, 12, 31);

                                // Column 5 can hold a department GUID, which is used as is, or a
                                // department name, which is trimmed and looked up. Only a match by
                                // name sets line, and the update branch reads that flag.
                                if (row[5].ToString() != "") //department
                                {
                                    Guid _garbageOut = Guid.Empty;
                                    // The parsed GUID is not checked against existing departments
                                    // here; it is passed on as written.
                                    if (Guid.TryParse(row[5].ToString(), out _garbageOut))
                                    {
                                        idDepartment = _garbageOut.ToString();
                                    }
                                    else
                                    {
                                        // When several departments share the name, the first row
                                        // of the lookup is used.
                                        DataTable dtDepartments = AcTrack.Departments.GetDepartmentByName(row[5].ToString().Trim());
                                        if (dtDepartments != null && dtDepartments.Rows.Count > 0)
                                        {
                                            idDepartment = dtDepartments.Rows[0]["idDepartment"].ToString();
                                            line = true;
                                        }
                                    }
                                }

                                // rhEmployeeNumber is taken from the same column 5 as the
                                // department. Each Columns.Count guard keeps sheets with fewer
                                // columns from throwing on the index; note that the count includes
                                // the appended "id" column.
                                if (dtExcelLC.Columns.Count > 5 && row[5] != null && row[5].ToString() != "")
                                {
                                    rhEmployeeNumber = row[5].ToString();
                                }

                                // Column 6 becomes the join date. Convert.ToDateTime accepts
                                // DateTime cells and date text in the server culture. The empty
                                // catch leaves the default on any parse failure, and the same
                                // pattern is used for the other date columns.
                                if (dtExcelLC.Columns.Count > 6 && row[6].ToString() != "")
                                {
                                    try
                                    {
                                        // Column 7 becomes the exit date; if it fails to parse,
                                        // the default set above stays.
                                        joinDate = Convert.ToDateTime(row[6]);
                                    }
                                    catch { }
                                }

                                if (dtExcelLC.Columns.Count > 7 && row[7] != null && row[7].ToString() != "")
                                {
                                    try
                                    {
                                        exitDate = Convert.ToDateTime(row[7]);
                                    }
                                    catch { }
                                }

                                // Column 9 is the identity document number, column 10 its date and
                                // column 11 the birth date.
                                if (dtExcelLC.Columns.Count > 9 && row[9] != null && row[9].ToString() != "")
                                {
                                    identityTicket = row[9].ToString();
                                }

                                if (dtExcelLC.Columns.Count > 10 && row[10].ToString() != "")
                                {
                                    try
                                    {
                                        identityTicketDate = Convert.ToDateTime(row[10]);
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (dtExcelLC.Columns.Count > 11 && row[11].ToString() != "")
                                {
                                    try
                                    {
                                        dateBirth = Convert.ToDateTime(row[11]);
                                    }
                                    catch { }
                                }

                                // Column 13 is the nationality, resolved like the department: a
                                // GUID is used directly, otherwise the first nationality matching
                                // the name is used. Unlike the department, the name is not
                                // trimmed.
                                if (dtExcelLC.Columns.Count > 13 && row[13].ToString() != "")
                                {
                                    Guid _garbageOut = Guid.Empty;
                                    if (Guid.TryParse(row[13].ToString(), out _garbageOut))
                                    {
                                        nationality = _garbageOut.ToString();
                                    }
                                    else
                                    {
                                        // If no nationality matches the name, the default
                                        // nationality above is kept.
                                        DataTable dtNationalities = AcTrack.Param.AllAuxTab.GetNationalitiesByName(row[13].ToString());
                                        if (dtNationalities != null && dtNationalities.Rows.Count > 0)
                                        {
                                            nationality = dtNationalities.Rows[0]["idNationality"].ToString();
                                        }
                                    }
                                }

                                // Column 15 is the expiration date, and columns 16 to 20 are
                                // social security, fiscal number, postal code, city and the
                                // aptitude exam name.
                                if (dtExcelLC.Columns.Count > 15 && row[15].ToString() != "")
                                {
                                    try
                                    {
                                        expirationDate = Convert.ToDateTime(row[15]);
                                    }
                                    catch { }
                                }

                                // Plain text fields are copied only when the cell is non-empty;
                                // otherwise they stay as empty strings.
                                if (dtExcelLC.Columns.Count > 16 && row[16] != null && row[16].ToString() != "")
                                {
                                    socialSecurity = row[16].ToString();
                                }

                                if (dtExcelLC.Columns.Count > 17 && row[17] != null && row[17].ToString() != "")
                                {
                                    fiscalNumber = row[17].ToString();
                                }

                                if (dtExcelLC.Columns.Count > 18 && row[18] != null && row[18].ToString() != "")
                                {
                                    postalCode = row[18].ToString();
                                }

                                if (dtExcelLC.Columns.Count > 19 && row[19] != null && row[19].ToString() != "")
                                {
                                    city = row[19].ToString();
                                }

                                if (dtExcelLC.Columns.Count > 20 && row[20] != null && row[20].ToString() != "")
                                {
                                    professionalSituationName = row[20].ToString();
                                }

                                // Columns 21 and 22 are the exam date and the exam expiry date.
                                // They are used only when column 20 names an exam that exists.
                                if (dtExcelLC.Columns.Count > 21 && row[21] != null && row[21].ToString() != "")
                                {
                                    try
                                    {
                                        exameDate = Convert.ToDateTime(row[21]);
                                    }
                                    catch { }
                                }
                                if (dtExcelLC.Columns.Count > 22 && row[22] != null && row[22].ToString() != "")
                                {
                                    try
                                    {
                                        exameExpirationDate = Convert.ToDateTime(row[22]);
                                    }
                                    catch { }
                                }

                                string telefCodes = "";
                                // Column 25 holds the card code. When it is non-empty, the update
                                // branch replaces all of the employee's cards with this one.
                                if (dtExcelLC.Columns.Count > 25 && row[25].ToString() != "")
                                {
                                    telefCodes = row[25].ToString();
                                }

                                string qrcode = "";
                                // Column 26 holds the text to encode as the employee's QR code.
                                if (dtExcelLC.Columns.Count > 26 && row[26] != null && row[26].ToString() != "")
                                {
                                    qrcode = row[26].ToString();
                                }


                                // Looks up the employee by number. A non-empty result selects the
                                // update branch, and an empty result selects the insert branch.
                                DataTable dtEmployee = AcTrack.Employees.GetEmployeeFromNumber(employeeNumber, true, false);
                                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                {
                                    // With the update box unchecked, existing numbers are left
                                    // untouched, including their cards, QR code and exams.
                                    if (!ASPxCheckBoxUpdateEmployees.Checked)
                                    {
                                        AccessUtils.AccessUtils.Log.Debug("Number exists, ignore update");
                                    }
                                    else
                                    {
                                        AccessUtils.AccessUtils.Log.Debug("Number exists, Update employee");
                                        // Each sheet field still at its default is replaced with
                                        // the stored value, so an empty or unparseable cell keeps
                                        // what is already stored. This works only because dateNow
                                        // is the same instance used when the defaults were set.
                                        if (dateBirth == dateNow.AddYears(-1) && dtEmployee.Rows[0]["dateBirth"].ToString() != "")
                                        {
                                            dateBirth = Convert.ToDateTime(dtEmployee.Rows[0]["dateBirth"]);
                                        }
                                        if (joinDate == dateNow && dtEmployee.Rows[0]["joinDate"].ToString() != "")
                                        {
                                            joinDate = Convert.ToDateTime(dtEmployee.Rows[0]["joinDate"]);
                                        }
                                        if (exitDate == new DateTime(2100, 12, 31) && dtEmployee.Rows[0]["exitDate"].ToString() != "")
                                        {
                                            exitDate = Convert.ToDateTime(dtEmployee.Rows[0]["exitDate"]);
                                        }


                                        // "-1" and empty both count as "no value" for the identity
                                        // number and the fiscal number. Social security and
                                        // address only treat empty that way.
                                        if (identityTicket == "-1" || identityTicket == "")
                                        {
                                            identityTicket = dtEmployee.Rows[0]["identityTicket"].ToString();
                                        }
                                        if (identityTicketDate == dateNow.AddYears(5) && dtEmployee.Rows[0]["identityTicketDate"].ToString() != "")
                                        {
                                            identityTicketDate = Convert.ToDateTime(dtEmployee.Rows[0]["identityTicketDate"]);
                                        }

                                        if (fiscalNumber == "-1" || fiscalNumber == "")
                                        {
                                            fiscalNumber = dtEmployee.Rows[0]["fiscalNumber"].ToString();
                                        }
                                        if (socialSecurity == "")
                                        {
                                            socialSecurity = dtEmployee.Rows[0]["socialSecurity"].ToString();
                                        }
                                        if (address == "")
                                        {
                                            address = dtEmployee.Rows[0]["address"].ToString();
                                        }
                                        // A nationality still equal to the default means the sheet
                                        // gave none or it did not resolve, so the stored one is
                                        // kept.
                                        if (nationality == "56a231af-85fe-4511-aca6-8a823a0ee22a")
                                        {
                                            nationality = dtEmployee.Rows[0]["nationality"].ToString();
                                        }

                                        // The stored department is kept only when the department
                                        // is still the default and was not matched by name. A name
                                        // that resolves to the default department therefore still
                                        // overwrites the stored one.
                                        if (!line && idDepartment == "623e6c22-5f51-469d-851e-818b95d5bf33")
                                        {
                                            idDepartment = dtEmployee.Rows[0]["idDepartment"].ToString();
                                        }

                                        // Saves the update. Name, dates, identity, fiscal, social
                                        // security, nationality, department, ERP code, postal
                                        // code, city and exit/expiration come from the merged
                                        // values above. Most of the other arguments are read back
                                        // from the stored record. The stored gender, insurance
                                        // dates and generateRandomQrcode are converted with
                                        // Convert, which throws on DBNull, and that would abort
                                        // the whole import.
                                        AcTrack.Employees.AddOrUpdateEmployee(
                                                employeeNumber,
                                                name,
                                                Convert.ToInt32(dtEmployee.Rows[0]["gender"]),
                                                dateBirth,
                                                idDepartment,
                                                fiscalNumber,
                                                identityTicket,
                                                identityTicketDate,
                                                dtEmployee.Rows[0]["identityTicketCity"].ToString(),
                                                dtEmployee.Rows[0]["passportNumber"].ToString(),
                                                dtEmployee.Rows[0]["passportCountry"].ToString(),
                                                joinDate,
                                                nationality,
                                                address,
                                                dtEmployee.Rows[0]["postalCode"].ToString(),
                                                dtEmployee.Rows[0]["companyMobilePhone"].ToString(),
                                                dtEmployee.Rows[0]["city"].ToString(),
                                                dtEmployee.Rows[0]["country"].ToString(),
                                                dtEmployee.Rows[0]["personalHousePhone"].ToString(),
                                                dtEmployee.Rows[0]["personalMobilePhone"].ToString(),
                                                dtEmployee.Rows[0]["personalEmail"].ToString(),
                                                dtEmployee.Rows[0]["companyPhone"].ToString(),
                                                dtEmployee.Rows[0]["companyEmail"].ToString(),
                                                dtEmployee.Rows[0]["password"].ToString(),
                                                dtEmployee.Rows[0]["photo"].ToString(),
                                                dtEmployee.Rows[0]["emergencyName1"].ToString(),
                                                dtEmployee.Rows[0]["emergencyPhone1"].ToString(),
                                                dtEmployee.Rows[0]["emergencyName2"].ToString(),
                                                dtEmployee.Rows[0]["emergencyPhone2"].ToString(),
                                                dtEmployee.Rows[0]["bloodType"].ToString(),
                                                enable,
                                                dtEmployee.Rows[0]["notes"].ToString(),
                                                dtEmployee.Rows[0]["idEmployees"].ToString(),
                                                false,
                                                socialSecurity,
                                                dtEmployee.Rows[0]["deviceName"].ToString(),
                                                true,
                                                DateTime.Now,
                                                false,
                                                false,
                                                "",
                                                0,
                                                rhEmployeeNumber,
                                                dtEmployee.Rows[0]["insuranceType"].ToString(),
                                                postalCode,
                                                city,
                                                Convert.ToDateTime(dtEmployee.Rows[0]["insuranceStartDate"]),
                                                Convert.ToDateTime(dtEmployee.Rows[0]["insuranceEndDate"]),
                                                exitDate,
                                                expirationDate,
                                                Convert.ToBoolean(dtEmployee.Rows[0]["generateRandomQrcode"])
                                            );

                                        // The card work has its own try/catch, so a card failure
                                        // is logged and the import moves on to the next step.
                                        if (telefCodes != "")
                                        {
                                            //eliminar cartões anteriores e insere novo
                                            try
                                            {
                                                // All existing cards of the employee are removed
                                                // before the new one is added.
                                                AcTrack.Cards.Del_EmployeeRFID_Card(dtEmployee.Rows[0]["idEmployees"].ToString());

                                                // AddRFID_Card returns -1 on failure. The failure is
                                                // only logged, and the old cards have already been
                                                // removed at that point.
                                                if (AcTrack.Cards.AddRFID_Card(employeeNumber, telefCodes, true, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, 0, "") == -1)
                                                {
                                                    AccessUtils.AccessUtils.Log.Error("Error adding card to employee");
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                AccessUtils.AccessUtils.Log.Error("Error processing card number", ex);
                                            }
                                        }

                                        if (qrcode != "")
                                        {
                                            // Builds a QR code for the column 26 text with error
                                            // correction level Q. GetGraphic(8) renders eight
                                            // pixels per module, and the bitmap is stored as bytes
                                            // along with the text.
                                            QRCodeGenerator qrGenerator = new QRCodeGenerator();
                                            QRCodeData qrData = qrGenerator.CreateQrCode(qrcode, QRCodeGenerator.ECCLevel.Q);
                                            QRCode qrCode = new QRCode(qrData);
                                            // The QR code is attached to the stored employee id. A
                                            // failure here is not caught locally and ends the
                                            // import through the outer catch.
                                            AcTrack.Employees.AddEmployeesQRCode(dtEmployee.Rows[0]["idEmployees"].ToString(), qrcode, AccessUtils.AccessUtils.Bitmap2Bytes(qrCode.GetGraphic(8)));
                                        }

                                        // Runs only when column 20 names an existing aptitude
                                        // exam. Otherwise the exam dates are ignored.
                                        if (professionalSituationName != "")
                                        {
                                            DataTable dtExam = AcTrack.Employees.getAptitudeExamsByName(professionalSituationName);
                                            if (dtExam != null && dtExam.Rows.Count > 0)
                                            {
                                                bool addNew = true;
                                                // Existing exams are matched by calendar date only.
                                                // The first one with the same date as the sheet's
                                                // exam date is updated in place, and if none
                                                // matches, a new exam record is added.
                                                DataTable dtExamEmployee = AcTrack.Employees.getAllAptitudeExamsEmployee(dtEmployee.Rows[0]["idEmployees"].ToString());

                                                if (dtExamEmployee != null && dtExamEmployee.Rows.Count > 0)
                                                {
                                                    foreach (DataRow examEmployee in dtExamEmployee.Rows)
                                                    {
                                                        DateTime examDateEmployee = Convert.ToDateTime(examEmployee["exameDate"].ToString());
                                                        // exameDate is still the default when column 21 was
                                                        // empty or unparseable, so it matches only an
                                                        // existing exam with that same default date.
                                                        if (examDateEmployee.Date == exameDate.Date)
                                                        {
                                                            addNew = false;
                                                            AcTrack.Employees.updateEmployeeExams(examEmployee["idAptitudeExamsEmployee"].ToString(), dtEmployee.Rows[0]["idEmployees"].ToString(), dtExam.Rows[0]["idAptitudeExams"].ToString(), exameExpirationDate, exameDate, examEmployee["description"].ToString());
                                                            break;
                                                        }
                                                    }
                                                }

                                                // Reached when the employee had no exams or none had
                                                // a matching date.
                                                if (addNew)
                                                {
                                                    AcTrack.Employees.addEmployeeAptitudeExams(dtEmployee.Rows[0]["idEmployees"].ToString(), dtExam.Rows[0]["idAptitudeExams"].ToString(), exameExpirationDate, exameDate, "");

                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // With the add box unchecked, numbers that do not exist yet
                                    // are only logged and skipped.
                                    if (!ASPxCheckBoxAddEmployee.Checked)
                                    {
                                        AccessUtils.AccessUtils.Log.Debug("Number does no exists, ignore insert");
                                    }
                                    else
                                    {
                                        AccessUtils.AccessUtils.Log.Debug("Number does not exists, insert employee");
                                        string empCode = rhEmployeeNumber;
                                        // Inserts the employee with gender 0 and the sheet values.
                                        // Two fixed GUID pairs fill the location arguments, "-1"
                                        // is passed in the id position, and the insurance dates
                                        // are fixed defaults. The device name is the name cut to
                                        // 10 characters; for example, "Abcdefghijklmno" (15
                                        // characters) becomes "Abcdefghij".
                                        string newEmployee = AcTrack.Employees.AddOrUpdateEmployee(employeeNumber, name, 0, dateBirth, idDepartment, fiscalNumber, identityTicket,
                                                            identityTicketDate, "34e64f4f-07a3-4723-a660-27a1eef32f0d", "", "45eebe60-f844-40e1-92d5-c1cc1527b450", joinDate, nationality, address, "", "",
                                                            "34e64f4f-07a3-4723-a660-27a1eef32f0d", "45eebe60-f844-40e1-92d5-c1cc1527b450", "", "", "", "", "", "", "", "", "", "", "", "",
                                                            enable, "", "-1", true, socialSecurity, name.Length > 10 ? name.Substring(0, 10) : name, true, DateTime.Now, false, false, "", 0, empCode,
                                                            "", postalCode, city, new DateTime(2000, 1, 1), new DateTime(2100, 1, 1), exitDate, expirationDate, false);

                                        // The call returns the new employee id. An empty string or
                                        // "-1" means the insert failed, and then no card, QR code
                                        // or exam is attached.
                                        if (newEmployee != "" && newEmployee != "-1")
                                        {
                                            if (telefCodes != "")
                                            {
                                                try
                                                {
                                                    if (AcTrack.Cards.AddRFID_Card(employeeNumber, telefCodes, true, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, 0, "") == -1)
                                                    {
                                                        AccessUtils.AccessUtils.Log.Error("Error adding card to employee");
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    AccessUtils.AccessUtils.Log.Error("Error processing card number", ex);
                                                }
                                            }

                                            if (qrcode != "")
                                            {
                                                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                                                QRCodeData qrData = qrGenerator.CreateQrCode(qrcode, QRCodeGenerator.ECCLevel.Q);
                                                QRCode qrCodeGenerator = new QRCode(qrData);
                                                // New employees get the QR code exactly as in the
                                                // update branch, but keyed by the id just returned.
                                                AcTrack.Employees.AddEmployeesQRCode(newEmployee, qrcode, AccessUtils.AccessUtils.Bitmap2Bytes(qrCodeGenerator.GetGraphic(8)));
                                            }

                                            // For a new employee the exam is always added, since
                                            // there are no earlier exams to match by date.
                                            if (professionalSituationName != "")
                                            {
                                                DataTable dtExam = AcTrack.Employees.getAptitudeExamsByName(professionalSituationName);
                                                if (dtExam != null && dtExam.Rows.Count > 0)
                                                {
                                                    AcTrack.Employees.addEmployeeAptitudeExams(newEmployee, dtExam.Rows[0]["idAptitudeExams"].ToString(), exameExpirationDate, exameDate, "");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                //Auditoria
                string audit1 = String.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "PT"), "Microsoft Excel");
                // After the loop, the "ImportEmployeesIntegration" message is written in four
                // languages as one audit entry, in the same way as the page-view audit.
                string audit2 = String.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "EN"), "Microsoft Excel");
                string audit3 = String.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "FR"), "Microsoft Excel");
                string audit4 = String.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "ES"), "Microsoft Excel");
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", audit1 + " " + audit2 + " " + audit3 + " " + audit4, AcTrack.Users.IdUser, "Portal");


                // LoadDepartments is called after the import and before the success alert.
                LoadDepartments();

                ShowAlertBox(Resx.ProcessImportCompleted, "Success");
            }
        }
        catch (Exception ex)
        {
            // Any exception inside the try, including Convert failures on stored data, ends the
            // import here with a generic error alert. Employees saved earlier remain.
            AccessUtils.AccessUtils.Log.Error("Error import users from excel", ex);
            ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, "Error");
        }
    }

    /// <summary>
    /// Server-side upload handler. It saves the posted file into the session's temp folder and, for
    /// names containing ".xls", loads the first sheet into dtExcelLC. It then rebuilds the grid
    /// columns: a select column, one column per sheet column, and a hidden "id" key column. Errors
    /// while reading are only logged, and the grid keeps whatever it showed before.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {
        // Path.GetFileName drops any client-side directory part, so only the bare name is joined
        // to tempPath.
        string fileName = Path.GetFileName(FileUploadDocument.FileName);
        // An upload with the same name in the same session overwrites the earlier file.
        string originalFile = tempPath + "\\" + fileName;
        FileUploadDocument.SaveAs(originalFile);

        Label1.Visible = true;

        try
        {
            ButtonImport.Enabled = true;

            AccessUtils.AccessUtils.Log.Debug("Process file: " + fileName);
            // The test is a substring match, so ".xls", ".xlsx" and ".xlsm" all qualify. Any other
            // file is saved but not parsed, and dtExcelLC stays as it was.
            if (fileName.Contains(".xls"))
            {
                // ExcelReaderFactory.CreateReader detects the binary or OpenXML format from the
                // stream content. Both usings close the file once it has been read.
                using (var stream = File.Open(originalFile, FileMode.Open, FileAccess.ReadWrite))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // AsDataSet with no configuration keeps the first sheet row as a data row
                        // and names the columns Column0, Column1 and so on. The grid field names
                        // below rely on those names.
                        DataSet result = reader.AsDataSet();

                        if (result.Tables.Count > 0)
                        {
                            // Only the first worksheet is used; any other sheets are ignored.
                            dtExcelLC = result.Tables[0];

                            // Columns from a previous upload are removed first, so a workbook with
                            // fewer columns does not leave stale columns in the grid.
                            ASPxGridView1.Columns.Clear();

                            // A command column that shows selection checkboxes. The import reads
                            // these checkboxes through Selection.
                            GridViewCommandColumn checkBoxColumn = new GridViewCommandColumn();
                            checkBoxColumn.Caption = Resx.Select;
                            checkBoxColumn.Visible = true;
                            checkBoxColumn.ShowSelectCheckbox = true;
                            checkBoxColumn.ShowClearFilterButton = true;
                            // AllPages makes the header checkbox select rows on every grid page,
                            // not just the page being shown.
                            checkBoxColumn.SelectAllCheckboxMode = GridViewSelectAllCheckBoxMode.AllPages;
                            ASPxGridView1.Columns.Add(checkBoxColumn);

                            // One grid column per sheet column, captioned "Coluna " plus the index
                            // and bound to the library's "Column" plus the index name. For
                            // example, sheet column 2 shows as "Coluna 2" bound to Column2.
                            for (int i = 0; i < dtExcelLC.Columns.Count; i++)
                            {
                                GridViewDataColumn column = new GridViewDataColumn();
                                column.Caption = "Coluna " + i;
                                column.FieldName = "Column" + i;
                                column.Visible = true;
                                ASPxGridView1.Columns.Add(column);
                            }

                            // The "id" column is added after the grid columns have been built, so
                            // it is not among the visible columns. It becomes the last column of
                            // dtExcelLC and is counted in Columns.Count.
                            dtExcelLC.Columns.Add("id", typeof(string));

                            foreach (DataRow row in dtExcelLC.Rows)
                            {
                                // Each row gets a random 100-character key so that grid selection
                                // has a unique KeyFieldName value per row.
                                row["id"] = AccessUtils.AccessUtils.RandomString(100);
                            }

                            // The key column is registered in the grid but hidden.
                            GridViewDataColumn column1 = new GridViewDataColumn();
                            column1.Caption = "id";
                            column1.FieldName = "id";
                            column1.Visible = false;
                            ASPxGridView1.Columns.Add(column1);

                            ASPxGridView1.Visible = true;
                            // The key must be set before binding, and Page_Load sets the same key
                            // on every later request.
                            ASPxGridView1.KeyFieldName = "id";
                            ASPxGridView1.DataSource = dtExcelLC;
                            ASPxGridView1.DataBind();
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Read failures, such as a corrupt or locked file, are logged only. The user sees no
            // alert, and the import button is already enabled.
            AccessUtils.AccessUtils.Log.Error("Error open: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Exports all employees returned by GetAllEmployeesToExport for the current user into a new
    /// .xlsx under the site's Downloads\Excel folder, then opens it in a new window. Values that
    /// act as "unset" defaults are blanked. If there are no employees, no file is produced. Errors
    /// are logged only.
    /// </summary>
    protected void ASPxButtonExportCurrentExcel_Click(object sender, EventArgs e)
    {
        try
        {
            // An empty or null result skips the export silently.
            DataTable dtEmployees = AcTrack.Employees.GetAllEmployeesToExport(AcTrack.Users.IdUser, true);

            if (dtEmployees != null && dtEmployees.Rows.Count > 0)
            {
                // The site root path is forced to end with a backslash before "Downloads\\Excel"
                // is appended. That folder must already exist for SaveAs to succeed.
                string _uploadFile = Server.MapPath("~");
                if (!_uploadFile.EndsWith("\\"))
                {
                    _uploadFile = _uploadFile + "\\";
                }

                string filePath = _uploadFile + "Downloads\\Excel";
                // The file name is the localized "Employees" text, a timestamp in
                // yyyy-MM-dd_HHmmss form and eight random characters. The random part keeps two
                // exports in the same second from sharing a name.
                string fullPath = filePath + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + AccessUtils.AccessUtils.RandomString(8) + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + fullPath);

                // The workbook is held in memory until SaveAs writes it to disk.
                XLWorkbook wb = new XLWorkbook();

                // The column order and headers here are the same as in the template export.
                // Headers come from the user's language resources, except for the fixed QRCode,
                // Login, Password and three aptitude-exam headers.
                DataTable dtExport = new DataTable();
                dtExport.Columns.Add(Resx.Number, typeof(int));
                dtExport.Columns.Add(Resx.Name, typeof(string));
                dtExport.Columns.Add(Resx.DateBirth, typeof(DateTime));
                dtExport.Columns.Add(Resx.AdmissionDate, typeof(DateTime));
                dtExport.Columns.Add(Resx.Gender, typeof(int));
                dtExport.Columns.Add(Resx.MaritalStatus, typeof(int));
                dtExport.Columns.Add(Resx.Department, typeof(string));
                dtExport.Columns.Add(Resx.IdentityCard, typeof(string));
                dtExport.Columns.Add(Resx.ExpirationDate, typeof(string));
                dtExport.Columns.Add(Resx.FiscalNumber, typeof(string));
                dtExport.Columns.Add(Resx.SocialSecurity, typeof(string));
                dtExport.Columns.Add(Resx.Passport, typeof(string));
                dtExport.Columns.Add(Resx.ErpCode, typeof(string));
                dtExport.Columns.Add(Resx.NIB, typeof(string));
                dtExport.Columns.Add(Resx.Address, typeof(string));
                dtExport.Columns.Add(Resx.PostalCode, typeof(string));
                dtExport.Columns.Add(Resx.City, typeof(string));
                dtExport.Columns.Add(Resx.Nationality, typeof(string));
                dtExport.Columns.Add(Resx.Phone, typeof(string));
                dtExport.Columns.Add(Resx.MobilePhone, typeof(string));
                dtExport.Columns.Add(Resx.Email, typeof(string));
                dtExport.Columns.Add(Resx.CompanyPhone, typeof(string));
                dtExport.Columns.Add(Resx.CompanyMobilePhone, typeof(string));
                dtExport.Columns.Add(Resx.CompanyEmail, typeof(string));
                dtExport.Columns.Add(Resx.Enable, typeof(int));
                dtExport.Columns.Add(Resx.DeviceName, typeof(string));
                dtExport.Columns.Add(Resx.DatePublicServiceEntry, typeof(string));
                dtExport.Columns.Add(Resx.ProfessionalSituation, typeof(string));
                dtExport.Columns.Add(Resx.NumberProfessionalSituation, typeof(string));
                dtExport.Columns.Add(Resx.Card, typeof(string));
                dtExport.Columns.Add(Resx.CityOfWork, typeof(string));
                dtExport.Columns.Add("QRCode", typeof(string));
                dtExport.Columns.Add("Login", typeof(string));
                dtExport.Columns.Add("Password", typeof(string));
                dtExport.Columns.Add(Resx.CompanyName, typeof(string));
                dtExport.Columns.Add(Resx.TypeOfInsurance, typeof(string));
                dtExport.Columns.Add(Resx.InsuranceCompany, typeof(string));
                dtExport.Columns.Add(Resx.PolicyNo, typeof(string));
                dtExport.Columns.Add(Resx.InsuranceStartDate, typeof(string));
                dtExport.Columns.Add(Resx.InsuranceEndDate, typeof(string));
                dtExport.Columns.Add("Ficha/Exame de aptidão", typeof(string));
                dtExport.Columns.Add("Data da realização Ficha/Exame de aptidão", typeof(string));
                dtExport.Columns.Add("Data de validade Ficha/Exame de aptidão", typeof(string));
                dtExport.Columns.Add(Resx.ExitDate, typeof(string));

                // One export row per employee. Date columns pass through the blanking rules below
                // first.
                for (int r = 0; r < dtEmployees.Rows.Count; r++)
                {
                    string identityTicketDate = "";
                    // The identity document date is written as yyyy-MM-dd only when its year is
                    // after 2000, otherwise as blank. For example, a year of 1900 exports as an
                    // empty cell.
                    DateTime oDate = Convert.ToDateTime(dtEmployees.Rows[r]["identityTicketDate"]);
                    if (oDate.Year > 2000)
                    {
                        identityTicketDate = oDate.ToString("yyyy-MM-dd");
                    }
                    // A card value or QR value of "0" is exported as blank.
                    string card = dtEmployees.Rows[r]["card"].ToString();
                    if (card == "0")
                        card = "";
                    string qrode = dtEmployees.Rows[r]["qrcode"].ToString();
                    if (qrode == "0")
                        qrode = "";
                    // TryParse reuses oDate as its out variable. Any value that fails to parse, or
                    // whose year is not after 1900, becomes blank.
                    string publicFunctionJoinDate = dtEmployees.Rows[r]["publicFunctionJoinDate"].ToString();
                    if (publicFunctionJoinDate != "" && DateTime.TryParse(publicFunctionJoinDate, out oDate))
                    {
                        if (oDate.Year > 1900)
                        {
                            publicFunctionJoinDate = oDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            publicFunctionJoinDate = "";
                        }
                    }
                    else
                    {
                        publicFunctionJoinDate = "";
                    }

                    // Insurance start and end, exam date and expiration date are blanked when they
                    // equal the insurance-start default that the insert path writes. Any other
                    // parsed value is written as yyyy-MM-dd, and unparseable text becomes blank.
                    string insuranceStartDate = dtEmployees.Rows[r]["insuranceStartDate"].ToString();
                    if (insuranceStartDate != "" && DateTime.TryParse(insuranceStartDate, out oDate))
                    {
                        // The date is blanked only when day, month and year all match the default.
                        // A date differing in any one part is written out.
                        if (oDate.Day != 1 || oDate.Month != 1 || oDate.Year != 2000)
                        {
                            insuranceStartDate = oDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            insuranceStartDate = "";
                        }
                    }
                    else
                    {
                        insuranceStartDate = "";
                    }


                    string insuranceEndDate = dtEmployees.Rows[r]["insuranceEndDate"].ToString();
                    if (insuranceEndDate != "" && DateTime.TryParse(insuranceEndDate, out oDate))
                    {
                        if (oDate.Day != 1 || oDate.Month != 1 || oDate.Year != 2000)
                        {
                            insuranceEndDate = oDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            insuranceEndDate = "";
                        }
                    }
                    else
                    {
                        insuranceEndDate = "";
                    }

                    string exameDate = dtEmployees.Rows[r]["exameDate"].ToString();
                    if (exameDate != "" && DateTime.TryParse(exameDate, out oDate))
                    {
                        if (oDate.Day != 1 || oDate.Month != 1 || oDate.Year != 2000)
                        {
                            exameDate = oDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            exameDate = "";
                        }
                    }
                    else
                    {
                        exameDate = "";
                    }

                    string expirationDate = dtEmployees.Rows[r]["expirationDate"].ToString();
                    if (expirationDate != "" && DateTime.TryParse(expirationDate, out oDate))
                    {
                        if (oDate.Day != 1 || oDate.Month != 1 || oDate.Year != 2000)
                        {
                            expirationDate = oDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            expirationDate = "";
                        }
                    }
                    else
                    {
                        expirationDate = "";
                    }

                    // The exit date is blanked when it equals the default exit date used on
                    // import, so employees without a real exit date show an empty cell.
                    string exitDate = dtEmployees.Rows[r]["exitDate"].ToString();
                    if (exitDate != "" && DateTime.TryParse(exitDate, out oDate))
                    {
                        // This check matches the three parts of that default exit date.
                        if (oDate.Day != 31 || oDate.Month != 12 || oDate.Year != 2100)
                        {
                            exitDate = oDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            exitDate = "";
                        }
                    }
                    else
                    {
                        exitDate = "";
                    }

                    // The values are positional and must follow the column order above. Birth and
                    // join dates are passed as yyyy-MM-dd strings into DateTime columns and
                    // converted when the row is added. The Password cell is always written empty,
                    // and the Login cell comes from username.
                    dtExport.Rows.Add(Convert.ToInt32(dtEmployees.Rows[r]["number"]), dtEmployees.Rows[r]["name"].ToString(),
                                        Convert.ToDateTime(dtEmployees.Rows[r]["dateBirth"]).ToString("yyyy-MM-dd"), Convert.ToDateTime(dtEmployees.Rows[r]["joinDate"]).ToString("yyyy-MM-dd"),
                                        Convert.ToInt32(dtEmployees.Rows[r]["gender"]), Convert.ToInt32(dtEmployees.Rows[r]["maritalStatus"]), dtEmployees.Rows[r]["department"].ToString(),
                                        dtEmployees.Rows[r]["identityTicket"].ToString(), identityTicketDate, dtEmployees.Rows[r]["fiscalNumber"].ToString(), dtEmployees.Rows[r]["socialSecurity"].ToString(),
                                        dtEmployees.Rows[r]["passportNumber"].ToString(), dtEmployees.Rows[r]["rhEmployeeNumber"].ToString(),
                                        dtEmployees.Rows[r]["nib"].ToString(), dtEmployees.Rows[r]["address"].ToString(), dtEmployees.Rows[r]["postalCode"].ToString(),
                                        dtEmployees.Rows[r]["city"].ToString(), dtEmployees.Rows[r]["nationality"].ToString(), dtEmployees.Rows[r]["personalHousePhone"].ToString(),
                                        dtEmployees.Rows[r]["personalMobilePhone"].ToString(), dtEmployees.Rows[r]["personalEmail"].ToString(), dtEmployees.Rows[r]["companyPhone"].ToString(),
                                        dtEmployees.Rows[r]["companyMobilePhone"].ToString(), dtEmployees.Rows[r]["companyEmail"].ToString(), Convert.ToInt32(dtEmployees.Rows[r]["enable"]),
                                        dtEmployees.Rows[r]["deviceName"].ToString(), "", "", "",
                                        card, dtEmployees.Rows[r]["workCity"].ToString(), qrode, dtEmployees.Rows[r]["username"].ToString(), "",
                                        dtEmployees.Rows[r]["companyName"].ToString(), dtEmployees.Rows[r]["insuranceType"].ToString(), dtEmployees.Rows[r]["insuranceCompany"].ToString(),
                                        dtEmployees.Rows[r]["insurancePolicy"].ToString(), insuranceStartDate, insuranceEndDate, dtEmployees.Rows[r]["aptitudeExam"].ToString(), exameDate, expirationDate, exitDate);
                }

                // The whole table becomes one worksheet named with the localized "Employees" text,
                // and the header row comes from the column names.
                wb.Worksheets.Add(dtExport, Resx.Employees);

                // Widens every column of the first sheet to fit its contents.
                wb.Worksheet(1).Columns().AdjustToContents();

                // Writes the file to disk. The existence check below decides whether a download
                // window is opened.
                wb.SaveAs(fullPath);
                FileInfo toDownload = new FileInfo(fullPath);
                if (toDownload.Exists)
                {
                    // The download URL uses the portal base URL plus the same Downloads/Excel
                    // folder, so this only works if that folder is served under PortalUrl.
                    string url = DataLayer.PortalUrl + "Downloads/Excel/" + toDownload.Name;

                    // A startup script opens the file in a new browser window after the response
                    // loads. The "OpenWindow" key is shared with the template export.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, including a missing folder or a conversion error on a stored value, is
            // logged with an empty message, and the user is not told.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Writes an .xlsx that has only the header row of the employee export, with the same columns
    /// in the same order, and opens it in a new window. Errors are logged only.
    /// </summary>
    protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
    {
        try
        {
            string _uploadFile = Server.MapPath("~");
            if (!_uploadFile.EndsWith("\\"))
            {
                _uploadFile = _uploadFile + "\\";
            }

            string filePath = _uploadFile + "Downloads\\Excel";
            // Unlike the employee export, the name has no random suffix. Two template requests in
            // the same second get the same path.
            string fullPath = filePath + "\\" + Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
            AccessUtils.AccessUtils.Log.Debug("FileName: " + fullPath);

            XLWorkbook wb = new XLWorkbook();

            // The columns and headers are the same as in ASPxButtonExportCurrentExcel_Click. The
            // table has no rows, so the sheet holds only the header row.
            DataTable dtExport = new DataTable();
            dtExport.Columns.Add(Resx.Number, typeof(int));
            dtExport.Columns.Add(Resx.Name, typeof(string));
            dtExport.Columns.Add(Resx.DateBirth, typeof(DateTime));
            dtExport.Columns.Add(Resx.AdmissionDate, typeof(DateTime));
            dtExport.Columns.Add(Resx.Gender, typeof(int));
            dtExport.Columns.Add(Resx.MaritalStatus, typeof(int));
            dtExport.Columns.Add(Resx.Department, typeof(string));
            dtExport.Columns.Add(Resx.IdentityCard, typeof(string));
            dtExport.Columns.Add(Resx.ExpirationDate, typeof(string));
            dtExport.Columns.Add(Resx.FiscalNumber, typeof(string));
            dtExport.Columns.Add(Resx.SocialSecurity, typeof(string));
            dtExport.Columns.Add(Resx.Passport, typeof(string));
            dtExport.Columns.Add(Resx.ErpCode, typeof(string));
            dtExport.Columns.Add(Resx.NIB, typeof(string));
            dtExport.Columns.Add(Resx.Address, typeof(string));
            dtExport.Columns.Add(Resx.PostalCode, typeof(string));
            dtExport.Columns.Add(Resx.City, typeof(string));
            dtExport.Columns.Add(Resx.Nationality, typeof(string));
            dtExport.Columns.Add(Resx.Phone, typeof(string));
            dtExport.Columns.Add(Resx.MobilePhone, typeof(string));
            dtExport.Columns.Add(Resx.Email, typeof(string));
            dtExport.Columns.Add(Resx.CompanyPhone, typeof(string));
            dtExport.Columns.Add(Resx.CompanyMobilePhone, typeof(string));
            dtExport.Columns.Add(Resx.CompanyEmail, typeof(string));
            dtExport.Columns.Add(Resx.Enable, typeof(int));
            dtExport.Columns.Add(Resx.DeviceName, typeof(string));
            dtExport.Columns.Add(Resx.DatePublicServiceEntry, typeof(string));
            dtExport.Columns.Add(Resx.ProfessionalSituation, typeof(string));
            dtExport.Columns.Add(Resx.NumberProfessionalSituation, typeof(string));
            dtExport.Columns.Add(Resx.Card, typeof(string));
            dtExport.Columns.Add(Resx.CityOfWork, typeof(string));
            dtExport.Columns.Add("QRCode", typeof(string));
            dtExport.Columns.Add("Login", typeof(string));
            dtExport.Columns.Add("Password", typeof(string));
            dtExport.Columns.Add(Resx.CompanyName, typeof(string));
            dtExport.Columns.Add(Resx.TypeOfInsurance, typeof(string));
            dtExport.Columns.Add(Resx.InsuranceCompany, typeof(string));
            dtExport.Columns.Add(Resx.PolicyNo, typeof(string));
            dtExport.Columns.Add(Resx.InsuranceStartDate, typeof(string));
            dtExport.Columns.Add(Resx.InsuranceEndDate, typeof(string));
            dtExport.Columns.Add("Ficha/Exame de aptidão", typeof(string));
            dtExport.Columns.Add("Data da realização Ficha/Exame de aptidão", typeof(string));
            dtExport.Columns.Add("Data de validade Ficha/Exame de aptidão", typeof(string));
            dtExport.Columns.Add(Resx.ExitDate, typeof(string));

            // An empty table still produces a worksheet with its header row.
            wb.Worksheets.Add(dtExport, Resx.Employees);

            wb.Worksheet(1).Columns().AdjustToContents();

            // Saves the file into the same download folder used by the employee export.
            wb.SaveAs(fullPath);
            FileInfo toDownload = new FileInfo(fullPath);
            if (toDownload.Exists)
            {
                string url = DataLayer.PortalUrl + "Downloads/Excel/" + toDownload.Name;

                // Opens the file for download the same way as the employee export.
                ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    #endregion Events
}
