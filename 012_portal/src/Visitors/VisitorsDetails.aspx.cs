/*
 * Lets a user create or edit one visitor, including the card, photo, group, sport access zones and
 * login account tied to it. Page_Load checks the session and the purchased module. On the first
 * non-callback request, InitData fills the lists and defaults, then BindDetails copies an existing
 * visitor into the controls. Values that must survive postbacks live in Session through the
 * private properties: the photo bitmap and file name, the card requisition id, the sport-zone
 * table and the linked user row. The sport-zone buttons change only that session table.
 * SaveAndSync then writes everything in sequence and can queue user commands to devices that have
 * a schedule for the chosen group today.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using AccessLogic.Resources.Localization;
using DevExpress.Utils.Controls;
using DevExpress.Web;
using AccessUtils;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Web.UI.WebControls;

public partial class VisitorsDetails : BasePage
{
    #region Session Properties

    /// <summary>
    /// Set to true only by LoadImage after an uploaded photo has been written to disk, and reset to
    /// false by InitData. SaveAndSync replaces the stored picture only while it is true. The getter
    /// unboxes the session value, so reading it before InitData has stored one throws.
    /// </summary>
    private bool sessionPhotoChanged
    {
        get { return (bool)Session["sessionPhotoChanged"]; }
        set { Session.Add("sessionPhotoChanged", value); }
    }

    /// <summary>
    /// File name of the current custom photo; an empty string means the default image is shown. The
    /// gender radio handler swaps default images only while it is empty. UploadFile stores the
    /// uploaded name here, LoadImage then replaces it with the name of the copy it wrote, and
    /// SaveAndSync stores the picture under it.
    /// </summary>
    private string sessionPhotoFileName
    {
        get { return (string)Session["sessionPhotoFileName"]; }
        set { Session.Add("sessionPhotoFileName", value); }
    }

    /// <summary>
    /// Relative URL, ending in a random ?r= value, of the photo file LoadImage last wrote. The
    /// callback panel handler puts it back on the image control.
    /// </summary>
    private string sessionPhotoPath
    {
        get { return (string)Session["sessionPhotoPath"]; }
        set { Session.Add("sessionPhotoPath", value); }
    }

    /// <summary>
    /// Filled by InitData from the pictures folder. An exception there is swallowed, so these may
    /// be left unset.
    /// </summary>
    private Bitmap sessionDefaultMen
    {
        get { return (Bitmap)Session["sessionDefaultMen"]; }
        set { Session.Add("sessionDefaultMen", value); }
    }

    private Bitmap sessionDefaultWomen
    {
        get { return (Bitmap)Session["sessionDefaultWomen"]; }
        set { Session.Add("sessionDefaultWomen", value); }
    }

    /// <summary>
    /// LoadImage reads this to build the name of the saved photo file, "emp" + this value + "." +
    /// sessionPhotoFileName.
    /// </summary>
    private string numberVisitors
    {
        get { return (string)Session["numberVisitors"]; }
        set { Session.Add("numberVisitors", value); }
    }

    private string pin
    {
        get { return (string)Session["pin"]; }
        set { Session.Add("pin", value); }
    }

    /// <summary>
    /// Id of the visitor's current card requisition, written by BindDetails when one is found and
    /// reset to "1" by InitData. SaveAndSync declares a local variable with the same name, so it
    /// reaches this session value only as this.idCardRequisition when it updates the expiry of an
    /// unchanged card.
    /// </summary>
    private string idCardRequisition
    {
        get { return (string)Session["idCardRequisition"]; }
        set { Session.Add("idCardRequisition", value); }
    }

    /// <summary>
    /// Result of GetVisitor for the visitor being edited. BindDetails reads only its first row.
    /// </summary>
    private DataTable dtVisitorsDetails
    {
        get { return (DataTable)Session["dtVisitorsDetails"]; }
        set { Session.Add("dtVisitorsDetails", value); }
    }
    /// <summary>
    /// Working copy of the visitor's sport access zones. The new, edit and delete handlers change
    /// only this table. SaveAndSync deletes the stored zones and inserts one record per row in it,
    /// so grid changes reach the database only on save. Page_Load rebinds the grid from it on every
    /// request.
    /// </summary>
    private DataTable DtVisitorsSportAccessZones
    {
        get
        {
            return (DataTable)Session["DtVisitorsSportAccessZones"];
        }
        set { Session.Add("DtVisitorsSportAccessZones", value); }
    }

    /// <summary>
    /// Login account row linked to the visitor, or null when there is none. InitData clears it and
    /// BindDetails loads it. SaveAndSync uses its presence to choose between deleting or changing
    /// that account and creating a new one.
    /// </summary>
    private DataTable DtUserVisitorData
    {
        get
        {
            return (DataTable)Session["DtUserVisitorData"];
        }
        set { Session.Add("DtUserVisitorData", value); }
    }

    #endregion

    /// <summary>
    /// Visitor id taken from the query string, with "-1" meaning a new visitor. As a plain field it
    /// is set again on each request by Page_Load. SaveAndSync overwrites -1 with the id returned by
    /// AddOrUpdateVisitor so that later steps target the new record.
    /// </summary>
    public string idVisitors;

    /// <summary>
    /// Photo bitmap kept in session. BindDetails loads it from the database, LoadImage sets it from
    /// an upload and InitData clears it. SaveAndSync stores it only when sessionPhotoChanged is
    /// true.
    /// </summary>
    private Bitmap photo { get { return (Bitmap)Session["sessionPhoto"]; } set { Session.Add("sessionPhoto", value); } }
    public int oldNumber;

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// These four texts are filled from Resx by loadLanguageResources on every request.
    /// </summary>
    public string deleteFingerPrint;
    public string deleteFaces;
    public string yes;
    public string no;

    #region Page Init

    /// <summary>
    /// Registers Page_Load before the base init runs, so the handler is attached in time for this
    /// request's Load event.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    /// <summary>
    /// Runs on every request, including callbacks and postbacks. The session and module checks come
    /// first and end the request when they fail. The form is initialised and bound only on the
    /// first plain GET; later postbacks keep control values through the page state and the session
    /// properties. At the end the sport zone grid is given its data source again, which it needs on
    /// every request.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing AcTrack means the session values this page reads are gone, so
        // the user is sent to login with the current path.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        bool vSport = false;
        // The sport flag only decides which purchased module is required. Text other than true or
        // false makes Convert.ToBoolean throw, and no try surrounds this check.
        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            vSport = true;
        }

        if (vSport)
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else
        {
            if (!AcTrack.ModuleVisitors)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }

        try
        {
            idVisitors = "-1";
            // Without the query value idVisitors stays "-1", which the rest of the page treats as
            // adding a new visitor.
            if (Request.QueryString["idVisitors"] != null) { idVisitors = Request.QueryString["idVisitors"].ToString(); }
        }
        catch (Exception excep)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idVisitors to add data to form: ", excep);
            idVisitors = "-1";
        }

        loadLanguageResources();
        // Picking a file in the upload control runs the client-side UploadFile function.
        FileUpload1.Attributes["onchange"] = "UploadFile(this)";

        if (!IsCallback)
        {
            if (!IsPostBack)
            {
                // The page visit is logged once, on the first load only.
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                // InitData must run before BindDetails. It binds the combo boxes whose values
                // BindDetails then selects, and it sets defaults that BindDetails overwrites for
                // an existing visitor.
                InitData();
                try
                {
                    if (idVisitors != "-1" && idVisitors != null)
                    {
                        BindDetails(idVisitors);
                        EnableDisableTabs(true);
                    }
                    else
                    {
                        ASPxTextBoxPin.Text = "";
                        // For a new visitor, both the user limit and, in cloud mode, the cloud
                        // user count are checked. Hitting either disables Save and shows a warning
                        // that points to the visitor list.
                        if (AcTrack.HasReachedUsersLimit(0))
                        {
                            ButtonSave.Enabled = false;
                            ShowAlertBox(string.Format(Resx.VersionSupportEmployeesVisitors, AcTrack.AppVersionName, AcTrack.NumberUsers), "Warning", "VisitorsList.aspx");
                            return;
                        }else if (DataLayer.UseCloud && AcTrack.DataLayer.GetNumberOfUsersCloud() >= AcTrack.NumberUsersCloud)
                        {
                            ButtonSave.Enabled = false;
                            ShowAlertBox(Resx.EmployeesLimitTheCloudVersionHit, "Warning", "VisitorsList.aspx");
                            return;
                        }
                        EnableDisableTabs(false);
                    }
                }
                catch(Exception ex) {
                    AccessUtils.AccessUtils.Log.Error("Error in page load of add new employee: " + ex.Message, ex);
                    // Any exception while preparing the form sends the user back to the list.
                    Page.Response.Redirect("VisitorsList.aspx");
                }
            }
        }

        // The grid is rebound here on postbacks too, because its data source is not kept between
        // requests.
        if (DtVisitorsSportAccessZones != null)
        {
            ASPxGridViewSportAccessZone.DataSource = DtVisitorsSportAccessZones;
            ASPxGridViewSportAccessZone.KeyFieldName = "idVisitorsSportAccessZones";
            ASPxGridViewSportAccessZone.DataBind();
        }
    }
    #endregion
       
    #region Auxiliar Functions

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    void EnableDisableTabs(bool value)
    {
    }

    /// <summary>
    /// Sets the page captions from Resx. Gender items are matched by the values "0" and "1" and
    /// tabs by their Name, so an item or tab with another value or name keeps its markup text. Any
    /// exception is logged and the captions after it are skipped.
    /// </summary>
    private void loadLanguageResources() {
        try {
            setLanguageFromSelect();
            Label28.Text = Resx.Visitors;
            ASPxLabelNum.Text="*" + Resx.NumberEmployee + ":";
            ASPxLabelName.Text = "*" + Resx.Name + ":";
            ASPxLabelGender.Text = Resx.Gender + ":";
            ASPxLabelDateBirth.Text = Resx.Birthdate + ":";
            ASPxLabeAge.Text = Resx.Age + ":";
            ASPxLabelAgeShow.Text = Resx.Years;
            ASPxLabelNotas.Text = Resx.Notes + ":";            
            ButtonSave.Text = Resx.Save;
            ButtonBack.Text = Resx.Back;
            ASPxCheckBoxActive.Text = Resx.ActiveM;
            ASPxLabelPin.Text = Resx.Pin + ":";
            ASPxLabelCard.Text = Resx.Card + ":";            
            btnUpload.Text = Resx.Load;

            // Radio value "0" gets the male text and "1" the female text, matching the gender
            // index that BindDetails and SaveAndSync use.
            for (int x = 0; x < ASPxRadioButtonListGender.Items.Count; x++)
            {
                if (ASPxRadioButtonListGender.Items[x].Value.ToString().Equals("0"))
                {
                    ASPxRadioButtonListGender.Items[x].Text=Resx.Male;
                }
                else if (ASPxRadioButtonListGender.Items[x].Value.ToString().Equals("1"))
                {
                    ASPxRadioButtonListGender.Items[x].Text=Resx.Female;
                }
            }

            for (int x = 0; x < ASPxPageControl1.TabPages.Count; x++)
            {
                if (ASPxPageControl1.TabPages[x].Name.Equals("DadosFunc"))
                {
                    ASPxPageControl1.TabPages[x].Text=Resx.PersonalInformation;
                }
                if (ASPxPageControl1.TabPages[x].Name.Equals("DadosUser"))
                {
                    ASPxPageControl1.TabPages[x].Text=Resx.UserData;
                }
                if (ASPxPageControl1.TabPages[x].Name.Equals("Contats"))
                {
                    ASPxPageControl1.TabPages[x].Text=Resx.Contacts;
                }
                if (ASPxPageControl1.TabPages[x].Name.Equals("Company"))
                {
                    ASPxPageControl1.TabPages[x].Text=Resx.CompanyData;
                }
                if (ASPxPageControl1.TabPages[x].Name.Equals("accessMethods"))
                {
                    ASPxPageControl1.TabPages[x].Text=Resx.AccessMethods;
                }
            }

            // Confirmation and button texts are kept in public fields rather than controls.
            deleteFingerPrint = Resx.SureDeleteAllFingerPrints;
            deleteFaces = Resx.SureDeleteAllFaces;
            yes = Resx.Confirm;
            no = Resx.Cancel;
        }
        catch (Exception ex) {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Copies visitor id into the form. If GetVisitor returns no row, nothing changes and the form
    /// keeps InitData's defaults. Dates that are null or cannot be converted fall back to the
    /// current time, or to yesterday for the birth date. The method also stores the card
    /// requisition id, sport zones and user row in session for SaveAndSync. It writes the stored
    /// photo to the pictures folder so the image control can load it by URL.
    /// </summary>
    void BindDetails(string id)
    {
        dtVisitorsDetails = AcTrack.Visitors.GetVisitor(id, true);

        if (dtVisitorsDetails != null && dtVisitorsDetails.Rows.Count > 0)
        {
            try
            {
                DataRow row = dtVisitorsDetails.Rows[0];
                #region Sync
                ASPxTextBoxNumber.Text=row["number"].ToString();
                ASPxTextBoxName.Text=row["name"].ToString();
                // Gender is stored as the radio index, 0 or 1, which is also the value SaveAndSync
                // writes back.
                ASPxRadioButtonListGender.SelectedIndex=Convert.ToInt32(row["gender"]);
                ASPxCheckBoxEnable.Checked=Convert.ToBoolean(row["active"]);
                ASPxCheckBoxAllowAccess.Checked=Convert.ToBoolean(row["allowAcess"]);
                // Combo values are set to the stored id as a string. They show an item only if
                // InitData bound one with that id.
                ASPxComboBoxDocuments.Value = (row["idDocuments"].ToString());
                ASPxTextBoxDocNumber.Text=row["docNumber"].ToString();
                ASPxMemoNotes.Text=row["observations"].ToString();
                ASPxTextBoxCompany.Text=row["company"].ToString();
                ASPxComboBoxCardProfile.Value = (row["idCardProfile"].ToString());
                ASPxCheckBoxAllowNegativeBalance.Checked=Convert.ToBoolean(row["allowNegativeBalance"]);

                try {
                    // The stored master flag has three values. Only 1 ticks the box; 2, any other
                    // value, or a value that fails to convert leaves it unticked. On update,
                    // SaveAndSync reads a stored 2 back from the database, so that value is kept
                    // whatever the box shows.
                    if (Convert.ToInt32(row["master"]) == 2) {
                        ASPxCheckBoxMaster.Checked = false;
                    } else if (Convert.ToInt32(row["master"]) == 1) {
                        ASPxCheckBoxMaster.Checked = true;
                    } else {
                        ASPxCheckBoxMaster.Checked = false;
                    }
                } catch {
                    ASPxCheckBoxMaster.Checked = false;
                }

                // An empty requisition id means there is no card. When the requisition is found,
                // the card box is ticked, the number and expiry are shown, and its id goes to
                // session for SaveAndSync. An expiry that fails to convert leaves InitData's
                // one-year default in place.
                if (row["idVisitorCardRequisition"].ToString() != "") {
                    DataTable dtVisitorCardRequisition = AcTrack.CardRequisition.GetVisitorCardRequisition(row["idVisitorCardRequisition"].ToString());
                    if (dtVisitorCardRequisition != null && dtVisitorCardRequisition.Rows.Count > 0) {
                        ASPxCheckBoxActive.Checked = true;
                        ASPxTextBoxCardNumber.Text=dtVisitorCardRequisition.Rows[0]["cardNumber"].ToString();
                        try {
                            ASPxDateEditExpiringDate.Date = Convert.ToDateTime(dtVisitorCardRequisition.Rows[0]["expiringDate"]);
                        } catch { }
                        idCardRequisition = dtVisitorCardRequisition.Rows[0]["idVisitorCardRequisition"].ToString();
                    }
                }
                // A stored password of "", "-1" or "0" is treated as no PIN, and the PIN box is
                // left as it is.
                if (row["password"].ToString() != string.Empty && row["password"].ToString()!="-1" && row["password"].ToString() != "0")
                {
                    ASPxTextBoxPin.Text = row["password"].ToString();
                }
                // Only the first group returned is shown. On save, SaveAndSync deletes every group
                // link of the visitor and adds back only the selected one.
                DataTable DtVisitorsGroups = AcTrack.Groups.GetAllGroupsFromOneVisitor(idVisitors);
                if (DtVisitorsGroups != null && DtVisitorsGroups.Rows.Count > 0)
                {
                    ASPxComboBoxGroup.Value = (DtVisitorsGroups.Rows[0]["idGroups"].ToString());
                }

                /////////////EmpSportAccessZones/////////////
                DtVisitorsSportAccessZones = AcTrack.Visitors.GetVisitorsSportAccessZones(idVisitors);
                // Binds the freshly loaded zones at once; Page_Load binds the same session table
                // again on later requests.
                ASPxGridViewSportAccessZone.DataSource = DtVisitorsSportAccessZones;
                ASPxGridViewSportAccessZone.KeyFieldName = "idVisitorsSportAccessZones";
                ASPxGridViewSportAccessZone.DataBind();

                try
                {
                    // Yesterday is the latest date InitData allows through MaxDate, so the
                    // fallback stays in range.
                    ASPxDateEditDateBirth.Date=Convert.ToDateTime(row["dateBirth"]);
                }
                catch
                {
                    ASPxDateEditDateBirth.Date = DateTime.Now.AddDays(-1);
                }
                ASPxTextBoxProfession.Text=row["profession"].ToString();
                ASPxTextBoxAddress.Text=row["address"].ToString();
                ASPxTextBoxNIF.Text=row["fiscalNumber"].ToString();
                ASPxTextBoxMaritalStatus.Text=row["maritalStatus"].ToString();

                ///////////EmpContacts///////////
                ASPxTextBoxPhone.Text=row["phone"].ToString();
                ASPxTextBoxCellphone.Text=row["cellphone"].ToString();
                ASPxTextBoxEmail.Text=row["email"].ToString();
                ASPxTextBoxProtocol.Text=row["protocol"].ToString();
                ASPxTextBoxPackage.Text=row["package"].ToString();
                ASPxTextBoxFamily.Text=row["family"].ToString();
                try
                {
                    // Each of these dates falls back to the current time when the column is null
                    // or not a date. Saving without touching them therefore writes the time of
                    // loading.
                    ASPxDateEditRegistration.Date=Convert.ToDateTime(row["dateRegistration"]);
                }
                catch
                {
                    ASPxDateEditRegistration.Date = DateTime.Now;
                }
                try
                {
                    ASPxDateEditLastPayment.Date=Convert.ToDateTime(row["lastPayment"]);
                }
                catch
                {
                    ASPxDateEditLastPayment.Date = DateTime.Now;
                }
                try
                {
                    ASPxDateEditAnnuity.Date=Convert.ToDateTime(row["annuity"]);
                }
                catch
                {
                    ASPxDateEditAnnuity.Date = DateTime.Now;
                }
                try
                {
                    ASPxDateEditMonthlyPayment.Date=Convert.ToDateTime(row["monthlyPayment"]);
                }
                catch
                {
                    ASPxDateEditMonthlyPayment.Date = DateTime.Now;
                }
                ASPxTextBoxHealth.Text=row["healthObservations"].ToString();
                ASPxTextBoxEmergencyName.Text=row["emergencyName"].ToString();
                ASPxTextBoxEmergencyPhone.Text=row["emergencyPhone"].ToString();
                ASPxTextBoxWeight.Text=row["weight"].ToString();
                ASPxTextBoxGoals.Text=row["goals"].ToString();

                ///////////EmpProgram///////////
                ASPxTextBoxPreferences.Text=row["preferences"].ToString();
                ASPxTextBoxPersonalTrainerName.Text=row["personalTrainerName"].ToString();
                ASPxTextBoxPersonalTrainerSchedule.Text=row["personalTrainerSchedule"].ToString();

                // These two flags, like active and allowAcess above, have no fallback. A null
                // column makes Convert.ToBoolean throw, and the outer catch then skips everything
                // after it, including the login and the photo.
                ASPxCheckBoxAllowMasterAssociation.Checked = Convert.ToBoolean(row["allowMasterAssociation"]);
                ASPxCheckBoxgenerateRandomQrcode.Checked = Convert.ToBoolean(row["generateRandomQrcode"]);

                ///////////data user///////////
                DtUserVisitorData = AcTrack.Users.GetUserDataByIdVisitors(id);
                if (DtUserVisitorData != null && DtUserVisitorData.Rows.Count > 0)
                {
                    ASPxTextBoxLogin.Text = DtUserVisitorData.Rows[0]["username"].ToString();
                }

                #endregion

                #region Photo

                try
                {
                    try
                    {
                        // The stored bytes are decoded, and the picture is written to the pictures
                        // folder as "v_" + visitor number, inside a client subfolder in cloud
                        // mode. The image control is then pointed at the matching ../images URL.
                        DataTable dtPhoto = AcTrack.Visitors.GetVisitorPicture(idVisitors);

                        if (dtPhoto != null && dtPhoto.Rows.Count > 0)
                        {
                            photo = this.Bytes2Bitmap((byte[])dtPhoto.Rows[0]["imageBytes"]);
                            string pathNet = DataLayer.Pictures;
                            if (DataLayer.UseCloud)
                            {
                                pathNet += DataLayer.ClientId + "\\";
                                if (!Directory.Exists(pathNet))
                                {
                                    Directory.CreateDirectory(pathNet);
                                }
                            }
                            string filename = "v_" + ASPxTextBoxNumber.Text;
                            pathNet += filename;
                            if (photo != null)
                            {
                                photo.Save(pathNet);
                            }

                            // A new GUID is turned into Base64 with '/', '=' and '+' removed and
                            // appended as ?r=, so each load asks for a new URL even though the
                            // file name repeats. The 16 GUID bytes give 24 Base64 characters
                            // ending in "==", so at most 22 remain.
                            Guid guid = Guid.NewGuid();
                            string output = Convert.ToBase64String(guid.ToByteArray()).Replace("/", "");
                            output = output.Replace("=", "");
                            output = output.Replace("+", "");

                            string pathSite = "../images/" + filename + "?r=" + output;
                            if (this.DataLayer.UseCloud)
                            {
                                pathSite = "../images/" + DataLayer.ClientId + "/" + filename + "?r=" + output;
                            }

                            ASPxImagePhoto.ImageUrl=pathSite;
                            // Recording the file name marks a custom photo, so later gender
                            // changes leave it alone.
                            sessionPhotoFileName = filename;
                        }
                        else if (ASPxRadioButtonListGender.SelectedIndex == 1) {
                            ASPxImagePhoto.ImageUrl="../images/defaultWomen.gif";
                        }
                        else if (ASPxRadioButtonListGender.SelectedIndex == 0) {
                            ASPxImagePhoto.ImageUrl="../images/defaultMen.gif";
                        }

                    }
                    catch (Exception ex)
                    {
                        AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", ex);
                    }
                }
                catch (Exception excep)
                {
                    AccessUtils.AccessUtils.Log.Error("", excep);
                }

            #endregion
        }
        catch (Exception excep)
            {
                AccessUtils.AccessUtils.Log.Error("", excep);
            }
        }
    }

    /// <summary>
    /// Resets the session state that an earlier visitor may have left, then fills the form for a
    /// new record. LoadAllAuxiliarItems proposes the next number and binds the zone and class
    /// lists. Documents, card profiles and groups are bound after it, with a fixed document id and
    /// card profile id preselected. SaveAndSync reads both of those values with ToString, so if no
    /// item matches, saving ends in its generic error alert.
    /// </summary>
    void InitData()
    {
        DtUserVisitorData = null;
        // Reset here so a card requisition id from an earlier visitor in the same session is not
        // reused. BindDetails replaces it when the edited visitor has a card.
        idCardRequisition = "1";
        // A fixed default birth date, with the age label computed from it straight away through
        // CalculateYearsToDate.
        ASPxDateEditDateBirth.Date = new DateTime(2000, 1, 1).Date;
        ASPxDateEditExpiringDate.Date = DateTime.Now.AddYears(1).Date;
        ASPxLabelAgeShow.Text = CalculateYearsToDate(ASPxDateEditDateBirth.Date).ToString();

        sessionPhotoFileName = string.Empty;
        sessionPhotoChanged = false;
        photo = null;

        try
        {
            // An exception while reading the default images is ignored, so the rest of the form
            // still loads.
            sessionDefaultMen = Bytes2Bitmap(AcTrack.Employees.GetEmployeePicture("defaultMen.gif", DataLayer.Pictures));
            sessionDefaultWomen = Bytes2Bitmap(AcTrack.Employees.GetEmployeePicture("defaultWomen.gif", DataLayer.Pictures));
        }
        catch (Exception excep)
        {

        }

        //load all auxiliar data from database
        LoadAllAuxiliarItems();

        // Birth dates are limited to yesterday or earlier.
        ASPxDateEditDateBirth.MaxDate = DateTime.Now.AddDays(-1);

        ASPxComboBoxDocuments.Items.Clear();

        ASPxComboBoxDocuments.DataSource = AcTrack.Param.AllAuxTab.Documents;
        ASPxComboBoxDocuments.ValueField = "idDocuments";
        ASPxComboBoxDocuments.TextField = "name";
        ASPxComboBoxDocuments.DataBind();
        ASPxComboBoxDocuments.Value = "751555e7-8331-42e8-ab82-f13a9ec54684";

        // LoadAllCardProfiles fills DtAllCardProfiles, which the binding below reads, so it must
        // run first.
        AcTrack.CardProfiles.LoadAllCardProfiles();

        ASPxComboBoxCardProfile.Items.Clear();

        ASPxComboBoxCardProfile.DataSource = AcTrack.CardProfiles.DtAllCardProfiles;
        ASPxComboBoxCardProfile.ValueField = "idCardProfile";
        ASPxComboBoxCardProfile.TextField = "name";
        ASPxComboBoxCardProfile.DataBind();
        ASPxComboBoxCardProfile.Value = "2c795b56-1eb4-4a72-b8b3-e4e489b0c05a";

        ASPxComboBoxGroup.Items.Clear();

        // Groups get no preselection. With none chosen, SaveAndSync links no group and sends
        // nothing to devices.
        ASPxComboBoxGroup.DataSource = AcTrack.Groups.GetAllGroupsEnabled();
        ASPxComboBoxGroup.ValueField = "idGroups";
        ASPxComboBoxGroup.TextField = "name";
        ASPxComboBoxGroup.DataBind();
    }


    /// <summary>
    /// Fills the number box with GetNextVisitorNumber, or with MinIntervalVisitors when that
    /// returns -1. It then binds the zone, zone type, class and team class lists. The zone list is
    /// also stored as DtAccessZones, which the edit and delete zone handlers use to refuse rows
    /// whose zone this user cannot see.
    /// </summary>
    void LoadAllAuxiliarItems()
    {
        int visitorNumber = AcTrack.Visitors.GetNextVisitorNumber();
        if (visitorNumber == -1)
        {
            ASPxTextBoxNumber.Text = AcTrack.Param.MinIntervalVisitors.ToString();
        }
        else
        {
            ASPxTextBoxNumber.Text = visitorNumber.ToString();
        }

        ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";

        // Users with this one fixed role id get all enabled zones. Every other user gets only the
        // zones linked to their user id.
        if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            DtAccessZones = AcTrack.Zones.GetAllAccessZonesEnabled();
        }
        else {
            DtAccessZones = AcTrack.Zones.getAccessZonesByUsers(AcTrack.Users.IdUser);
        }

        ASPxComboBoxAccessZones.DataSource = DtAccessZones;
        ASPxComboBoxAccessZones.ValueField = "idAccessZones";
        ASPxComboBoxAccessZones.TextField = "name";
        ASPxComboBoxAccessZones.DataBind();

        // The four zone types are built in memory with ids "1" to "4", and the sport zone handlers
        // test those ids. Type 1 needs a team class and type 2 needs a class with a free place.
        // Type 4 needs at least one non-zero entry limit, and type 3 needs nothing extra.
        DataTable DtAccessZonesType = new DataTable();
        DtAccessZonesType.Columns.Add("id", typeof(string));
        DtAccessZonesType.Columns.Add("name", typeof(string));
        DtAccessZonesType.Rows.Add(new Object[] { "1", "Turmas" });
        DtAccessZonesType.Rows.Add(new Object[] { "2", "Aulas" });
        DtAccessZonesType.Rows.Add(new Object[] { "3", "Preço" });
        DtAccessZonesType.Rows.Add(new Object[] { "4", "Entradas" });

        ASPxComboBoxAccessZonesType.DataSource = DtAccessZonesType;
        ASPxComboBoxAccessZonesType.ValueField = "id";
        ASPxComboBoxAccessZonesType.TextField = "name";
        ASPxComboBoxAccessZonesType.DataBind();

        DtSportClasses = AcTrack.Visitors.GetAllSportClassesEnabled();

        ASPxComboBoxTypeClasses.DataSource = DtSportClasses;
        ASPxComboBoxTypeClasses.ValueField = "idSportClasses";
        ASPxComboBoxTypeClasses.TextField = "name";
        ASPxComboBoxTypeClasses.DataBind();

        DtSportTeamClasses = AcTrack.Visitors.GetAllSportTeamClassesEnabled();

        ASPxComboBoxTypeSportTeamClasses.DataSource = DtSportTeamClasses;
        ASPxComboBoxTypeSportTeamClasses.ValueField = "idSportTeamClasses";
        ASPxComboBoxTypeSportTeamClasses.TextField = "name";
        ASPxComboBoxTypeSportTeamClasses.DataBind();
    }


    /// <summary>
    /// Returns whole years from date to today: the difference in years, minus one if today's month
    /// and day are still before date's. Example: a date in month 6, with today in month 3 and 25
    /// calendar years later, gives 25 - 1 = 24. A future date gives zero or a negative number.
    /// </summary>
    int CalculateYearsToDate(DateTime date)
    {
        int years = DateTime.Now.Year - date.Year;

        if (DateTime.Now.Month < date.Month || (DateTime.Now.Month == date.Month && DateTime.Now.Day < date.Day))
        {
            years--;
        }

        return years;
    }

    byte[] Bitmap2Bytes(Bitmap bmp)
    {
        MemoryStream stream = new MemoryStream();
        bmp.Save(stream, ImageFormat.Bmp);
        return stream.ToArray();

    }

    /// <summary>
    /// The stream is not disposed, because the Bitmap keeps reading from its source stream. A null
    /// array makes MemoryStream throw.
    /// </summary>
    Bitmap Bytes2Bitmap(byte[] bytes)
    {
        MemoryStream stream = new MemoryStream(bytes);
        return new Bitmap(stream);
    }

    string GetImage()
    {
        string fileName = null;

        Thread CaptureImage = new Thread(delegate()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Title = Resx.SelectEmployeePhoto;
                dialog.Filter = Resx.ImageFiles;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string extension = dialog.FileName;
                    sessionPhotoFileName = extension.Remove(0, extension.Length - 3);
                    fileName = dialog.FileName;
                }
            }

        });

        CaptureImage.SetApartmentState(ApartmentState.STA);
        CaptureImage.Start();
        CaptureImage.Join();

        return fileName;
    }

    string RandomString(int size, bool lowerCase)
    {
        StringBuilder builder = new StringBuilder();
        Random random = new Random();

        for (int i = 0; i < size; i++)
        {
            char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
            builder.Append(ch);
        }

        if (lowerCase)
            return builder.ToString().ToLower();

        return builder.ToString();
    }

    #endregion

    #region Image

    /// <summary>
    /// Reads the image at fileName and saves a copy in the pictures folder, inside the client
    /// subfolder in cloud mode. The copy is named "emp" + numberVisitors + "." +
    /// sessionPhotoFileName. For example, numberVisitors "12" and an upload "me.png" give
    /// "emp12.me.png". Only after the save succeeds are the session path, file name, bitmap and
    /// changed flag updated, so a failed save leaves SaveAndSync with the previous photo state.
    /// </summary>
    void LoadImage(string fileName)
    {
        try
        {
            string file = "emp" + numberVisitors + "." + sessionPhotoFileName;
            // A read failure reaches the outer catch, which shows the image error alert. A failure
            // while saving is only logged.
            Bitmap thumb = DevExpress.Utils.Controls.ImageHelper.LoadImageFromFileEx(fileName) as Bitmap;

            try
            {
                string pathNet = DataLayer.Pictures;
                if (DataLayer.UseCloud)
                {
                    pathNet += DataLayer.ClientId + "\\";
                    if (!Directory.Exists(pathNet))
                    {
                        Directory.CreateDirectory(pathNet);
                    }
                }
                pathNet += file;
                thumb.Save(pathNet);

                // A random ?r= value makes each new upload load from a new URL, even when the file
                // name is the same as before.
                Guid guid = Guid.NewGuid();
                string output = Convert.ToBase64String(guid.ToByteArray());
                output = output.Replace("=", "");
                output = output.Replace("+", "");
                sessionPhotoPath = "../images/" + file + "?r=" + output;
                if (this.DataLayer.UseCloud)
                {
                    sessionPhotoPath = "../images/" + DataLayer.ClientId + "/" + file + "?r=" + output;
                }
                ASPxImagePhoto.ImageUrl = sessionPhotoPath;
                ASPxImagePhoto.DataBind();
                sessionPhotoFileName = file;
                photo = thumb;
                sessionPhotoChanged = true;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", ex);
            }
        }
        catch (Exception ex)
        {
            ShowAlertBox(Resx.ErrorSelectTheImage, "Error", "");
        }
    }

    /// <summary>
    /// Changes only the default image, and only while no custom photo is recorded. The female
    /// default is requested through MakeThumbnail.aspx, while the male one is a direct file.
    /// </summary>
    protected void ASPxRadioButtonListGender_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (sessionPhotoFileName == string.Empty)
        {
            if (ASPxRadioButtonListGender.SelectedIndex == 0)
            {
                ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
            }
            if (ASPxRadioButtonListGender.SelectedIndex == 1)
            {
                ASPxImagePhoto.ImageUrl = "../MakeThumbnail.aspx?photoName=defaultWomen.gif";     
            }
        }
    }
    
    /// <summary>
    /// Shows the gender default again and clears the file name, so later gender changes take
    /// effect. It changes neither photo nor sessionPhotoChanged, so what SaveAndSync stores still
    /// depends on earlier uploads.
    /// </summary>
    protected void ButtonApagar_Click(object sender, EventArgs e)
    {
        if (ASPxRadioButtonListGender.SelectedIndex == 0)
        {
            ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
            sessionPhotoFileName = string.Empty;
        }
        else if (ASPxRadioButtonListGender.SelectedIndex == 1)
        {
            ASPxImagePhoto.ImageUrl = "../MakeThumbnail.aspx?photoName=defaultWomen.gif";
            sessionPhotoFileName = string.Empty;
        }
        else
        {
            ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
            sessionPhotoFileName = string.Empty;
        }
    }

    /// <summary>
    /// Runs the same upload path as the file input.
    /// </summary>
    protected void ButtonAddProfileImage_Click(object sender, EventArgs e)
    {
        UploadFile(sender, e);
    }
    
    #endregion

    #region Callbacks

    /// <summary>
    /// During the panel's callback, the image control is found inside the panel and given the URL
    /// LoadImage stored in session. The local variable hides the page field of the same name.
    /// </summary>
    protected void ASPxCallbackPanel1_Callback(object sender, CallbackEventArgsBase e)
    {
        ASPxCallbackPanel holder = (ASPxCallbackPanel)sender;
        ASPxImage ASPxImagePhoto = (ASPxImage)holder.FindControl("ASPxImagePhoto");
        ASPxImagePhoto.ImageUrl = sessionPhotoPath;
    }

    #endregion
        
    /// <summary>
    /// Saves without sending user commands to devices.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        SaveAndSync(false);
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("../Visitors/VisitorsList.aspx");
    }

    /// <summary>
    /// Deletes the stored picture at once, without waiting for Save. For a new visitor, with id -1,
    /// nothing happens.
    /// </summary>
    protected void ASPxButtonDeletePhoto_Click(object sender, EventArgs e)
    {
        if (idVisitors != "-1")
        {
            AcTrack.Visitors.deleteVisitorPicture(idVisitors);

            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.Photo), "Success", "");
            ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
        }
    }

    /// <summary>
    /// Accepts only the five listed extensions, compared in lower case so ".JPG" passes. The upload
    /// is saved under its own name in the pictures folder, or in the client subfolder in cloud
    /// mode. LoadImage then copies it to the visitor's "emp" file and updates the session photo
    /// state.
    /// </summary>
    protected void UploadFile(Object sender, EventArgs e)
    {
        // Path.GetFileName keeps only the name part when the browser sends a full client path.
        string fileName = Path.GetFileName(FileUpload1.FileName);
        string ext = Path.GetExtension(fileName).ToLowerInvariant();
        if (ext != ".jpg" && ext != ".jpeg" && ext != ".png" && ext != ".gif" && ext != ".bmp")
        {
            ShowAlertBox(Resx.ErrorSelectTheImage, "Error", "");
            return;
        }

        string pathToSave = DataLayer.Pictures;
        if (this.DataLayer.UseCloud)
        {
            pathToSave += DataLayer.ClientId;
            if (!Directory.Exists(pathToSave))
            {
                Directory.CreateDirectory(pathToSave);
            }
            pathToSave += "\\";
        }

        pathToSave += fileName;

        FileUpload1.SaveAs(pathToSave);

        // LoadImage reads this name as the part after the dot in the file it writes.
        sessionPhotoFileName = fileName;
        LoadImage(pathToSave);

        lblMessage.Visible = true;
    }
    
    #region Button Front Prev

    /// <summary>
    /// Finds the current number in the list from GetVisitors and opens the visitor in the next row.
    /// On the last row, or when the number is not found, the local idVisitors stays -1 and nothing
    /// happens. This local variable hides the page field.
    /// </summary>
    protected void ASPxButtonForward_Click(object sender, EventArgs e)
    {
        try
        {
            string idVisitors = "-1";
            DataTable DtVisitors = AcTrack.Visitors.GetVisitors("-3", false, "-3", false, true);
            for (int i = 0; i < DtVisitors.Rows.Count; i++)
            {
                if (DtVisitors.Rows[i]["number"].ToString().Equals(ASPxTextBoxNumber.Text))
                {
                    if (i + 1 >= DtVisitors.Rows.Count)
                    {
                        break;
                    }
                    idVisitors = DtVisitors.Rows[i + 1]["idVisitors"].ToString();
                    break;
                }
            }

            if (idVisitors != "-1")
            {
                Response.Redirect("~/Visitors/VisitorsDetails.aspx?idVisitors=" + idVisitors);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error on Detail Visitors - simpleButtonFrontUser_Click!", ex);
        }
    }

    /// <summary>
    /// Walks the rows and keeps each row's id until it reaches the current number, so the id left
    /// is the one from the row before. With rows A, B, C and the current number on C, it stores A,
    /// then B, stops at C and opens B. On the first row it stays -1 and nothing happens. If the
    /// number is not found, it opens the last row.
    /// </summary>
    protected void ASPxButtonBack_Click(object sender, EventArgs e)
    {
        try
        {
            string idVisitors = "-1";
            DataTable DtVisitors = AcTrack.Visitors.GetVisitors("-3", false, "-3", false, true);

            for (int i = 0; i < DtVisitors.Rows.Count; i++)
            {
                if (DtVisitors.Rows[i]["number"].ToString().Equals(ASPxTextBoxNumber.Text))
                {
                    break;
                }
                idVisitors = DtVisitors.Rows[i]["idVisitors"].ToString();
            }

            if (idVisitors != "-1")
            {
                Response.Redirect("~/Visitors/VisitorsDetails.aspx?idVisitors=" + idVisitors);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error on Detail Visitors - simpleButtonBackUser_Click!", ex);
        }
    }


    #endregion
    #region Buttons
    #region Sync
    /// <summary>
    /// Same save as ButtonSave, plus queuing user commands to devices for the selected group.
    /// </summary>
    protected void ASPxButtonSaveAndSync_Click(object sender, EventArgs e)
    {
        SaveAndSync(true);
    }

    /// <summary>
    /// Validates the form, then writes the visitor record, device removal commands when disabled,
    /// the card requisition, photo, schedule and group cleanup, sport zones, group and optional
    /// device sync, QR code, and login account. Each step writes on its own, so an exception part
    /// way leaves the earlier steps stored and shows the generic insert error. A "-1" collected in
    /// diasError shows the schedule error instead of success.
    /// </summary>
    void SaveAndSync(bool sync)
    {
        if (ASPxTextBoxNumber.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNumberField, "Warning", "");
            return;
        }

        if (ASPxTextBoxName.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNameField, "Warning", "");
            return;
        }

        try
        {
            ArrayList diasError = new ArrayList();
            string res = "0";
            string idCardRequisition = "0";
            string cardType = "0";
            string hexaCard = "0";
            int master = 0;

            // Text that is not a number makes Convert.ToInt32 throw, which ends in the generic
            // error alert.
            int numberVisitor = Convert.ToInt32(ASPxTextBoxNumber.Text);
            bool enabled = ASPxCheckBoxEnable.Checked;

            // The user limit is checked only when LoadVisitorData finds this number, its Active is
            // false and Enable is ticked, so re-enabling such a visitor counts against the limit.
            if ((AcTrack.Visitors.LoadVisitorData(numberVisitor) && !AcTrack.Visitors.Active) && enabled)
            {
                if (AcTrack.HasReachedUsersLimit(1))
                {
                    ShowAlertBox(string.Format(Resx.VersionSupportEmployeesVisitors, AcTrack.AppVersionName, AcTrack.NumberUsers), "Info", "");
                    return;
                }
            }

            // A number already in use is accepted only when VisitorNumberBelongsToItself matches
            // it to idVisitors.
            if (AcTrack.Visitors.VisitorNumberExists(numberVisitor))
            {
                if (!AcTrack.Visitors.VisitorNumberBelongsToItself(numberVisitor, idVisitors))
                {
                    ShowAlertBox(Resx.TheNumberIsAlreadyAssignedPleaseEnterADifferentOne, "Info", "");
                    return;
                }
            }

            // The typed card number goes into cardType. It stays "0" when the box is blank, which
            // later skips the card step.
            if (ASPxTextBoxCardNumber.Text.Trim() != string.Empty)
            {
                cardType = ASPxTextBoxCardNumber.Text;
            }

            string vname = ASPxTextBoxName.Text;
            int gender = ASPxRadioButtonListGender.SelectedIndex;

            string idCompany = ASPxTextBoxCompany.Text;
            string idDocuments = (ASPxComboBoxDocuments.Value).ToString();
            string docNumber = ASPxTextBoxDocNumber.Text;
            string obs = ASPxMemoNotes.Text;
            string password = ASPxTextBoxPin.Text;

            bool allowAcess = ASPxCheckBoxAllowAccess.Checked;
            bool allowNegativeBalance = ASPxCheckBoxAllowNegativeBalance.Checked;
            string idCardProfile = (ASPxComboBoxCardProfile.Value).ToString();
            DateTime expiringDate;
            expiringDate = ASPxDateEditExpiringDate.Date.Date;

            // master starts at 0 and becomes 1 when the box is ticked. In the update branch, a
            // stored 2 replaces either value.
            if (ASPxCheckBoxMaster.Checked)
            {
                master = 1;
            }
            // "-1" means a new record: the add audit entry is written, and AddOrUpdateVisitor gets
            // true and "-1" as the id. The update branch passes false and the real id. The two
            // argument lists are otherwise the same, so a new field must be added to both.
            if (idVisitors == "-1")
            {
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", Resx.VisitorClient + " " + vname, AcTrack.Users.IdUser, DataLayer.BrandAppName);

                res = AcTrack.Visitors.AddOrUpdateVisitor(numberVisitor,
                    vname,
                    idCompany,
                    obs,
                    idDocuments,
                    docNumber,
                    password, "",
                    allowAcess, true,
                    AcTrack.Users.IdUser,
                    enabled,
                    gender,
                    "-1",
                    idCardProfile,
                    master,
                    ASPxDateEditDateBirth.Date,
                    ASPxTextBoxProfession.Text,
                    ASPxTextBoxAddress.Text,
                    ASPxTextBoxNIF.Text,
                    ASPxTextBoxMaritalStatus.Text,
                    ASPxTextBoxPhone.Text,
                    ASPxTextBoxCellphone.Text,
                    ASPxTextBoxEmail.Text,
                    ASPxTextBoxProtocol.Text,
                    ASPxTextBoxPackage.Text,
                    ASPxTextBoxFamily.Text,
                    ASPxDateEditRegistration.Date,
                    ASPxTextBoxHealth.Text,
                    ASPxTextBoxEmergencyName.Text,
                    ASPxTextBoxEmergencyPhone.Text,
                    ASPxTextBoxWeight.Text,
                    ASPxTextBoxGoals.Text,
                    ASPxTextBoxPreferences.Text,
                    ASPxTextBoxPersonalTrainerName.Text,
                    ASPxTextBoxPersonalTrainerSchedule.Text,
                    ASPxDateEditLastPayment.Date,
                    ASPxDateEditAnnuity.Date,
                    ASPxDateEditMonthlyPayment.Date,
                    string.Empty,
                    ASPxCheckBoxAllowNegativeBalance.Checked, 
                    ASPxCheckBoxAllowMasterAssociation.Checked,
                    ASPxCheckBoxgenerateRandomQrcode.Checked);
            }
            else
            {
                // If no row comes back, indexing it throws inside the try, and master keeps the
                // value from the checkbox.
                DataTable dtVisitor = AcTrack.Visitors.GetVisitorFromNumber(numberVisitor, false);

                try {
                    if (Convert.ToInt32(dtVisitor.Rows[0]["master"]) == 2) {
                        master = 2;
                    }
                } catch { }

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", Resx.VisitorClient + " " + vname, AcTrack.Users.IdUser, DataLayer.BrandAppName);

                res = AcTrack.Visitors.AddOrUpdateVisitor(numberVisitor,
                    vname,
                    idCompany,
                    obs,
                    idDocuments,
                    docNumber,
                    password, "",
                    allowAcess, false,
                    AcTrack.Users.IdUser,
                    enabled,
                    gender,
                    idVisitors,
                    idCardProfile,
                    master,
                    ASPxDateEditDateBirth.Date,
                    ASPxTextBoxProfession.Text,
                    ASPxTextBoxAddress.Text,
                    ASPxTextBoxNIF.Text,
                    ASPxTextBoxMaritalStatus.Text,
                    ASPxTextBoxPhone.Text,
                    ASPxTextBoxCellphone.Text,
                    ASPxTextBoxEmail.Text,
                    ASPxTextBoxProtocol.Text,
                    ASPxTextBoxPackage.Text,
                    ASPxTextBoxFamily.Text,
                    ASPxDateEditRegistration.Date,
                    ASPxTextBoxHealth.Text,
                    ASPxTextBoxEmergencyName.Text,
                    ASPxTextBoxEmergencyPhone.Text,
                    ASPxTextBoxWeight.Text,
                    ASPxTextBoxGoals.Text,
                    ASPxTextBoxPreferences.Text,
                    ASPxTextBoxPersonalTrainerName.Text,
                    ASPxTextBoxPersonalTrainerSchedule.Text,
                    ASPxDateEditLastPayment.Date,
                    ASPxDateEditAnnuity.Date,
                    ASPxDateEditMonthlyPayment.Date,
                    string.Empty,
                    ASPxCheckBoxAllowNegativeBalance.Checked,
                    ASPxCheckBoxAllowMasterAssociation.Checked,
                    ASPxCheckBoxgenerateRandomQrcode.Checked);
            }

            

            // "-1" from AddOrUpdateVisitor is failure. Otherwise, for a new visitor, res is the
            // new id.
            if (res == "-1")
            {
                ShowAlertBox(Resx.AnErrorOccurredWhileInsertingTheRecordTryAgain, "Error", "");
                return;
            }

            // An unticked Enable queues a removal command for this number on each device in
            // DtDevices.
            if(!ASPxCheckBoxEnable.Checked)
            {
                foreach (DataRow row in AcTrack.Devs.DtDevices.Rows)
                {
                    AcTrack.Param.AllAuxTab.CreateCommand(row["idDevices"].ToString(), "81cc691b-22a2-4b42-8e55-370511a927bb", numberVisitor.ToString(), AcTrack.Users.IdUser, string.Format("Eliminar visitante número {0} do terminal", numberVisitor));
                }
            }

            // From here on, idVisitors names the saved record even for a new visitor.
            if (idVisitors == "-1")
            {
                idVisitors = res;
            }

            // The card step runs only when the card box is ticked and a number was typed. If the
            // visitor already holds that number, only the expiry is updated through the session
            // requisition id. Otherwise a new requisition is added, linked and charged. If both
            // the charge and closing the current account succeed, a new account with zero values
            // is opened. In every other case the link is set to "NULL".
            if (ASPxCheckBoxActive.Checked && !string.IsNullOrEmpty(cardType) && cardType != "0")
            {
                // ConvertDecimalToHexa is given the typed number with length 6, and its result is
                // passed to the card requisition calls.
                hexaCard = AccessUtils.AccessUtils.ConvertDecimalToHexa(cardType, 6);

                if (AcTrack.Visitors.VisitorAlreadyHasCard(idVisitors) == cardType)
                {
                    // this.idCardRequisition is the session value, not the local variable declared
                    // above. The expiry update is skipped when it is "-1".
                    if (this.idCardRequisition != "-1")
                    {
                        AcTrack.CardRequisition.UpdateExpiringDateVisitorCard(expiringDate, this.idCardRequisition, hexaCard);
                    }
                }
                else
                {
                    idCardRequisition = AcTrack.CardRequisition.AddVisitorRFIDcardRequisition(cardType, DateTime.Now, idVisitors, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", hexaCard, 0, expiringDate);

                    // A "-1" requisition id stops the save here, after the visitor record is
                    // already written.
                    if (idCardRequisition == "-1")
                    {
                        ShowAlertBox(Resx.AnErrorOccurredWhileRegisteringTheRequestCardInTheDatabaseTryAgain, "Error", "");
                        return;
                    }

                    AcTrack.CardRequisition.UpdateVisitorRfidCardRequisiton(idCardRequisition.ToString(), idVisitors);

                    if (AcTrack.CardRequisition.ChargeVisitorCard(AcTrack.Acounts.Credit, AcTrack.Acounts.Debit, idCardRequisition) && AcTrack.Acounts.CloseCurrentAcount(idVisitors))
                    {
                        AcTrack.Acounts.AddAcount(idVisitors, 0, 0, string.Empty, DateTime.Now);
                    }                    
                }
            }
            else
            {
                // Without an active card, the visitor's link to a card requisition is cleared with
                // "NULL".
                AcTrack.CardRequisition.UpdateVisitorRfidCardRequisiton("NULL", idVisitors);

            }

            // The picture is replaced only when LoadImage flagged a new upload. The old picture is
            // deleted first, then the session bitmap, converted by AccessUtils.Bitmap2Bytes, is
            // stored under the session file name.
            if (sessionPhotoChanged == true)
            {
                AcTrack.Visitors.deleteVisitorPicture(idVisitors);

                if (photo != null)
                {
                    AcTrack.Visitors.addVisitorPicture(idVisitors, sessionPhotoFileName, AccessUtils.AccessUtils.Bitmap2Bytes(photo));
                }
            }

            /////////////EmpSchedules/////////////
            if (idVisitors != "-1")
            {
                // Schedules and group links are removed before the selected group is added back
                // below. Each result goes into diasError, where a "-1" later shows the schedule
                // error.
                diasError.Add(AcTrack.VisitorSchedules.DelVisitorSchedules(idVisitors));
                diasError.Add(AcTrack.Groups.DeleteGroupVisitor(idVisitors));
            }

            #region EmpSportAccessZones
            try
            {
                // The stored zones are deleted and one record is added for each row in the session
                // table, so that table replaces the stored list entirely. Any exception is logged
                // and adds "-1" to diasError, and rows not yet added stay missing.
                AcTrack.Visitors.DeleteVisitorsSportAccessZones(idVisitors);

                if (DtVisitorsSportAccessZones != null && DtVisitorsSportAccessZones.Rows.Count > 0)
                {
                    for (int i = 0; i < DtVisitorsSportAccessZones.Rows.Count; i++)
                    {
                        string idAccessZones = DtVisitorsSportAccessZones.Rows[i]["idAccessZones"].ToString();
                        DateTime startDate = Convert.ToDateTime(DtVisitorsSportAccessZones.Rows[i]["startDate"]).Date;
                        DateTime endDate = Convert.ToDateTime(DtVisitorsSportAccessZones.Rows[i]["endDate"]);
                        // The start is cut to midnight and the end is moved to 23:59:59 of its
                        // day. An end of day 5 at 08:00 becomes day 5 at 23:59:59, so the last day
                        // is included in full.
                        endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
                        int type = Convert.ToInt32(DtVisitorsSportAccessZones.Rows[i]["type"]);
                        string idType = DtVisitorsSportAccessZones.Rows[i]["idType"].ToString();
                        int classesLimit = Convert.ToInt32(DtVisitorsSportAccessZones.Rows[i]["classesLimit"]);
                        int dailyEntries = Convert.ToInt32(DtVisitorsSportAccessZones.Rows[i]["dailyEntries"]);
                        int weekEntries = Convert.ToInt32(DtVisitorsSportAccessZones.Rows[i]["weekEntries"]);
                        int monthEntries = Convert.ToInt32(DtVisitorsSportAccessZones.Rows[i]["monthEntries"]);
                        string balance = DtVisitorsSportAccessZones.Rows[i]["balance"].ToString();

                        AcTrack.Visitors.AddVisitorsSportAccessZones(idVisitors, idAccessZones, type, idType, startDate, endDate, classesLimit, dailyEntries, weekEntries, monthEntries, balance);
                    }
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("", ex);
                diasError.Add("-1");
            }
            #endregion

            // With no group selected, nothing is linked and no device commands are sent.
            if (ASPxComboBoxGroup.Value != null)
            {
                AcTrack.Groups.AddGroupVisitor(ASPxComboBoxGroup.Value.ToString(), idVisitors);

                if (sync)
                {
                    // For each device in DtDevices, GetTimeZonesGroupsSchedulesDate is asked for
                    // the group's schedule on that device today. Only devices that return a row
                    // get an entry. Each entry has every has flag true, privilege 99, and
                    // doorsInBio from the first schedule row.
                    DataTable commands = new DataTable();
                    commands.Columns.Add("deviceId", typeof(string));
                    commands.Columns.Add("enrollNumber", typeof(int));
                    commands.Columns.Add("hasPassword", typeof(bool));
                    commands.Columns.Add("hasCard", typeof(bool));
                    commands.Columns.Add("hasFingerPrint", typeof(bool));
                    commands.Columns.Add("hasFace", typeof(bool));
                    commands.Columns.Add("hasAccess", typeof(bool));
                    commands.Columns.Add("previlege", typeof(int));
                    commands.Columns.Add("doorsInBio", typeof(int));

                    foreach (DataRow row in AcTrack.Devs.DtDevices.Rows)
                    {
                        DataTable dt = AcTrack.Schedules.GetTimeZonesGroupsSchedulesDate(ASPxComboBoxGroup.Value.ToString(), row["idDevices"].ToString(), DateTime.Now);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            commands.Rows.Add(new object[]
                                {
                                row["idDevices"].ToString(),
                                numberVisitor,
                                true,
                                true,
                                true,
                                true,
                                true,
                                99,
                                Convert.ToInt32(dt.Rows[0]["doorsInBio"])
                                });
                        }
                    }

                    // One SendUsersCommand is sent for each collected device, with the eight
                    // trailing flags all true.
                    foreach (DataRow row in commands.Rows)
                    {
                        SendUsersCommand(
                        row["deviceId"].ToString(),
                        Convert.ToInt32(row["enrollNumber"]),
                        Convert.ToBoolean(row["hasPassword"]),
                        Convert.ToBoolean(row["hasCard"]),
                        Convert.ToBoolean(row["hasFingerPrint"]),
                        Convert.ToBoolean(row["hasFace"]),
                        Convert.ToBoolean(row["hasAccess"]),
                        Convert.ToInt32(row["previlege"]),
                        Convert.ToInt32(row["doorsInBio"]), true, true, true, true, true, true, true, true);
                    }
                }                
            }

            // When the QR box is ticked, GetQrCodeRandomGeneration is called on each save with the
            // client id and the visitor id.
            if (ASPxCheckBoxgenerateRandomQrcode.Checked)
            {
                AccessLogic.Shared.GetQrCodeRandomGeneration(AcTrack.DataLayer.ClientId, "", idVisitors, false);
            }

            // With an existing account: login and password both empty delete it, both filled
            // update it, and only one filled changes nothing. Without an account, both filled
            // create one and give it a fixed role id.
            if (DtUserVisitorData != null && DtUserVisitorData.Rows.Count > 0)
            {
                if (String.IsNullOrEmpty(ASPxTextBoxLogin.Text) && String.IsNullOrEmpty(ASPxTextBoxPassword.Text))
                {
                    AcTrack.Users.DelUsers(DtUserVisitorData.Rows[0]["idUsersData"].ToString());
                }
                else if (!String.IsNullOrEmpty(ASPxTextBoxLogin.Text) && !String.IsNullOrEmpty(ASPxTextBoxPassword.Text))
                {
                    AcTrack.Users.ChangeUserVisitor(ASPxTextBoxName.Text, ASPxTextBoxEmail.Text, ASPxTextBoxLogin.Text, ASPxTextBoxPassword.Text, ASPxTextBoxPhone.Text, DtUserVisitorData.Rows[0]["idUsersData"].ToString());
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(ASPxTextBoxLogin.Text) && !String.IsNullOrEmpty(ASPxTextBoxPassword.Text))
                {
                    string idUsersData = AcTrack.Users.AddUserVisitor(ASPxTextBoxName.Text, ASPxTextBoxEmail.Text, ASPxTextBoxLogin.Text, ASPxTextBoxPassword.Text, true, ASPxTextBoxPhone.Text, idVisitors);
                    AcTrack.Roles.AddUserRoles(idUsersData, "b6c925d1-3dba-4679-9679-a6ab90d85930");
                }
            }

            // Any "-1" from the schedule, group or zone steps replaces the success message with
            // the schedule error.
            if (diasError.Contains("-1"))
            {
                ShowAlertBox(Resx.AnErrorOccurredWhileRegisteringTheHoursForVisitingTryAgain, "Error", "");
                return;
            }

            // Both success alerts pass VisitorsList.aspx as the page to go to.
            if (idVisitors != "-1")
            {
                ShowAlertBox(Resx.DataChangesWithSuccess, "Success", "VisitorsList.aspx");
            }
            else
            {
                ShowAlertBox(Resx.SuccessfullyAdded, "Success", "VisitorsList.aspx");
            }
        }

        catch (Exception ex)
        {
            // Any exception above is logged with its message, and the user sees the generic insert
            // error.
            AccessUtils.AccessUtils.Log.Error("Error save visitor: " + ex.Message, ex);
            ShowAlertBox(Resx.AnErrorOccurredWhileInsertingTheRecordTryAgain, "Error", "");
            return;
        }
    }
    #endregion

    #region EmpSportAccessZones
    /// <summary>
    /// Validates the zone picker and adds a row to the session table only; nothing is written until
    /// SaveAndSync. A zone and a type must be chosen, and both dates must be in year 2000 or later
    /// with the start not after the end. Type 1 needs a team class, type 2 needs a class with a
    /// free place, and type 4 needs a non-zero daily, weekly or monthly limit. An exception is only
    /// logged, so the user sees no message.
    /// </summary>
    protected void ASPxButtonNewSportAccessZone_Click(object sender, EventArgs e)
    {
        try
        {
            if (ASPxComboBoxAccessZones.SelectedItem == null)
            {
                ShowAlertBox(Resx.ChooseZone, 2, "");
                return;
            }

            if (ASPxComboBoxAccessZonesType.SelectedItem == null)
            {
                ShowAlertBox(Resx.MustChooseType, 2, "");
                return;
            }

            // Dates with a year before 2000 are rejected as not chosen.
            if (ASPxDateTypeStartDate.Date.Year < 2000 || ASPxDateEditTypeEndDate.Date.Year < 2000)
            {
                ShowAlertBox(Resx.ChooseDates, 2, "");
                return;
            }

            if (ASPxDateTypeStartDate.Date > ASPxDateEditTypeEndDate.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, 2, "");
                return;
            }

            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "1" && ASPxComboBoxTypeSportTeamClasses.SelectedItem == null)
            {
                ShowAlertBox(Resx.ChooseClassroom, 2, "");
                return;
            }

            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "2" && ASPxComboBoxTypeClasses.SelectedItem == null)
            {
                ShowAlertBox(Resx.ChooseClass, 2, "");
                return;
            }

            
            // Empty or non-numeric spin text makes Convert.ToInt32 throw, which is logged and adds
            // no row.
            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "4" 
                && Convert.ToInt32(ASPxSpinEditTypeDailyEntries.Text) == 0
                && Convert.ToInt32(ASPxSpinEditTypeWeekEntries.Text) == 0
                && Convert.ToInt32(ASPxSpinEditTypeMonthEntries.Text) == 0
                )
            {
                ShowAlertBox(Resx.ChooseEntryControl, 2, "");
                return;
            }

            // For type 2, the class's maxUsers is compared with the number of visitors
            // GetVisitorsInClasses returns for now and the quoted class id. With maxUsers 20 and
            // 20 rows returned, the row is refused.
            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "2")
            {
                DataTable DtSportClasses = AcTrack.Visitors.GetSportClassesById(ASPxComboBoxTypeClasses.SelectedItem.Value.ToString());

                if (DtSportClasses != null && DtSportClasses.Rows.Count > 0)
                {
                    int MaxUsers = Convert.ToInt32(DtSportClasses.Rows[0]["maxUsers"]);

                    DataTable DtVisitorsInClasses = AcTrack.Visitors.GetVisitorsInClasses(DateTime.Now, string.Format("'{0}'", ASPxComboBoxTypeClasses.SelectedItem.Value.ToString()));

                    if (DtVisitorsInClasses != null && DtVisitorsInClasses.Rows.Count >= MaxUsers)
                    {
                        ShowAlertBox(Resx.ClassLimitEnroll, 2, "");
                        return;
                    }
                }
            }

            if (DtVisitorsSportAccessZones == null)
            {
                DtVisitorsSportAccessZones = AcTrack.Visitors.GetVisitorsSportAccessZones("00000000-0000-0000-0000-000000000000");
            }

            // The new row takes its columns from the session table, so the fields set below must
            // exist in what GetVisitorsSportAccessZones returns.
            DataRow newRow = DtVisitorsSportAccessZones.NewRow();

            int dailyEntries = 0;
            int weekEntries = 0;
            int monthEntries = 0;
            string className = "";
            // idType starts as one fixed id. Types 1 and 2 replace it with the chosen team class
            // or class id, type 4 with another fixed id, and type 3 keeps the starting one.
            string idType = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";

            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "1")
            {
                className = ASPxComboBoxTypeSportTeamClasses.Text;
                idType = ASPxComboBoxTypeSportTeamClasses.SelectedItem.Value.ToString();
            }

            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "2")
            {
                className = ASPxComboBoxTypeClasses.Text;
                idType = ASPxComboBoxTypeClasses.SelectedItem.Value.ToString();
            }

            if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "4")
            {
                dailyEntries = Convert.ToInt32(ASPxSpinEditTypeDailyEntries.Text);
                weekEntries = Convert.ToInt32(ASPxSpinEditTypeWeekEntries.Text);
                monthEntries = Convert.ToInt32(ASPxSpinEditTypeMonthEntries.Text);
                idType = "00000000-0000-0000-0000-000000000000";
            }

            // A new GUID gives each unsaved row a key for grid selection, editing and deleting.
            // SaveAndSync does not pass this key to AddVisitorsSportAccessZones.
            newRow["idVisitorsSportAccessZones"] = Guid.NewGuid().ToString();
            newRow["idAccessZones"] = ASPxComboBoxAccessZones.SelectedItem.Value.ToString();
            newRow["type"] = ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString();
            newRow["idType"] = idType;
            newRow["nameAccessZone"] = ASPxComboBoxAccessZones.Text;
            newRow["nameType"] = ASPxComboBoxAccessZonesType.Text;
            newRow["className"] = className;
            // classesLimit is set to 0 here, and SaveAndSync passes it on unchanged.
            newRow["classesLimit"] = 0;
            newRow["dailyEntries"] = dailyEntries;
            newRow["weekEntries"] = weekEntries;
            newRow["monthEntries"] = monthEntries;
            newRow["startDate"] = ASPxDateTypeStartDate.Date;
            newRow["endDate"] = ASPxDateEditTypeEndDate.Date;
            newRow["balance"] = ASPxSpinEditBalance.Text;

            DtVisitorsSportAccessZones.Rows.Add(newRow);

            ASPxGridViewSportAccessZone.DataSource = DtVisitorsSportAccessZones;
            ASPxGridViewSportAccessZone.KeyFieldName = "idVisitorsSportAccessZones";
            ASPxGridViewSportAccessZone.DataBind();
        }
        catch (Exception excep)
        {
            AccessUtils.AccessUtils.Log.Error("", excep);
        }
    }

    /// <summary>
    /// Changes the single selected grid row in place in the session table, after the same field
    /// checks as adding. Nothing is written until SaveAndSync. No selection, more than one
    /// selection, or a key of "0" shows a warning instead.
    /// </summary>
    protected void ASPxButtonEditSportAccessZone_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> keys = ASPxGridViewSportAccessZone.GetSelectedFieldValues("idVisitorsSportAccessZones");

            if (keys.Count == 0)
            {
                ShowAlertBox(Resx.YouMustChooseLineToEdit, "Warning", "");
                return;
            }

            if (keys.Count > 1)
            {
                ShowAlertBox(Resx.YouCanOnlySelectOneRecordToUpdate, "Warning", "");
                return;
            }

            string idVisitorsSportAccessZones = keys[0].ToString();

            if (idVisitorsSportAccessZones != "0")
            {
                if (ASPxComboBoxAccessZones.SelectedItem == null)
                {
                    ShowAlertBox(Resx.ChooseZone, 2, "");
                    return;
                }

                if (ASPxComboBoxAccessZonesType.SelectedItem == null)
                {
                    ShowAlertBox(Resx.MustChooseType, 2, "");
                    return;
                }

                if (ASPxDateTypeStartDate.Date.Year < 2000 || ASPxDateEditTypeEndDate.Date.Year < 2000)
                {
                    ShowAlertBox(Resx.ChooseDates, 2, "");
                    return;
                }

                if (ASPxDateTypeStartDate.Date > ASPxDateEditTypeEndDate.Date)
                {
                    ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, 2, "");
                    return;
                }

                if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "1" && ASPxComboBoxTypeSportTeamClasses.SelectedItem == null)
                {
                    ShowAlertBox(Resx.ChooseClassroom, 2, "");
                    return;
                }

                if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "2" && ASPxComboBoxTypeClasses.SelectedItem == null)
                {
                    ShowAlertBox(Resx.ChooseClass, 2, "");
                    return;
                }

                if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "4"
                    && Convert.ToInt32(ASPxSpinEditTypeDailyEntries.Text) == 0
                    && Convert.ToInt32(ASPxSpinEditTypeWeekEntries.Text) == 0
                    && Convert.ToInt32(ASPxSpinEditTypeMonthEntries.Text) == 0
                    )
                {
                    ShowAlertBox(Resx.ChooseEntryControl, 2, "");
                    return;
                }

                // The selected key is placed in a DataTable filter string to find its row in the
                // session table.
                DataRow[] rowsVisitorSportAccessZone = DtVisitorsSportAccessZones.Select("idVisitorsSportAccessZones = '" + idVisitorsSportAccessZones + "'");

                if (rowsVisitorSportAccessZone.Length > 0)
                {
                    // A row whose current zone is not in DtAccessZones, the zones this user may
                    // see, cannot be changed.
                    if (DtAccessZones.Select(string.Format("idAccessZones = '{0}' ", rowsVisitorSportAccessZone[0]["idAccessZones"].ToString())).Length == 0)
                    {
                        ShowAlertBox(Resx.CannotEditConfigAccessZone, 2, "");
                        return;
                    }

                    if (DtVisitorsSportAccessZones == null)
                    {
                        DtVisitorsSportAccessZones = AcTrack.Visitors.GetVisitorsSportAccessZones("00000000-0000-0000-0000-000000000000");
                    }

                    int dailyEntries = 0;
                    int weekEntries = 0;
                    int monthEntries = 0;
                    string className = "";
                    string idType = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";

                    if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "1")
                    {
                        className = ASPxComboBoxTypeSportTeamClasses.Text;
                        idType = ASPxComboBoxTypeSportTeamClasses.SelectedItem.Value.ToString();
                    }

                    if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "2")
                    {
                        className = ASPxComboBoxTypeClasses.Text;
                        idType = ASPxComboBoxTypeClasses.SelectedItem.Value.ToString();
                    }

                    if (ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString() == "4")
                    {
                        dailyEntries = Convert.ToInt32(ASPxSpinEditTypeDailyEntries.Text);
                        weekEntries = Convert.ToInt32(ASPxSpinEditTypeWeekEntries.Text);
                        monthEntries = Convert.ToInt32(ASPxSpinEditTypeMonthEntries.Text);
                        idType = "00000000-0000-0000-0000-000000000000";
                    }

                    // Every editable column is overwritten, so switching type also resets the
                    // fields that belong to the old type, such as entry limits, class name and
                    // idType.
                    rowsVisitorSportAccessZone[0]["idAccessZones"] = ASPxComboBoxAccessZones.SelectedItem.Value.ToString();
                    rowsVisitorSportAccessZone[0]["type"] = ASPxComboBoxAccessZonesType.SelectedItem.Value.ToString();
                    rowsVisitorSportAccessZone[0]["idType"] = idType;
                    rowsVisitorSportAccessZone[0]["nameAccessZone"] = ASPxComboBoxAccessZones.Text;
                    rowsVisitorSportAccessZone[0]["nameType"] = ASPxComboBoxAccessZonesType.Text;
                    rowsVisitorSportAccessZone[0]["className"] = className;
                    rowsVisitorSportAccessZone[0]["classesLimit"] = 0;
                    rowsVisitorSportAccessZone[0]["dailyEntries"] = dailyEntries;
                    rowsVisitorSportAccessZone[0]["weekEntries"] = weekEntries;
                    rowsVisitorSportAccessZone[0]["monthEntries"] = monthEntries;
                    rowsVisitorSportAccessZone[0]["startDate"] = ASPxDateTypeStartDate.Date;
                    rowsVisitorSportAccessZone[0]["endDate"] = ASPxDateEditTypeEndDate.Date;
                    rowsVisitorSportAccessZone[0]["balance"] = ASPxSpinEditBalance.Text;
                }

                ASPxGridViewSportAccessZone.DataSource = DtVisitorsSportAccessZones;
                ASPxGridViewSportAccessZone.KeyFieldName = "idVisitorsSportAccessZones";
                ASPxGridViewSportAccessZone.DataBind();
            }
            else
            {
                ShowAlertBox(Resx.YouMustChooseLineToEdit, 2, "");
            }
        }
        catch (Exception excep)
        {
            AccessUtils.AccessUtils.Log.Error("", excep);
        }
    }

    /// <summary>
    /// Removes each selected row from the session table, after the same zone visibility check as
    /// editing. It returns at the first row whose zone is not in DtAccessZones; rows removed before
    /// that stay removed, but the grid is not rebound here. Nothing is written until SaveAndSync.
    /// </summary>
    protected void ASPxButtonDeleteSportAccessZone_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> fieldValues = ASPxGridViewSportAccessZone.GetSelectedFieldValues("idVisitorsSportAccessZones");

            if (fieldValues.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (object item in fieldValues)
            {
                DataRow[] rowToDelete = DtVisitorsSportAccessZones.Select("idVisitorsSportAccessZones = '" + item + "'");

                if (rowToDelete.Length > 0)
                {
                    if (DtAccessZones.Select(string.Format("idAccessZones = '{0}' ", rowToDelete[0]["idAccessZones"].ToString())).Length == 0)
                    {
                        ShowAlertBox(Resx.CannotDeleteConfigAccessZone, 2, "");
                        return;
                    }

                    DtVisitorsSportAccessZones.Rows.Remove(rowToDelete[0]);
                }
            }

            ASPxGridViewSportAccessZone.DataSource = DtVisitorsSportAccessZones;
            ASPxGridViewSportAccessZone.KeyFieldName = "idVisitorsSportAccessZones";
            ASPxGridViewSportAccessZone.DataBind();
		}
        catch (Exception excep)
        {
            AccessUtils.AccessUtils.Log.Error("", excep);
        }
    }
    #endregion

    #endregion
}
