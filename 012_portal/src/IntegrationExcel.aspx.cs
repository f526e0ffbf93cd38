/*
 * Lets a signed-in user preview an Excel workbook of employees and import chosen rows, and export
 * either the current employees or an empty template as .xlsx. On a first load Page_Load stores a
 * fresh temp folder path in the session; UploadFile saves the uploaded workbook there, reads its
 * first sheet into the session-held dtExcel and builds the grid with a checkbox column and a
 * hidden random key. Every later postback rebinds the grid from dtExcel. ButtonImport_Click needs
 * that rebinding before it reads the ticked rows by position and creates or updates employees,
 * cards, QR codes, users and aptitude exams. Both export handlers write the same 44-column layout
 * that the import reads by index.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using ExcelDataReader;
using AccessLogic;
using AccessUtils;

public partial class IntegrationExcel : BasePage
{
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel MainGridPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected Button ButtonUploadDocument;
    protected FileUpload FileUploadDocument;
    protected Label Label1;
    protected ASPxButton ButtonImport;
    /// <summary>
    /// When ticked, rows whose employee number is not yet stored are inserted; when clear, such
    /// rows are only logged and skipped.
    /// </summary>
    protected ASPxCheckBox ASPxCheckBoxAddEmployee;
    /// <summary>
    /// When ticked, rows whose employee number already exists update that employee, with blank
    /// sheet cells falling back to the stored values; when clear, such rows are only logged and
    /// skipped.
    /// </summary>
    protected ASPxCheckBox ASPxCheckBoxUpdateEmployees;
    protected ASPxButton ASPxButtonExportCurrentExcel;
    protected ASPxButton ASPxButtonExportTemplate;
    /// <summary>
    /// Preview grid of the uploaded sheet; its row selection decides which rows the import
    /// processes, and its key is the hidden random id column added in UploadFile.
    /// </summary>
    protected ASPxGridView ASPxGridView1;

    /// <summary>
    /// First sheet of the uploaded workbook, kept in session state so it outlives the request that
    /// uploaded it; null until a file is read and reset to null on each fresh, non-postback load.
    /// Session.Add replaces any earlier table stored under the same key.
    /// </summary>
    private DataTable dtExcel
    {
        get { return (DataTable)Session["dtExcel"]; }
        set { Session.Add("dtExcel", value); }
    }

    /// <summary>
    /// Per-session folder under the site's temp directory where uploads are saved; set once on a
    /// fresh load and reused by every UploadFile call in that session.
    /// </summary>
    private string tempPath
    {
        get { return (string)Session["tempPath"]; }
        set { Session.Add("tempPath", value); }
    }

    #region Events

    /// <summary>
    /// Runs on every request. A new session or a missing AcTrack sends the user to login. Otherwise
    /// a fresh load resets the preview, writes audit and access logs and prepares a temp folder,
    /// while postbacks and callbacks rebind the grid from the session table so that selection and
    /// GetDataRow work in the event handlers that run afterwards.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Checked before anything else because the steps below use AcTrack; the return stops the
        // rest of Page_Load after the redirect call.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Attach UploadFile js to upload document
        FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";
        // Runs on every request, not just the first, so the button captions are set again after
        // each postback.
        loadLanguageResources();

        // Only a first, non-postback request lands here; any postback or callback, including the
        // upload and import requests, takes the else branch.
        if (!IsCallback && !IsPostBack)
        {
            // Clears a table left in the session by an earlier visit to this page, so the grid
            // starts empty and ButtonImport_Click refuses to run until a new file is read.
            dtExcel = null;

            // The view message is formatted once per language (PT, EN, FR, ES) with the product
            // name, and the four results are joined with spaces into a single audit text.
            string strPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), "Microsoft Excel");
            string strEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), "Microsoft Excel");
            string strFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), "Microsoft Excel");
            string strES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), "Microsoft Excel");

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");

            // Access log entry for this page view, recording user id, login, account and the
            // requested path.
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // MapPath of the site root may come back with or without a trailing backslash; adding
            // one when it is missing keeps the concatenation below from fusing the root and 'temp'
            // into one folder name.
            string path = Server.MapPath("~");
            if (!path.EndsWith("\\")) path += "\\";
            // An 8-character random folder name keeps parallel sessions from sharing an upload
            // folder; the path is stored before the folder is created, so it is set even if
            // creation fails.
            tempPath = path + "temp\\" + AccessUtils.AccessUtils.RandomString(8);
            try
            {
                // CreateDirectory also creates the parent temp folder when it is missing and does
                // nothing if the folder already exists.
                Directory.CreateDirectory(tempPath);
            }
            catch (Exception exception)
            {
                // A failure here is only logged and the page keeps loading.
                AccessUtils.AccessUtils.Log.Error("", exception);
            }
        }
        else
        {
            // After an upload the session holds the sheet; binding it again here restores the
            // grid's rows on each round trip. KeyFieldName names the hidden id column that
            // UploadFile added to the table.
            if (dtExcel != null)
            {
                ASPxGridView1.KeyFieldName = "id";
                ASPxGridView1.DataSource = dtExcel;
                ASPxGridView1.Visible = true;
                ASPxGridView1.DataBind();
            }
        }
    }

    /// <summary>
    /// Calls setLanguageFromSelect before reading the captions, so the Resx lookups for the load
    /// and import buttons run after whatever language it sets.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ButtonUploadDocument.Text = AccessLogic.Resources.Localization.Resx.Load;
        ButtonImport.Text = AccessLogic.Resources.Localization.Resx.Import;
    }

    /// <summary>
    /// Imports the ticked grid rows as employees. Each row needs an integer employee number in
    /// column 0 and a non-empty name in column 1, or it is skipped. Existing numbers are updated
    /// only when the update checkbox is ticked and new numbers inserted only when the add checkbox
    /// is ticked; after the employee call, the card, QR code, user login and aptitude exam from the
    /// row are attached. Any exception that escapes aborts the remaining rows and shows a generic
    /// error.
    /// </summary>
    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        // At least two rows are required because the first sheet row is read as data, not as
        // headers: a file holding only a header row gives Rows.Count 1 and is rejected. A header
        // row that does get through is skipped later because a caption such as the exported Number
        // heading does not parse as an integer.
        if ((dtExcel == null) || (dtExcel.Rows.Count <= 1))
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.NoUsersToImportPlease, "Error", "");
            return;
        }

        // License limit check, made once before any row is processed; the loop below inserts rows
        // without checking the limit again.
        if (AcTrack.HasReachedUsersLimit(0))
        {
            ShowAlertBox(string.Format(AccessLogic.Resources.Localization.Resx.Version0OnlySupports1Employees, AcTrack.AppVersionName, AcTrack.NumberUsers), "Warning", "IntegrationExcel.aspx");
            return;
        }

        // In cloud mode the stored employee count is also compared to the cloud allowance; a count
        // exactly equal to the limit already blocks the import. Like the check above, this runs
        // once per import, not once per row.
        if (DataLayer.UseCloud)
        {
            int numEmployees = AcTrack.DataLayer.GetNumberOfUsersCloud();
            if (numEmployees >= AcTrack.NumberUsersCloud)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.EmployeesLimitTheCloudVersionHit, "Warning", "IntegrationExcel.aspx");
                return;
            }
        }

        try
        {

            // One slot per visible grid row: slot i holds i when row i is ticked and -1 otherwise,
            // so the later loop can skip unticked rows while keeping the order of the visible
            // rows.
            int[] myArray = new int[ASPxGridView1.VisibleRowCount];
            int numSelected = 0;
            //NOTE: we must use the Visual index in our selection loop not the Data base index.
            for (int i = 0; i < ASPxGridView1.VisibleRowCount; i++)
            {
                // IsRowSelected and GetDataRow both take visible indexes, which is why the array
                // stores visible positions rather than positions in dtExcel.
                if (ASPxGridView1.Selection.IsRowSelected(i))
                {
                    myArray[i] = i;
                    numSelected++;
                }
                else
                {
                    myArray[i] = -1;
                }
            }


            // An empty grid ends the import with no alert, audit entry or department reload; a
            // grid with rows but none ticked carries on and reports success without importing
            // anything.
            if (myArray.Length == 0)
            {
                return;
            }

            AccessUtils.AccessUtils.Log.Debug("Proccess excel file");

            // Rows are handled one at a time in grid order, and every write for a row is made
            // before the next row starts.
            foreach (int index in myArray)
            {
                if (index != -1)
                {
                    // GetDataRow returns the dtExcel row behind the visible index, and its cells
                    // are read by position: 0 number, 1 name, 2 birth date, and so on up to 43
                    // exit date, matching the export layout.
                    DataRow dr = ASPxGridView1.GetDataRow(index);

                    int number = -1;
                    // Example: '1024' with a filled name cell passes; a header caption, '12.5', or
                    // any row with an empty name cell is skipped without a log line.
                    if (int.TryParse(dr[0].ToString(), out number) && (dr[1].ToString() != ""))
                    {
                        // Captured once per row so the default dates below and the equality tests
                        // in the update branch compare against the very same instant; a second
                        // DateTime.Now call there would give a different value and the tests would
                        // not match.
                        DateTime now = DateTime.Now;
                        AccessUtils.AccessUtils.Log.Debug("Process number: " + number);

                        string name = dr[1].ToString();
                        // Defaults double as markers: in the update branch a value still equal to
                        // one of them is taken to mean the cell was empty, and the stored value is
                        // used instead. For a new employee they are saved as they stand, e.g. a
                        // birth date exactly one year before the import.
                        DateTime birthDate = now.AddYears(-1);
                        DateTime joinDate = now;
                        // 2100-12-31 marks an open-ended exit date; the export writes this value
                        // back as a blank cell.
                        DateTime exitDate = new DateTime(2100, 12, 31);
                        int gender = 0;
                        int maritalStatus = 0;
                        // Department used when column 6 is empty or names no known department.
                        // Unlike city and nationality, the update branch does not swap it for the
                        // stored department, so an updated employee whose department cell is empty
                        // ends up with this one.
                        string idDepartment = "623e6c22-5f51-469d-851e-818b95d5bf33"; //Default Department
                        string identityTicket = "";
                        DateTime identityTicketDate = now.AddYears(5);
                        string fiscalNumber = "";
                        string socialSecurity = "";
                        string passportNumber = "";
                        string employeeNumberRH = "";
                        string NIB = "";
                        string address = "";
                        string postalCode = "";
                        // Default city and nationality identifiers; in the update branch an
                        // unchanged default means the cell gave nothing usable, and the stored
                        // city or nationality is kept.
                        string idCity = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
                        string idNationality = "56a231af-85fe-4511-aca6-8a823a0ee22a";
                        string personalHousePhone = "";
                        string personalMobilePhone = "";
                        string personalEmail = "";
                        string companyPhone = "";
                        string companyMobilePhone = "";
                        string companyEmail = "";
                        // Device name starts as the employee name and is replaced only by a
                        // non-empty column 25.
                        string deviceName = name;
                        // 1900-01-01 is the default for dates the sheet may leave empty: public
                        // service entry, insurance start and end, and the aptitude exam date and
                        // expiry.
                        DateTime publicServiceJoinDate = new DateTime(1900, 1, 1);
                        string publicFunction = "";
                        string publicFunctionCategory = "";
                        string qrcode = "";
                        string username = "";
                        string password = "";

                        // Fields from columns 34 to 43 are read only when dtExcel has enough
                        // columns to hold them.
                        string companyName = "";
                        string insuranceType = "";
                        string insuranceCompany = "";
                        string insurancePolicy = "";
                        DateTime insuranceStartDate = new DateTime(1900, 1, 1);
                        DateTime insuranceEndDate = new DateTime(1900, 1, 1);
                        string aptitudeExam = "";
                        DateTime aptitudeExamDate = new DateTime(1900, 1, 1);
                        DateTime aptitudeExpirationDate = new DateTime(1900, 1, 1);

                        // Birth date is parsed only when the cell has text; Convert.ToDateTime
                        // accepts DateTime cells as well as date strings in the server's culture,
                        // and any parse failure leaves the default in place without logging.
                        if (dr[2].ToString() != "")
                        {
                            try
                            {
                                birthDate = Convert.ToDateTime(dr[2]);
                            }
                            catch
                            {
                            }
                        }
                        // Join date follows the same rule, keeping the import instant when the
                        // cell is empty or unreadable.
                        if (dr[3].ToString() != "")
                        {
                            try
                            {
                                joinDate = Convert.ToDateTime(dr[3]);
                            }
                            catch
                            {
                            }
                        }

                        // Gender accepts a number or a Portuguese word. Numbers above 1 collapse
                        // to 0 (2 becomes 0) while negative numbers are kept as given; words in
                        // neither list below leave 0.
                        if (dr[4].ToString() != "")
                        {
                            int gen = -1;
                            if (int.TryParse(dr[4].ToString(), out gen))
                            {
                                gender = gen;
                                if (gender > 1)
                                    gender = 0;
                            }
                            else
                            {
                                // Case-insensitive match on masculine words and abbreviations
                                // gives 0; the feminine list that follows gives 1.
                                if (dr[4].ToString().Equals("masculino", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("m.", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("masc.", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("m", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("masc", StringComparison.OrdinalIgnoreCase))
                                {
                                    gender = 0;
                                }
                                else if (dr[4].ToString().Equals("feminino", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("f.", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("fem.", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("f", StringComparison.OrdinalIgnoreCase)
                                    || dr[4].ToString().Equals("fem", StringComparison.OrdinalIgnoreCase))
                                {
                                    gender = 1;
                                }
                            }
                        }

                        // Marital status likewise takes a number from 0 to 5, with anything above
                        // 5 becoming 0, or a word: single 0, married 1, divorced 2, widowed 3, de
                        // facto union 4, separated 5. Unknown words keep 0.
                        if (dr[5].ToString() != "")
                        {
                            int maritalS = -1;
                            if (int.TryParse(dr[5].ToString(), out maritalS))
                            {
                                maritalStatus = maritalS;
                                if (maritalStatus > 5)
                                    maritalStatus = 0;
                            }
                            else
                            {
                                if (dr[5].ToString().Equals("solteiro", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("solteira", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("solt.", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("solt", StringComparison.OrdinalIgnoreCase))
                                {
                                    maritalStatus = 0;
                                }
                                else if (dr[5].ToString().Equals("casado", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("casada", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("cas.", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("cas", StringComparison.OrdinalIgnoreCase))
                                {
                                    maritalStatus = 1;
                                }
                                else if (dr[5].ToString().Equals("divorciado", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("divorciada", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("div.", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("div", StringComparison.OrdinalIgnoreCase))
                                {
                                    maritalStatus = 2;
                                }
                                else if (dr[5].ToString().Equals("viuvo", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("viúvo", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Both spellings, with and without the accent, are listed
                                    // because the comparison ignores case but not diacritics.
                                    maritalStatus = 3;
                                }
                                else if (dr[5].ToString().Equals("união de facto", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("uniao de facto", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("união facto", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("uniao facto", StringComparison.OrdinalIgnoreCase))
                                {
                                    maritalStatus = 4;
                                }
                                else if (dr[5].ToString().Equals("separado", StringComparison.OrdinalIgnoreCase)
                                    || dr[5].ToString().Equals("separada", StringComparison.OrdinalIgnoreCase))
                                {
                                    maritalStatus = 5;
                                }
                            }
                        }

                        // Column 6 may hold a department GUID, used as given without checking that
                        // it exists, or a department name, trimmed and looked up; the first match
                        // wins and no match keeps the default.
                        if (dr[6].ToString() != "")
                        {

                            Guid aux;
                            if (Guid.TryParse(dr[6].ToString(), out aux))
                            {
                                //Is Guid use it
                                idDepartment = aux.ToString();
                            }
                            else
                            {
                                DataTable dtDepartment = AcTrack.Departments.GetDepartmentByName(dr[6].ToString().Trim());
                                if ((dtDepartment != null) && (dtDepartment.Rows.Count > 0))
                                {
                                    idDepartment = dtDepartment.Rows[0]["idDepartment"].ToString();
                                }
                            }
                        }

                        // Identity number is copied as-is, so an empty cell gives an empty string;
                        // the update branch treats that and '-1' as not supplied.
                        identityTicket = dr[7].ToString();

                        // Identity document date defaults to five years after the import instant
                        // when the cell is empty or unparsable.
                        if (dr[8].ToString() != "")
                        {
                            try
                            {
                                identityTicketDate = Convert.ToDateTime(dr[8]);
                            }
                            catch
                            {
                            }
                        }
                        // Text columns 9 to 15 are copied verbatim, empty cells included; numeric
                        // cells become their ToString text.
                        fiscalNumber = dr[9].ToString();
                        socialSecurity = dr[10].ToString();
                        passportNumber = dr[11].ToString();
                        employeeNumberRH = dr[12].ToString();
                        NIB = dr[13].ToString();
                        address = dr[14].ToString();
                        postalCode = dr[15].ToString();

                        // City: a GUID is used as given; otherwise the untrimmed cell text is
                        // looked up by name and the first match's idCity is used.
                        if (dr[16].ToString() != "")
                        {
                            Guid aux;
                            if (Guid.TryParse(dr[16].ToString(), out aux))
                            {
                                //Is Guid use it
                                idCity = aux.ToString();
                            }
                            else
                            {
                                DataTable dtCity = AcTrack.Param.AllAuxTab.GetCitiesByName(dr[16].ToString());
                                if ((dtCity != null) && (dtCity.Rows.Count > 0))
                                {
                                    idCity = dtCity.Rows[0]["idCity"].ToString();
                                }
                            }
                        }
                        // Nationality follows the same GUID-or-name rule, keeping the default when
                        // nothing matches.
                        if (dr[17].ToString() != "")
                        {
                            Guid aux;
                            if (Guid.TryParse(dr[17].ToString(), out aux))
                            {
                                //Is Guid use it
                                idNationality = aux.ToString();
                            }
                            else
                            {
                                DataTable dtMissionTypeIn = AcTrack.Param.AllAuxTab.GetNationalitiesByName(dr[17].ToString());
                                if ((dtMissionTypeIn != null) && (dtMissionTypeIn.Rows.Count > 0))
                                {
                                    idNationality = dtMissionTypeIn.Rows[0]["idNationality"].ToString();
                                }
                            }
                        }
                        // Contact columns 18 to 23 are copied as text; empty cells stay empty for
                        // the update branch to fill from the stored record.
                        personalHousePhone = dr[18].ToString();
                        personalMobilePhone = dr[19].ToString();
                        personalEmail = dr[20].ToString();
                        companyPhone = dr[21].ToString();
                        companyMobilePhone = dr[22].ToString();
                        companyEmail = dr[23].ToString();

                        // Status defaults to enabled. Column 24 is matched against active and
                        // inactive words in either spelling, then '1' and '0', then anything
                        // bool.TryParse accepts such as 'True' or 'false'; other text, e.g. 'yes',
                        // leaves the employee enabled.
                        bool enable = true;
                        if (dr[24].ToString() != "")
                        {
                            if ((dr[24].ToString().ToLower() == "ativo") || (dr[24].ToString().ToLower() == "activo") || (dr[24].ToString().ToLower() == "ativa") || (dr[24].ToString().ToLower() == "activa"))
                            {
                                enable = true;
                            }
                            else if ((dr[24].ToString().ToLower() == "inativo") || (dr[24].ToString().ToLower() == "inactivo") || (dr[24].ToString().ToLower() == "inativa") || (dr[24].ToString().ToLower() == "inactiva"))
                            {
                                enable = false;
                            }
                            else if (dr[24].ToString().ToLower() == "1")
                            {
                                enable = true;
                            }
                            else if (dr[24].ToString().ToLower() == "0")
                            {
                                enable = false;
                            }
                            else
                            {
                                bool aux = false;
                                if (bool.TryParse(dr[24].ToString(), out aux))
                                {
                                    enable = aux;
                                }
                            }
                        }

                        // A non-empty column 25 replaces the device name that defaulted to the
                        // employee name.
                        if (dr[25].ToString() != "")
                        {
                            deviceName = dr[25].ToString();
                        }

                        // Public service entry date and the two text fields after it are read only
                        // when their cells are non-empty.
                        if (dr[26].ToString() != "")
                        {
                            try
                            {
                                publicServiceJoinDate = Convert.ToDateTime(dr[26]);
                            }
                            catch
                            {
                            }
                        }
                        if (dr[27].ToString() != "")
                        {
                            publicFunction = dr[27].ToString();
                        }
                        if (dr[28].ToString() != "")
                        {
                            publicFunctionCategory = dr[28].ToString();
                        }


                        // Columns from 29 onward are optional: each read is guarded by the table's
                        // column count, so a narrower sheet simply leaves the default.
                        string card = "";
                        if ((dtExcel.Columns.Count > 29) && dr[29].ToString() != "")
                        {
                            card = dr[29].ToString();
                        }

                        // Work city uses the same GUID-or-name lookup as column 16 but stays empty
                        // when nothing matches.
                        string workCity = "";
                        if ((dtExcel.Columns.Count > 30) && dr[30].ToString() != "")
                        {
                            Guid aux;
                            if (Guid.TryParse(dr[30].ToString(), out aux))
                            {
                                //Is Guid use it
                                workCity = aux.ToString();
                            }
                            else
                            {
                                DataTable dtCity = AcTrack.Param.AllAuxTab.GetCitiesByName(dr[30].ToString());
                                if ((dtCity != null) && (dtCity.Rows.Count > 0))
                                {
                                    workCity = dtCity.Rows[0]["idCity"].ToString();
                                }
                            }
                        }

                        // QR code text, login and password come from columns 31 to 33; a QR code
                        // or user is created later only when these are non-empty.
                        if ((dtExcel.Columns.Count > 31) && (dr[31] != null) && dr[31].ToString() != "")
                        {
                            qrcode = dr[31].ToString();
                        }

                        if ((dtExcel.Columns.Count > 32) && (dr[32] != null) && dr[32].ToString() != "")
                        {
                            username = dr[32].ToString();
                        }

                        if ((dtExcel.Columns.Count > 33) && (dr[33] != null) && dr[33].ToString() != "")
                        {
                            password = dr[33].ToString();
                        }

                        if ((dtExcel.Columns.Count > 34) && (dr[34] != null) && dr[34].ToString() != "")
                        {
                            companyName = dr[34].ToString();
                        }

                        if ((dtExcel.Columns.Count > 35) && (dr[35] != null) && dr[35].ToString() != "")
                        {
                            insuranceType = dr[35].ToString();
                        }

                        if ((dtExcel.Columns.Count > 36) && (dr[36] != null) && dr[36].ToString() != "")
                        {
                            insuranceCompany = dr[36].ToString();
                        }

                        if ((dtExcel.Columns.Count > 37) && (dr[37] != null) && dr[37].ToString() != "")
                        {
                            insurancePolicy = dr[37].ToString();
                        }

                        // Insurance dates keep 1900-01-01 when the column is missing, empty or
                        // unparsable.
                        if ((dtExcel.Columns.Count > 38) && (dr[38] != null) && dr[38].ToString() != "")
                        {
                            try
                            {
                                insuranceStartDate = Convert.ToDateTime(dr[38]);
                            }
                            catch
                            {
                            }
                        }

                        if ((dtExcel.Columns.Count > 39) && (dr[39] != null) && dr[39].ToString() != "")
                        {
                            try
                            {
                                insuranceEndDate = Convert.ToDateTime(dr[39]);
                            }
                            catch
                            {
                            }
                        }

                        if ((dtExcel.Columns.Count > 40) && (dr[40] != null) && dr[40].ToString() != "")
                        {
                            aptitudeExam = dr[40].ToString();
                        }

                        // Exam date and expiry are used only when column 40 names an exam; on
                        // their own they have no effect.
                        if ((dtExcel.Columns.Count > 41) && (dr[41] != null) && dr[41].ToString() != "")
                        {
                            try
                            {
                                aptitudeExamDate = Convert.ToDateTime(dr[41]);
                            }
                            catch
                            {
                            }
                        }

                        if ((dtExcel.Columns.Count > 42) && (dr[42] != null) && dr[42].ToString() != "")
                        {
                            try
                            {
                                aptitudeExpirationDate = Convert.ToDateTime(dr[42]);
                            }
                            catch
                            {
                            }
                        }

                        // A readable exit date replaces the open-ended 2100-12-31 default.
                        if ((dtExcel.Columns.Count > 43) && (dr[43] != null) && dr[43].ToString() != "")
                        {
                            try
                            {
                                exitDate = Convert.ToDateTime(dr[43]);
                            }
                            catch
                            {
                            }
                        }


                        //Check if employee number exists
                        DataTable dt = AcTrack.Employees.GetEmployeeFromNumber(number, true, false);
                        // A non-empty result means the number is already stored; the first
                        // returned row serves as the stored record throughout this branch.
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {
                            //Exists
                            if (!ASPxCheckBoxUpdateEmployees.Checked)
                            {
                                //Not check, ignore
                                AccessUtils.AccessUtils.Log.Debug("Number exists, ignore update");
                            }
                            else
                            {
                                //Yes, update only if exists data in the excel
                                AccessUtils.AccessUtils.Log.Debug("Number exists, Update employee");
                                // Update merge: each field still at its default or empty is
                                // replaced by the stored value, so a sheet holding only number and
                                // name keeps the rest of the record. Dates are compared against
                                // the same now that produced the defaults.
                                if ((birthDate == now.AddYears(-1)) && dt.Rows[0]["dateBirth"].ToString() != "")
                                {
                                    birthDate = Convert.ToDateTime(dt.Rows[0]["dateBirth"]);
                                }
                                if ((joinDate == now) && dt.Rows[0]["joinDate"].ToString() != "")
                                {
                                    joinDate = Convert.ToDateTime(dt.Rows[0]["joinDate"]);
                                }
                                if ((exitDate == new DateTime(2100, 12, 31)) && dt.Rows[0]["exitDate"].ToString() != "")
                                {
                                    exitDate = Convert.ToDateTime(dt.Rows[0]["exitDate"]);
                                }
                                // Gender 0 is both the default and the masculine value, so a row
                                // giving 0 or a masculine word keeps whatever gender is stored.
                                if (gender == 0)
                                {
                                    gender = Convert.ToInt32(dt.Rows[0]["gender"]);
                                }
                                // '-1' is treated like an empty cell for identity and fiscal
                                // numbers.
                                if ((identityTicket == "-1") || (identityTicket == ""))
                                {
                                    identityTicket = dt.Rows[0]["identityTicket"].ToString();
                                }
                                if ((identityTicketDate == now.AddYears(5)) && dt.Rows[0]["identityTicketDate"].ToString() != "")
                                {
                                    identityTicketDate = Convert.ToDateTime(dt.Rows[0]["identityTicketDate"]);
                                }
                                if ((fiscalNumber == "-1") || (fiscalNumber == ""))
                                {
                                    fiscalNumber = dt.Rows[0]["fiscalNumber"].ToString();
                                }
                                if (socialSecurity == "")
                                {
                                    socialSecurity = dt.Rows[0]["socialSecurity"].ToString();
                                }
                                if (passportNumber == "")
                                {
                                    passportNumber = dt.Rows[0]["passportNumber"].ToString();
                                }
                                if (address == "")
                                {
                                    address = dt.Rows[0]["address"].ToString();
                                }
                                if (postalCode == "")
                                {
                                    postalCode = dt.Rows[0]["postalCode"].ToString();
                                }
                                // Comparing against the default GUID string detects that no city
                                // was resolved from the sheet; the stored city is then used.
                                if (idCity == "34e64f4f-07a3-4723-a660-27a1eef32f0d")
                                {
                                    idCity = dt.Rows[0]["city"].ToString();
                                }
                                if (idNationality == "56a231af-85fe-4511-aca6-8a823a0ee22a")
                                {
                                    idNationality = dt.Rows[0]["nationality"].ToString();
                                }
                                if (personalHousePhone == "")
                                {
                                    personalHousePhone = dt.Rows[0]["personalHousePhone"].ToString();
                                }
                                if (personalMobilePhone == "")
                                {
                                    personalMobilePhone = dt.Rows[0]["personalMobilePhone"].ToString();
                                }
                                if (personalEmail == "")
                                {
                                    personalEmail = dt.Rows[0]["personalEmail"].ToString();
                                }
                                if (companyPhone == "")
                                {
                                    companyPhone = dt.Rows[0]["companyPhone"].ToString();
                                }
                                if (companyMobilePhone == "")
                                {
                                    companyMobilePhone = dt.Rows[0]["companyMobilePhone"].ToString();
                                }
                                if (companyEmail == "")
                                {
                                    companyEmail = dt.Rows[0]["companyEmail"].ToString();
                                }

                                // A device name equal to the employee name is treated as not
                                // supplied, since that is its default; a sheet that sets column 25
                                // to exactly the name therefore keeps the stored device name.
                                if ((deviceName == "") || (deviceName == name))
                                {
                                    deviceName = dt.Rows[0]["deviceName"].ToString();
                                }

                                // Only an explicit -1 in column 5 reaches this; it is turned into
                                // 0.
                                if (maritalStatus == -1)
                                {
                                    maritalStatus = 0;
                                }
                                bool ignoreHolidays = AcTrack.Param.IgnoreHolidays;

                                // Fields the sheet does not carry, such as photo, emergency
                                // contacts, blood type, notes, stored password, identity document
                                // city, passport country and country, are passed back from the
                                // stored row so the update leaves them as they were; the stored
                                // idEmployees selects the record, and a1 and generateRandomQrcode
                                // also come from the stored row.
                                AcTrack.Employees.AddOrUpdateEmployee(number, name, gender, birthDate, idDepartment, fiscalNumber, identityTicket, identityTicketDate, dt.Rows[0]["identityTicketCity"].ToString(),
                                    passportNumber, dt.Rows[0]["passportCountry"].ToString(), joinDate, idNationality, address, postalCode, companyMobilePhone, idCity, dt.Rows[0]["country"].ToString(), personalHousePhone,
                                    personalMobilePhone, personalEmail, companyPhone, companyEmail, dt.Rows[0]["password"].ToString(), dt.Rows[0]["photo"].ToString(), dt.Rows[0]["emergencyName1"].ToString(), dt.Rows[0]["emergencyPhone1"].ToString(),
                                    dt.Rows[0]["emergencyName2"].ToString(), dt.Rows[0]["emergencyPhone2"].ToString(), dt.Rows[0]["bloodType"].ToString(), enable, dt.Rows[0]["notes"].ToString(), dt.Rows[0]["idEmployees"].ToString(),
                                    false, socialSecurity, deviceName, true, DateTime.Now, false, false, "", 0,
                                    companyName, insuranceType, insuranceCompany, insurancePolicy, insuranceStartDate, insuranceEndDate, exitDate,
                                    Convert.ToDateTime(dt.Rows[0]["a1"]), Convert.ToBoolean(dt.Rows[0]["generateRandomQrcode"]));

                                // A card number is added only when the employee does not already
                                // hold that exact number; each stored card is compared as an
                                // ordinal string.
                                if (card != "")
                                {
                                    // Card errors are logged and swallowed so one bad card does
                                    // not stop the import of later rows.
                                    try
                                    {
                                        DataTable dtCardEmployee = AcTrack.Cards.GetEmployeeRFID_Card(dt.Rows[0]["idEmployees"].ToString(), false);
                                        bool addCard = true;
                                        if (dtCardEmployee != null && dtCardEmployee.Rows.Count > 0)
                                        {
                                            foreach (DataRow drCard in dtCardEmployee.Rows)
                                            {
                                                if (card == drCard["number"].ToString())
                                                {
                                                    addCard = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (addCard)
                                        {
                                            // AddRFID_Card is given the employee number, not the
                                            // employee id; a -1 result is logged and the row
                                            // carries on.
                                            if (AcTrack.Cards.AddRFID_Card(number, card, true, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, 0, "") == -1)
                                            {
                                                AccessUtils.AccessUtils.Log.Error("Error adding card to employee");
                                            }
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        AccessUtils.AccessUtils.Log.Error("Error processing card number", exception);
                                    }
                                }

                                // A QR code is added on every update that carries one, without
                                // looking for an existing code first.
                                if (qrcode != "")
                                {
                                    // QRCoder builds the code at error-correction level Q and
                                    // renders it at 8 pixels per module; the bitmap is stored as
                                    // bytes together with the text.
                                    QRCoder.QRCode codeQR = new QRCoder.QRCode(new QRCoder.QRCodeGenerator().CreateQrCode(qrcode, QRCoder.QRCodeGenerator.ECCLevel.Q));
                                    AcTrack.Employees.AddEmployeesQRCode(dt.Rows[0]["idEmployees"].ToString(), qrcode, AccessUtils.AccessUtils.Bitmap2Bytes(codeQR.GetGraphic(8)));
                                }

                                // Create the user
                                if ((username != "") && (password != ""))
                                {
                                    // A login is created only when the employee has none; a null
                                    // result from the lookup also skips creation.
                                    DataTable dtUsers = AcTrack.Users.GetUserDataByIdEmployee(dt.Rows[0]["idEmployees"].ToString());
                                    if ((dtUsers != null) && (dtUsers.Rows.Count == 0))
                                    {
                                        AcTrack.Users.AddUsers(name, personalEmail, username, password, true, personalHousePhone, dt.Rows[0]["idEmployees"].ToString());
                                    }
                                }

                                // The exam is looked up by name; an unknown name skips the exam
                                // without a log line.
                                if (aptitudeExam != "")
                                {
                                    DataTable dtExam = AcTrack.Employees.getAptitudeExamsByName(aptitudeExam);
                                    if ((dtExam != null) && (dtExam.Rows.Count > 0))
                                    {
                                        bool addExam = true;
                                        // Existing exams of the employee are scanned for one taken
                                        // on the same calendar day, whatever its type; that record
                                        // is updated with the new type, date and expiry, keeping
                                        // its description, instead of a second one being added.
                                        DataTable dtExams = AcTrack.Employees.getAllAptitudeExamsEmployee(dt.Rows[0]["idEmployees"].ToString());
                                        if ((dtExams != null) && (dtExams.Rows.Count > 0))
                                        {
                                            foreach (DataRow drExam in dtExams.Rows)
                                            {
                                                // exameDate goes through its string form, so its
                                                // text must parse in the server's culture.
                                                DateTime eDate = Convert.ToDateTime(drExam["exameDate"].ToString());
                                                if (eDate.Date == aptitudeExamDate.Date)
                                                {
                                                    addExam = false;
                                                    AcTrack.Employees.updateEmployeeExams(drExam["idAptitudeExamsEmployee"].ToString(), dt.Rows[0]["idEmployees"].ToString(), dtExam.Rows[0]["idAptitudeExams"].ToString(), aptitudeExpirationDate, aptitudeExamDate, drExam["description"].ToString());
                                                    break;
                                                }
                                            }
                                        }
                                        if (addExam)
                                        {
                                            AcTrack.Employees.addEmployeeAptitudeExams(dt.Rows[0]["idEmployees"].ToString(), dtExam.Rows[0]["idAptitudeExams"].ToString(), aptitudeExpirationDate, aptitudeExamDate, "");
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // New number: nothing is written unless the add checkbox is ticked.
                            if (!ASPxCheckBoxAddEmployee.Checked)
                            {
                                //Not check, ignore
                                AccessUtils.AccessUtils.Log.Debug("Number does no exists, ignore insert");
                            }
                            else
                            {
                                //No default Insert
                                if (deviceName.Length > 10)
                                {
                                    // Device names of new employees are cut to 10 characters, e.g.
                                    // 'Reception Desk A' becomes 'Reception '; the update branch
                                    // does not cut them.
                                    deviceName = deviceName.Substring(0, 10);
                                }
                                AccessUtils.AccessUtils.Log.Debug("Number does not exists, insert employee");
                                // Insert call: '-1' as the employee id, empty photo, password and
                                // emergency fields, and fixed identifiers for identity document
                                // city, passport country and country. The returned string is the
                                // new employee's id.
                                string idNewEmployee = AcTrack.Employees.AddOrUpdateEmployee(number, name, gender, birthDate, idDepartment, fiscalNumber, identityTicket, identityTicketDate, "34e64f4f-07a3-4723-a660-27a1eef32f0d",
                                    passportNumber, "45eebe60-f844-40e1-92d5-c1cc1527b450", joinDate, idNationality, address, postalCode, companyMobilePhone, idCity, "45eebe60-f844-40e1-92d5-c1cc1527b450", personalHousePhone,
                                    personalMobilePhone, personalEmail, companyPhone, companyEmail, "", "", "", "",
                                    "", "", "", enable, "", "-1", true, socialSecurity, deviceName, true, DateTime.Now, false, false, "", 0,
                                    companyName, insuranceType, insuranceCompany, insurancePolicy, insuranceStartDate, insuranceEndDate, exitDate, new DateTime(2100, 12, 31),
                                    false);

                                // Card, QR code, user and exam are attached only when the insert
                                // returns a usable id, that is neither empty nor '-1'.
                                if (idNewEmployee != "" && idNewEmployee != "-1")
                                {
                                    // Unlike the update branch, the card is added without first
                                    // listing the employee's cards.
                                    if (card != "")
                                    {
                                        try
                                        {
                                            if (AcTrack.Cards.AddRFID_Card(number, card, true, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, 0, "") == -1)
                                            {
                                                AccessUtils.AccessUtils.Log.Error("Error adding card to employee");
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            AccessUtils.AccessUtils.Log.Error("Error processing card number", exception);
                                        }
                                    }

                                    if (qrcode != "")
                                    {
                                        QRCoder.QRCode codeQR = new QRCoder.QRCode(new QRCoder.QRCodeGenerator().CreateQrCode(qrcode, QRCoder.QRCodeGenerator.ECCLevel.Q));
                                        AcTrack.Employees.AddEmployeesQRCode(idNewEmployee, qrcode, AccessUtils.AccessUtils.Bitmap2Bytes(codeQR.GetGraphic(8)));
                                    }

                                    // Create the user
                                    if ((username != "") && (password != ""))
                                    {
                                        // Unlike the update branch, the user is added without
                                        // first checking for an existing login.
                                        AcTrack.Users.AddUsers(name, personalEmail, username, password, true, personalHousePhone, idNewEmployee);
                                    }

                                    // For a new employee the exam is added directly; there are no
                                    // earlier exams to match by date.
                                    if (aptitudeExam != "")
                                    {
                                        DataTable dtExam = AcTrack.Employees.getAptitudeExamsByName(aptitudeExam);
                                        if ((dtExam != null) && (dtExam.Rows.Count > 0))
                                        {
                                            AcTrack.Employees.addEmployeeAptitudeExams(idNewEmployee, dtExam.Rows[0]["idAptitudeExams"].ToString(), aptitudeExpirationDate, aptitudeExamDate, "");
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
            }

            // Runs after the loop even when no row was ticked or every row was skipped; the
            // completion audit uses the same identifier and four-language join as the page-view
            // entry.
            string strPT = string.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "PT"), "Microsoft Excel");
            string strEN = string.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "EN"), "Microsoft Excel");
            string strFR = string.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "FR"), "Microsoft Excel");
            string strES = string.Format(AcTrack.Rm_GetString("ImportEmployeesIntegration", "ES"), "Microsoft Excel");

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");

            LoadDepartments();

            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ProcessImportCompleted, "Success", "");

        }
        catch (Exception exception)
        {
            // Any exception not caught inside the row code, such as a failed employee call or a
            // malformed stored date, lands here: rows already written stay written, since nothing
            // in this method undoes them, later rows are not processed and the user sees a generic
            // error.
            AccessUtils.AccessUtils.Log.Error("Error import users from excel", exception);
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.AnErrorOccurredImportProcessMakeSure, "Error", "");
        }
    }

    /// <summary>
    /// Handles the posted file from FileUploadDocument: only .xls, .xlsx, .xlsm and .xlsb pass,
    /// compared case-insensitively, and anything else returns with no message. The file is saved
    /// into the session's temp folder, its first sheet becomes dtExcel and the grid is rebuilt from
    /// it.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {
        // GetFileName strips any folder part from the posted name before it is joined to tempPath.
        string fileName = Path.GetFileName(FileUploadDocument.FileName);
        string extension = Path.GetExtension(fileName).ToLowerInvariant();
        if (extension != ".xls" && extension != ".xlsx" && extension != ".xlsm" && extension != ".xlsb")
        {
            return;
        }
        // A second upload with the same name in this session overwrites the earlier file in the
        // same folder.
        string fullPath = tempPath + "\\" + fileName;
        FileUploadDocument.SaveAs(fullPath);

        // Label1 and the import button are switched on before the workbook is read, so they stay
        // on even if reading fails.
        Label1.Visible = true;

        try
        {
            ButtonImport.Enabled = true;

            AccessUtils.AccessUtils.Log.Debug("Process file: " + fileName);

            // Every extension accepted above contains '.xls' (xlsx, xlsm and xlsb included), so
            // this test passes for each file that gets this far.
            if (fileName.Contains(".xls"))
            {
                using (var stream = File.Open(fullPath, FileMode.Open, FileAccess.ReadWrite))
                {
                    // ExcelReaderFactory.CreateReader detects the binary or OpenXML format from
                    // the stream's content; both using blocks close the reader and the file before
                    // the method ends.
                    using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                    {
                        // 2. Use the AsDataSet extension method
                        var result = reader.AsDataSet();

                        // AsDataSet is called without header options, so every sheet row, a header
                        // row included, becomes a data row and the columns get generated names;
                        // only the first sheet is kept.
                        if (result.Tables.Count > 0)
                        {
                            dtExcel = result.Tables[0];

                            // Columns are rebuilt on each upload because sheets may differ in
                            // width.
                            ASPxGridView1.Columns.Clear();

                            // Leading command column carries the row checkboxes; select-all covers
                            // rows on all pages, not just the page on screen.
                            GridViewCommandColumn commandColumn = new GridViewCommandColumn();
                            commandColumn.Caption = AccessLogic.Resources.Localization.Resx.Select;
                            commandColumn.Visible = true;
                            commandColumn.ShowSelectCheckbox = true;
                            commandColumn.ShowClearFilterButton = true;
                            commandColumn.SelectAllCheckboxMode = GridViewSelectAllCheckBoxMode.AllPages;
                            ASPxGridView1.Columns.Add(commandColumn);

                            // One data column per sheet column, bound by the generated names
                            // Column0, Column1, ... and captioned 'Coluna n' with the same
                            // zero-based index the import code uses.
                            for (int col = 0; col < dtExcel.Columns.Count; col++)
                            {
                                GridViewDataColumn dgColumn = new GridViewDataColumn();
                                dgColumn.Caption = "Coluna " + col;
                                dgColumn.FieldName = "Column" + col;
                                dgColumn.Visible = true;
                                ASPxGridView1.Columns.Add(dgColumn);
                            }

                            // Hidden key column appended after the sheet columns; it becomes the
                            // grid's KeyFieldName so selection follows rows across postbacks.
                            dtExcel.Columns.Add("id", typeof(string));
                            foreach (DataRow dr in dtExcel.Rows)
                            {
                                // Each row gets a 100-character random string as its key; the
                                // one-millisecond pause between rows adds at least a second for
                                // every thousand rows.
                                dr["id"] = AccessUtils.AccessUtils.RandomString(100);
                                System.Threading.Thread.Sleep(1);
                            }
                            GridViewDataColumn dgColumnId = new GridViewDataColumn();
                            dgColumnId.Caption = "id";
                            dgColumnId.FieldName = "id";
                            dgColumnId.Visible = false;
                            ASPxGridView1.Columns.Add(dgColumnId);


                            ASPxGridView1.Visible = true;

                            // Key, data source and DataBind follow the column set-up; Page_Load
                            // repeats the same three steps from the session copy on later
                            // postbacks.
                            ASPxGridView1.KeyFieldName = "id";
                            ASPxGridView1.DataSource = dtExcel;
                            ASPxGridView1.DataBind();
                        }
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // Read errors are only logged; no message is shown to the user.
            AccessUtils.AccessUtils.Log.Error("Error open: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Exports the current employees to an .xlsx under ~/Downloads/Excel in the import's column
    /// order, then opens the file's URL in a new browser window. With no employees nothing is
    /// written or opened, and errors are only logged.
    /// </summary>
    protected void ASPxButtonExportCurrentExcel_Click(object sender, EventArgs e)
    {
        try
        {
            // Employees are fetched for the current user id; the field names read from each row
            // below must match the columns this call returns.
            DataTable dt = AcTrack.Employees.GetAllEmployeesToExport(AcTrack.Users.IdUser, true);
            if ((dt != null) && (dt.Rows.Count > 0))
            {

                string path = Server.MapPath("~");
                if (!path.EndsWith("\\")) path += "\\";
                path += "Downloads\\Excel";

                // Name pattern is the localized word for employees, then yyyy-MM-dd_HHmmss, then
                // an 8-character random suffix, so two exports in the same second still get
                // different names.
                string fileName = path + "\\" + AccessLogic.Resources.Localization.Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + AccessUtils.AccessUtils.RandomString(8) + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);


                // ClosedXML workbook; the DataTable built below becomes its single sheet.
                var wb = new ClosedXML.Excel.XLWorkbook();

                // Column order must stay in step with the indexes read by ButtonImport_Click, 0
                // number through 43 exit date, so an exported file can be edited and imported
                // back; captions are localized except for the QR code, login, password and
                // aptitude exam ones.
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(int));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                // Birth and admission columns are typed DateTime; each row passes them as
                // yyyy-MM-dd strings, which the DataTable converts back to dates.
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.DateBirth, typeof(DateTime));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.AdmissionDate, typeof(DateTime));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Gender, typeof(int));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.MaritalStatus, typeof(int));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Department, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.IdentityCard, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ExpirationDate, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.FiscalNumber, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.SocialSecurity, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Passport, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ErpCode, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.NIB, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Address, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.PostalCode, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.City, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Nationality, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Phone, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.MobilePhone, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Email, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyPhone, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyMobilePhone, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyEmail, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Enable, typeof(int));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.DeviceName, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.DatePublicServiceEntry, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ProfessionalSituation, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.NumberProfessionalSituation, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Card, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CityOfWork, typeof(string));
                dtTemp.Columns.Add("QRCode", typeof(string));
                dtTemp.Columns.Add("Login", typeof(string));
                dtTemp.Columns.Add("Password", typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyName, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.TypeOfInsurance, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.InsuranceCompany, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.PolicyNo, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.InsuranceStartDate, typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.InsuranceEndDate, typeof(string));
                dtTemp.Columns.Add("Ficha/Exame de aptidão", typeof(string));
                dtTemp.Columns.Add("Data da realização Ficha/Exame de aptidão", typeof(string));
                dtTemp.Columns.Add("Data de validade Ficha/Exame de aptidão", typeof(string));
                dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ExitDate, typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string iTicketDate = "";
                    // Identity document dates in or before the year 2000 are written as blank:
                    // 2003-05-10 is kept, while 1999-12-31 and 2000-06-01 both become empty.
                    DateTime tempDate = Convert.ToDateTime(dt.Rows[i]["identityTicketDate"]);
                    if (tempDate.Year > 2000)
                        iTicketDate = tempDate.ToString("yyyy-MM-dd");

                    // A stored '0' for card or QR code is exported as an empty cell.
                    string sCard = dt.Rows[i]["card"].ToString();
                    if (sCard == "0")
                        sCard = "";
                    string sQRCode = dt.Rows[i]["qrcode"].ToString();
                    if (sQRCode == "0")
                        sQRCode = "";


                    string sPublicServiceJoinDate = dt.Rows[i]["publicFunctionJoinDate"].ToString();
                    if ((sPublicServiceJoinDate != "") && DateTime.TryParse(sPublicServiceJoinDate, out tempDate))
                    {
                        if (tempDate.Year > 1900)
                        {
                            sPublicServiceJoinDate = tempDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            sPublicServiceJoinDate = "";
                        }
                    }
                    else
                    {
                        sPublicServiceJoinDate = "";
                    }

                    // Insurance, exam and expiry dates equal to exactly 2000-01-01 are blanked;
                    // any other parsable date is written as yyyy-MM-dd, so 2000-01-02 stays. Empty
                    // or unparsable text also gives a blank.
                    string sInsuranceStartDate = dt.Rows[i]["insuranceStartDate"].ToString();
                    if ((sInsuranceStartDate != "") && DateTime.TryParse(sInsuranceStartDate, out tempDate))
                    {
                        if ((tempDate.Day != 1) || (tempDate.Month != 1) || (tempDate.Year != 2000))
                        {
                            sInsuranceStartDate = tempDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            sInsuranceStartDate = "";
                        }
                    }
                    else
                    {
                        sInsuranceStartDate = "";
                    }

                    string sInsuranceEndDate = dt.Rows[i]["insuranceEndDate"].ToString();
                    if ((sInsuranceEndDate != "") && DateTime.TryParse(sInsuranceEndDate, out tempDate))
                    {
                        if ((tempDate.Day != 1) || (tempDate.Month != 1) || (tempDate.Year != 2000))
                        {
                            sInsuranceEndDate = tempDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            sInsuranceEndDate = "";
                        }
                    }
                    else
                    {
                        sInsuranceEndDate = "";
                    }

                    
                    string aptitudeExamDate = dt.Rows[i]["exameDate"].ToString();
                    if ((aptitudeExamDate != "") && DateTime.TryParse(aptitudeExamDate, out tempDate))
                    {
                        if ((tempDate.Day != 1) || (tempDate.Month != 1) || (tempDate.Year != 2000))
                        {
                            aptitudeExamDate = tempDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            aptitudeExamDate = "";
                        }
                    }
                    else
                    {
                        aptitudeExamDate = "";
                    }

                    string aptitudeExpirationDate = dt.Rows[i]["expirationDate"].ToString();
                    if ((aptitudeExpirationDate != "") && DateTime.TryParse(aptitudeExpirationDate, out tempDate))
                    {
                        if ((tempDate.Day != 1) || (tempDate.Month != 1) || (tempDate.Year != 2000))
                        {
                            aptitudeExpirationDate = tempDate.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            aptitudeExpirationDate = "";
                        }
                    }
                    else
                    {
                        aptitudeExpirationDate = "";
                    }

                    // Exit date 2100-12-31, the import's open-ended default, is written as blank,
                    // so a re-import falls back to the same default.
                    string exitDate = dt.Rows[i]["exitDate"].ToString();
                    if ((exitDate != "") && DateTime.TryParse(exitDate, out tempDate))
                    {
                        if ((tempDate.Day != 31) || (tempDate.Month != 12) || (tempDate.Year != 2100))
                        {
                            exitDate = tempDate.ToString("yyyy-MM-dd");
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

                    // Values are passed in column order. Public service entry date and both
                    // professional situation cells are written blank and the password cell is
                    // always blank, while the login column carries the stored username.
                    dtTemp.Rows.Add(Convert.ToInt32(dt.Rows[i]["number"]),
                        dt.Rows[i]["name"].ToString(),
                        Convert.ToDateTime(dt.Rows[i]["dateBirth"]).ToString("yyyy-MM-dd"),
                        Convert.ToDateTime(dt.Rows[i]["joinDate"]).ToString("yyyy-MM-dd"),
                        Convert.ToInt32(dt.Rows[i]["gender"]),
                        Convert.ToInt32(dt.Rows[i]["maritalStatus"]),
                        dt.Rows[i]["department"].ToString(),
                        dt.Rows[i]["identityTicket"].ToString(),
                        iTicketDate,
                        dt.Rows[i]["fiscalNumber"].ToString(),
                        dt.Rows[i]["socialSecurity"].ToString(),
                        dt.Rows[i]["passportNumber"].ToString(),
                        dt.Rows[i]["rhEmployeeNumber"].ToString(),
                        dt.Rows[i]["nib"].ToString(),
                        dt.Rows[i]["address"].ToString(),
                        dt.Rows[i]["postalCode"].ToString(),
                        dt.Rows[i]["city"].ToString(),
                        dt.Rows[i]["nationality"].ToString(),
                        dt.Rows[i]["personalHousePhone"].ToString(),
                        dt.Rows[i]["personalMobilePhone"].ToString(),
                        dt.Rows[i]["personalEmail"].ToString(),
                        dt.Rows[i]["companyPhone"].ToString(),
                        dt.Rows[i]["companyMobilePhone"].ToString(),
                        dt.Rows[i]["companyEmail"].ToString(),
                        Convert.ToInt32(dt.Rows[i]["enable"]),
                        dt.Rows[i]["deviceName"].ToString(),
                        "",
                        "",
                        "",
                        sCard,
                        dt.Rows[i]["workCity"].ToString(),
                        sQRCode,
                        dt.Rows[i]["username"].ToString(),
                        "",
                        dt.Rows[i]["companyName"].ToString(),
                        dt.Rows[i]["insuranceType"].ToString(),
                        dt.Rows[i]["insuranceCompany"].ToString(),
                        dt.Rows[i]["insurancePolicy"].ToString(),
                        sInsuranceStartDate,
                        sInsuranceEndDate,
                        dt.Rows[i]["aptitudeExam"].ToString(),
                        aptitudeExamDate,
                        aptitudeExpirationDate,
                        exitDate
                        );
                }
                // Adds the table as a sheet named with the localized word for employees, then
                // widens each column to fit its content before saving.
                wb.Worksheets.Add(dtTemp, AccessLogic.Resources.Localization.Resx.Employees);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                // The file is offered only when it exists after saving; the URL joins the
                // configured portal URL with the same Downloads/Excel folder.
                FileInfo fileXML = new FileInfo(fileName);
                if (fileXML.Exists)
                {

                    string url = DataLayer.PortalUrl + "Downloads/Excel/" + fileXML.Name;
                    // Registered through ScriptManager so the new window opens once the response
                    // reaches the browser, partial page updates included.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);

                }
            }
        }
        catch (Exception exception)
        {
            // Failures are logged with an empty message and the user gets no alert.
            AccessUtils.AccessUtils.Log.Error("", exception);
        }
    }

    /// <summary>
    /// Writes an empty workbook with the same 44 headers as the export, meant for filling in and
    /// importing, and opens it in a new window; errors are only logged.
    /// </summary>
    protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
    {
        try
        {
            string path = Server.MapPath("~");
            if (!path.EndsWith("\\"))
                path += "\\";
            path += "Downloads\\Excel";

            // Unlike the export name, this one has no random suffix, so two template requests
            // within the same second produce the same file name.
            string fileName = path + "\\" + AccessLogic.Resources.Localization.Resx.Employees + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

            AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);


            var wb = new ClosedXML.Excel.XLWorkbook();

            // The header list repeats the export's list; a change to the import column order has
            // to be made in both places.
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(int));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.DateBirth, typeof(DateTime));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.AdmissionDate, typeof(DateTime));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Gender, typeof(int));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.MaritalStatus, typeof(int));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Department, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.IdentityCard, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ExpirationDate, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.FiscalNumber, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.SocialSecurity, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Passport, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ErpCode, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.NIB, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Address, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.PostalCode, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.City, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Nationality, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Phone, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.MobilePhone, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Email, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyPhone, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyMobilePhone, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyEmail, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Enable, typeof(int));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.DeviceName, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.DatePublicServiceEntry, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ProfessionalSituation, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.NumberProfessionalSituation, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.Card, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CityOfWork, typeof(string));
            dtTemp.Columns.Add("QRCode", typeof(string));
            dtTemp.Columns.Add("Login", typeof(string));
            dtTemp.Columns.Add("Password", typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.CompanyName, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.TypeOfInsurance, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.InsuranceCompany, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.PolicyNo, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.InsuranceStartDate, typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.InsuranceEndDate, typeof(string));
            dtTemp.Columns.Add("Ficha/Exame de aptidão", typeof(string));
            dtTemp.Columns.Add("Data da realização Ficha/Exame de aptidão", typeof(string));
            dtTemp.Columns.Add("Data de validade Ficha/Exame de aptidão", typeof(string));
            dtTemp.Columns.Add(AccessLogic.Resources.Localization.Resx.ExitDate, typeof(string));
            // A table with no rows still produces a sheet holding the single header row.
            wb.Worksheets.Add(dtTemp, AccessLogic.Resources.Localization.Resx.Employees);
            wb.Worksheet(1).Columns().AdjustToContents();
            wb.SaveAs(fileName);

            FileInfo fileXML = new FileInfo(fileName);
            if (fileXML.Exists)
            {

                // Same URL building and new-window script as in the export handler.
                string url = DataLayer.PortalUrl + "Downloads/Excel/" + fileXML.Name;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);

            }
        }
        catch (Exception exception)
        {
            AccessUtils.AccessUtils.Log.Error("", exception);
        }

    }
    #endregion
}
