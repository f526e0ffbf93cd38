/*
 * Backs a web form that creates a new employee or edits an existing one, including the linked
 * portal user, RFID card, QR code, photo, groups and aptitude exams. Page_Load resolves the
 * employee id from the query string and, on the first GET only, fills the lookup lists through
 * InitData and then either loads the stored record or checks the licence limits. Values that must
 * outlive a request are kept in ASP.NET Session through the private properties: photo file, QR
 * code, card id, PIN, the HasUser flag and the loaded tables. ButtonSave_Click later reads them
 * back to decide between insert and update. The remaining handlers run single actions such as
 * deleting biometrics, moving to the next or previous employee, or editing exam rows.
 */
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Page class. Each request builds a new instance, so the plain fields below are lost between
/// requests; only the Session-backed properties and the control state carry data across postbacks.
/// </summary>
public class AddNewEmployee : BasePage
{

    /// <summary>
    /// Bitmap decoded or uploaded during the current request only. It is never read back on a later
    /// postback; saving reloads the picture from disk instead.
    /// </summary>
    Bitmap photo;
    /// <summary>
    /// Employee key taken again from the query string on every request. It is null when the query
    /// has no idEmployee, "-1" after a failed read, and after a successful insert it is replaced by
    /// the id returned by the data layer for the rest of that request.
    /// </summary>
    public string idEmployee;
    public int oldNumber;
    /// <summary>
    /// True when the query asked for "mine", meaning the logged user is editing their own record.
    /// On save this keeps the stored department and skips groups, QR code, card and user updates.
    /// </summary>
    bool mine = false;

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    private ASPxTreeList TreeDeps;
    private ASPxTreeList TreeDepsDepartmentsUsers;
    /// <summary>
    /// The four strings below are public and are refilled by loadLanguageResources on every request
    /// with localized confirmation texts and button captions.
    /// </summary>
    public string deleteFingerPrint;
    public string deleteFaces;
    public string yes;
    public string no;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxButton ASPxButtonDeletePhoto;
    protected ASPxCallbackPanel ASPxCallbackPanel1;
    protected ASPxImage ASPxImagePhoto;
    protected System.Web.UI.WebControls.Button btnUpload;
    protected System.Web.UI.WebControls.FileUpload FileUpload1;
    protected System.Web.UI.WebControls.Label lblMessage;
    protected ASPxLabel ASPxLabelName;
    protected ASPxTextBox ASPxTextBoxName;
    protected ASPxLabel ASPxLabelGender;
    protected ASPxRadioButtonList ASPxRadioButtonListGender;
    protected ASPxLabel ASPxLabelDateBirth;
    protected ASPxDateEdit ASPxDateEditDateBirth;
    protected ASPxLabel ASPxLabelEntryDate;
    protected ASPxDateEdit ASPxDateEditEntryDate;
    protected ASPxLabel ASPxLabelExitDate;
    protected ASPxDateEdit ASPxDateEditExitDate;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelNum;
    protected ASPxTextBox ASPxTextBoxNumber;
    protected ASPxLabel ASPxLabelGroup;
    protected ASPxDropDownEdit ASPxDropDownEditGroups;
    protected ASPxLabel ASPxLabel5;
    protected ASPxLabel ASPxLabel43;
    protected ASPxLabel ASPxLabeAge;
    protected ASPxLabel ASPxLabelAgeShow;
    protected ASPxLabel ASPxLabel40;
    protected ASPxLabel ASPxLabelServiceShow;
    protected ASPxLabel ASPxLabelNotas;
    protected ASPxMemo ASPxMemoNotes;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;
    protected ASPxButton ASPxButtonForward;
    protected ASPxButton ASPxButtonBack;
    protected ASPxPageControl ASPxPageControl1;
    protected ContentControl ContentControl1;
    protected ASPxLabel ASPxLabelIdentityTicketDate;
    protected ASPxDateEdit ASPxDateEditIdentityTicketDate;
    protected ASPxLabel ASPxLabelFiscalNumber;
    protected ASPxTextBox ASPxTextBoxFiscalNumber;
    protected ASPxLabel ASPxLabelNationality;
    protected ASPxComboBox ASPxComboBoxNationality;
    protected ASPxLabel ASPxLabelIdentityTicket;
    protected ASPxTextBox ASPxTextBoxIdentityTicket;
    protected ASPxLabel ASPxLabelSocialSecurity;
    protected ASPxTextBox ASPxTextBoxSocialSecurity;
    protected ASPxLabel ASPxLabelPassportCountry;
    protected ASPxComboBox ASPxComboBoxPassportCountry;
    protected ASPxLabel ASPxLabelIdentityTicketPlace;
    protected ASPxComboBox ASPxComboBoxIdentityTicketPlace;
    protected ASPxLabel ASPxLabelIdentityTicket2;
    protected ASPxTextBox ASPxTextBoxIdentityTicket2;
    protected System.Web.UI.WebControls.Label LabelContact;
    protected ASPxLabel ASPxLabelCountry;
    protected ASPxComboBox ASPxComboBoxCountry;
    protected ASPxLabel ASPxLabelAddress;
    protected ASPxMemo ASPxMemoAddress;
    protected ASPxLabel ASPxLabelHousePhone;
    protected ASPxTextBox ASPxTextBoxHousePhone;
    protected ASPxLabel ASPxLabelCity;
    protected ASPxComboBox ASPxComboBoxCity;
    protected ASPxLabel ASPxLabelMobilePhone;
    protected ASPxTextBox ASPxTextBoxMobilePhone;
    protected ASPxLabel ASPxLabelPostalCode;
    protected ASPxTextBox ASPxTextBoxPostalCode;
    protected ASPxLabel ASPxLabelPersonalEmail;
    protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator8;
    protected ASPxTextBox ASPxTextBoxPersonalEmail;
    protected System.Web.UI.WebControls.Label LabelEmergencies;
    protected ASPxLabel ASPxLabel21;
    protected ASPxTextBox ASPxTextBoxEmergencyContactName1;
    protected ASPxLabel ASPxLabel22;
    protected ASPxTextBox ASPxTextBoxEmergencyContactName2;
    protected ASPxLabel ASPxLabel23;
    protected ASPxTextBox ASPxTextBoxEmergencyContact1;
    protected ASPxLabel ASPxLabel24;
    protected ASPxTextBox ASPxTextBoxEmergencyContact2;
    protected ASPxLabel ASPxLabel20;
    protected ASPxTextBox ASPxTextBoxBloodType;
    protected ASPxButton ASPxButtonDeletePersonalData;
    protected ContentControl ContentControl7;
    protected ASPxLabel ASPxLabel19;
    protected ASPxTextBox ASPxTextBoxCompanyEmail;
    protected ASPxCheckBox ASPxCheckBoxContacts;
    protected ASPxLabel ASPxLabelCompanyName;
    protected ASPxTextBox ASPxTextBoxCompanyName;
    protected ASPxLabel ASPxLabelInsurancePolicy;
    protected ASPxTextBox ASPxTextBoxInsurancePolicy;
    protected ASPxLabel ASPxLabelA1;
    protected ASPxDateEdit ASPxDateEditA1;
    protected ASPxLabel ASPxLabel17;
    protected ASPxTextBox ASPxTextBoxCompanyPhone;
    protected ASPxLabel ASPxLabelInsuranceType;
    protected ASPxTextBox ASPxTextBoxInsuranceType;
    protected ASPxLabel ASPxLabelInsuranceStartDate;
    protected ASPxDateEdit ASPxDateEditInsuranceStartDate;
    protected ASPxLabel ASPxLabel18;
    protected ASPxTextBox ASPxTextBoxCompanyCellPhone;
    protected ASPxLabel ASPxLabelInsuranceCompany;
    protected ASPxTextBox ASPxTextBoxInsuranceCompany;
    protected ASPxLabel ASPxLabelInsuranceEndDate;
    protected ASPxDateEdit ASPxDateEditInsuranceEndDate;
    protected ContentControl ContentControl6;
    protected ASPxLabel ASPxLabel12;
    protected ASPxTextBox ASPxTextBoxPin;
    protected ASPxLabel ASPxLabel14;
    protected ASPxTextBox ASPxTextBoxCardNumber;
    protected ASPxLabel ASPxLabelDeviceNumber;
    protected ASPxTextBox ASPxTextBoxDeviceNumber;
    protected ASPxLabel ASPxLabelPrivilege;
    protected ASPxComboBox ASPxComboBoxPrivilege;
    protected ASPxLabel ASPxLabelDeviceName;
    protected ASPxTextBox ASPxTextBoxDeviceName;
    protected ASPxCheckBox ASPxCheckBoxActive;
    protected ASPxButton ASPxButtonDeleteFingerPrints;
    protected ASPxButton ASPxButtonDeleteFaces;
    protected ASPxButton ASPxButtonConvertLast6;
    protected System.Web.UI.WebControls.Label Label1;
    protected ASPxLabel ASPxLabelQRCode;
    protected ASPxTextBox ASPxTextBoxQRCode;
    protected ASPxCheckBox ASPxCheckBoxgenerateRandomQrcode;
    protected ASPxButton ASPxButtonRefreshQRCode;
    protected ContentControl ContentControl2;
    protected ASPxLabel ASPxLabel13;
    protected ASPxTextBox ASPxTextBoxUsername;
    protected ASPxLabel ASPxLabel6;
    protected ASPxTextBox ASPxTextBoxUsernameAD;
    protected ASPxLabel ASPxLabel8;
    protected ASPxTextBox ASPxTextBoxPassword;
    protected ASPxLabel ASPxLabel10;
    protected ASPxTextBox ASPxTextBoxRePassword;
    protected ASPxLabel ASPxLabel11;
    protected ASPxComboBox ASPxComboBoxRoles;
    protected ASPxCheckBox ASPxCheckBoxAutomaticApproval;
    protected ASPxCheckBox ASPxCheckBoxChangePasswordNextLogin;
    protected ASPxCheckBox ASPxCheckBoxAdminApproval;
    protected ASPxCheckBox ASPxCheckBoxNeed2FA;
    protected ASPxLabel ASPxLabel9;
    protected ASPxDropDownEdit ddNodesDeparmentUsers;
    protected ASPxLabel ASPxLabelUserDevices;
    protected ASPxDropDownEdit ASPxDropDownEditUserDevices;
    protected ContentControl ContentControl13;
    protected ASPxLabel ASPxLabelExam;
    protected ASPxComboBox ASPxComboBoxExam;
    protected ASPxLabel ASPxLabelDescr;
    protected ASPxMemo ASPxMemoDescr;
    protected ASPxLabel ASPxLabelExamDate;
    protected ASPxDateEdit ASPxDateEditExamDate;
    protected ASPxLabel ASPxLabelExpDate2;
    protected ASPxDateEdit ASPxDateEditExp;
    protected ASPxButton ASPxButton14;
    protected ASPxButton ASPxButton15;
    protected ASPxGridView ASPxGridViewExams;
    protected ASPxButton ASPxButton16;

    public AddNewEmployee()
    { }

    new public MasterPage Master => (MasterPage)base.Master;

    /// <summary>
    /// Session-backed flag that says the photo file on disk differs from the one stored in the
    /// database. Unboxing a missing Session entry throws, so InitData must set it before any read.
    /// </summary>
    private bool sessionPhotoChanged
    {
        get => (bool)Session["sessionPhotoChanged"];
        set => Session.Add("sessionPhotoChanged", value);
    }
    /// <summary>
    /// Roles table loaded by LoadAllAuxiliarItems and kept in Session under its own key so it
    /// survives postbacks.
    /// </summary>
    private DataTable DtNewEmployeeRole
    {
        get => (DataTable)Session["DtNewEmployeeRole"];
        set => Session.Add("DtNewEmployeeRole", value);
    }
    /// <summary>
    /// Photo file name sent on save. An empty string means "no custom photo", and ButtonSave_Click
    /// turns it into the default men or women gif. During a dialog pick it briefly holds only the
    /// file extension.
    /// </summary>
    private string sessionPhotoFileName
    {
        get => (string)Session["sessionPhotoFileName"];
        set => Session.Add("sessionPhotoFileName", value);
    }
    /// <summary>
    /// Relative image URL, with a cache-busting query, of the most recently uploaded photo.
    /// ASPxCallbackPanel1_Callback reads it to refresh the image.
    /// </summary>
    private string sessionPhotoPath
    {
        get => (string)Session["sessionPhotoPath"];
        set => Session.Add("sessionPhotoPath", value);
    }
    /// <summary>
    /// Default male and female pictures decoded once per first load in InitData. Failures there are
    /// swallowed, so these may stay unset.
    /// </summary>
    private Bitmap sessionDefaultMen
    {
        get => (Bitmap)Session["sessionDefaultMen"];
        set => Session.Add("sessionDefaultMen", value);
    }
    private Bitmap sessionDefaultWomen
    {
        get => (Bitmap)Session["sessionDefaultWomen"];
        set => Session.Add("sessionDefaultWomen", value);
    }

    /// <summary>
    /// 1 when a portal user already exists for this employee, otherwise 0. It is set to 0 on the
    /// first GET and to 1 by LoadInitialUserssEmployeeData. Because the getter unboxes an int,
    /// reading it before it has been set throws.
    /// </summary>
    private int HasUser
    {
        get => (int)Session["HasUser"];
        set => Session.Add("HasUser", value);
    }
    private string numberEmployee
    {
        get => (string)Session["numberEmployee"];
        set => Session.Add("numberEmployee", value);
    }
    /// <summary>
    /// PIN loaded from the database. On save it is reused when the PIN box comes back empty, so
    /// clearing the box does not wipe a stored PIN.
    /// </summary>
    private string pin
    {
        get => (string)Session["pin"];
        set => Session.Add("pin", value);
    }
    /// <summary>
    /// RFID card key. InitData seeds it with "1", which ButtonSave_Click treats as "no card yet"
    /// and answers with an insert; loading an employee who has a card replaces it with the real
    /// key, which leads to an update instead.
    /// </summary>
    private string idRfidCard
    {
        get => (string)Session["idRfidCard"];
        set => Session.Add("idRfidCard", value);
    }
    /// <summary>
    /// Department id read from the loaded record. It is used as the save target only in "mine"
    /// mode, where the department tree is not used.
    /// </summary>
    private string idDepartmentMine
    {
        get => (string)Session["idDepartmentMine"];
        set => Session.Add("idDepartmentMine", value);
    }
    private string fileName
    {
        get => (string)Session["fileName"];
        set => Session.Add("fileName", value);
    }
    /// <summary>
    /// Session copy of the employee row set. It is filled by BindDetails and refreshed after an
    /// update save.
    /// </summary>
    private DataTable dtEmployeeDetails
    {
        get => (DataTable)Session["dtEmployeeDetails"];
        set => Session.Add("dtEmployeeDetails", value);
    }
    /// <summary>
    /// Aptitude exam rows for the current employee. Page_Load rebinds the grid from this table on
    /// every request, so every exam handler must reload it after changing the database.
    /// </summary>
    private DataTable dtAptitudeExams
    {
        get => (DataTable)Session["dtAptitudeExams"];
        set => Session.Add("dtAptitudeExams", value);
    }
    /// <summary>
    /// Device list offered in the user-devices box, built by GetDevices. It is stored in Session
    /// under "dtDevices", not under the property name.
    /// </summary>
    private DataTable _dtDevices
    {
        get => (DataTable)Session["dtDevices"];
        set => Session.Add("dtDevices", value);
    }


    /// <summary>
    /// Wires Page_Load before the base OnInit runs, so the load handler is registered for every
    /// request, postbacks and callbacks included.
    /// </summary>
    override protected void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        Load += new EventHandler(Page_Load);
    }

    /// <summary>
    /// QR text as it was when the page loaded. Save compares the text box against it and writes the
    /// QR code only when they differ, so an unchanged code is not rewritten.
    /// </summary>
    private string qrCodeOriginal
    {
        get => (string)Session["qrCodeOriginal"];
        set => Session.Add("qrCodeOriginal", value);
    }

    /// <summary>
    /// QR bitmap kept between postbacks. It is filled from the database, by the refresh button, or
    /// lazily on save when the text changed and no image exists yet.
    /// </summary>
    private Bitmap qrCodeImage
    {
        get => (Bitmap)Session["qrCodeImage"];
        set => Session.Add("qrCodeImage", value);
    }

    /// <summary>
    /// Runs on every request. It rebinds both department trees and the exam grid each time, but
    /// InitData, BindDetails and the licence checks run only on the first GET, so later postbacks
    /// keep the values the user typed.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // A new session or a missing AcTrack means the Session-backed state this page depends on
        // is gone, so the user is sent to login before any property is read.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The trees live inside drop-down templates, so they are located with FindControl and
        // rebound on every request; without the rebind, node keys and selections would not be
        // available to the save handlers.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        if (TreeDeps != null)
        {
            TreeDeps.DataSource = DtDepartmentsTree;
            TreeDeps.DataBind();
        }

        if (TreeDepsDepartmentsUsers == null)
        {
            TreeDepsDepartmentsUsers = ddNodesDeparmentUsers.FindControl("TreeDepsDepartmentsUsers") as ASPxTreeList;
        }

        if (TreeDepsDepartmentsUsers != null)
        {
            TreeDepsDepartmentsUsers.DataSource = DtDepartmentsTree;
            TreeDepsDepartmentsUsers.DataBind();
        }

        try
        {
            // The id is re-read on postbacks too, which is how the save and delete handlers know
            // which employee they act on. If reading it throws, the id becomes "-1", which the
            // code below treats as a new employee.
            if (Request.QueryString["idEmployee"] != null)
            {
                idEmployee = Request.QueryString["idEmployee"].ToString();
            }
        }
        catch (Exception error)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idEmployee to add data to form: ", error);
            idEmployee = "-1";
        }

        loadLanguageResources();
        FileUpload1.Attributes["onchange"] = "UploadFile(this)";

        // "mine" is replaced by the logged user's own employee id before any loading, so the rest
        // of the page treats it like a normal edit with the mine flag set.
        if (idEmployee == "mine")
        {
            mine = true;
            idEmployee = LoggedIdEmployees;
        }

        // First GET only. Postbacks and callbacks skip this block so they do not overwrite the
        // values the user typed.
        if (!IsCallback && !IsPostBack)
        {

            TreeDeps.ExpandAll();
            TreeDepsDepartmentsUsers.ExpandAll();

            string action_PT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Employees", "PT"));
            string action_EN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Employees", "EN"));
            string action_FR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Employees", "FR"));
            string action_ES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Employees", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", action_PT + " " + action_EN + " " + action_FR + " " + action_ES, AcTrack.Users.IdUser, "Portal");

            // Resets the user-exists flag before BindDetails may set it back to 1. Without this
            // reset, a value left over in Session from a previous employee would route the save to
            // the wrong user branch.
            HasUser = 0;
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // Clears shared Session keys used elsewhere in the portal so stale lists from other
            // pages do not leak into this one.
            Session["dt"] = null;
            Session["DtDepsList"] = null;
            Session["DtServList"] = null;
            Session["arrServId"] = null;

            // InitData must run before BindDetails because it fills the combo boxes, group list
            // and role list that LoadEmployeeDetails then selects values in, and because it seeds
            // defaults such as the card id "1" that loading may override.
            InitData();


            try
            {
                // A null or "-1" id means a new employee. In that case the licence checks run, and
                // the dependent tabs stay disabled until the record exists.
                if (idEmployee != "-1" && idEmployee != null)
                {
                    BindDetails(idEmployee);

                    EnableDisableTabs(true);
                }
                else
                {
                    ASPxTextBoxPin.Text = "";
                    // Two limits can block creation: the local licence user count, and, when
                    // running in cloud mode, the cloud user count compared with its allowance.
                    // Either one disables Save, shows an alert that redirects to the list, and
                    // returns before the tabs are changed.
                    if (AcTrack.HasReachedUsersLimit(0))
                    {
                        ButtonSave.Enabled = false;
                        ShowAlertBox(string.Format(Resx.Version0OnlySupports1Employees, AcTrack.AppVersionName, AcTrack.NumberUsers), "Warning", "ListEmployees.aspx");
                        return;
                    }
                    else
                        if (DataLayer.UseCloud && AcTrack.DataLayer.GetNumberOfUsersCloud() >= AcTrack.NumberUsersCloud)
                    {
                        ButtonSave.Enabled = false;
                        ShowAlertBox(Resx.EmployeesLimitTheCloudVersionHit, "Warning", "ListEmployees.aspx");
                        return;
                    }

                    // Tabs 2 to 4 need an existing employee id, so they are turned off for a new
                    // record.
                    EnableDisableTabs(false);
                }
            }
            catch (Exception erro)
            {
                AccessUtils.AccessUtils.Log.Error("Error in page load of add new employee: " + erro.Message, erro);
                Page.Response.Redirect("ListEmployees.aspx");
            }
        }

        // Runs on every request so the grid keeps its rows across postbacks; the data itself comes
        // from the Session copy, not from the database.
        if (dtAptitudeExams != null)
        {
            ASPxGridViewExams.DataSource = dtAptitudeExams;
            ASPxGridViewExams.KeyFieldName = "idAptitudeExamsEmployee";
            ASPxGridViewExams.DataBind();
        }
    }

    /// <summary>
    /// Toggles tab pages by position 2, 3 and 4, so reordering the tabs in the markup changes which
    /// tabs this affects.
    /// </summary>
    private void EnableDisableTabs(bool value)
    {
        ASPxPageControl1.TabPages[2].Enabled = value;
        ASPxPageControl1.TabPages[3].Enabled = value;
        ASPxPageControl1.TabPages[4].Enabled = value;
    }

    /// <summary>
    /// Sets every caption from the localized resources after setLanguageFromSelect has chosen the
    /// culture. Any exception is logged and the remaining captions are left as they were.
    /// </summary>
    private void loadLanguageResources()
    {
        try
        {
            setLanguageFromSelect();

            Label28.Text = Resx.Employees;
            ASPxLabelNum.Text = "*" + Resx.NumberEmployee + ":";
            ASPxLabelName.Text = "*" + Resx.Name + ":";
            ASPxLabelGender.Text = Resx.Gender + ":";
            ASPxLabelDateBirth.Text = Resx.Birthdate + ":";
            ASPxLabelEntryDate.Text = Resx.EntryDate + ":";
            ASPxLabelExitDate.Text = Resx.ExitDate + ":";
            ASPxLabeAge.Text = Resx.Age + ":";
            ASPxLabelAgeShow.Text = Resx.Years;
            ASPxLabelServiceShow.Text = Resx.Years;
            ASPxLabel1.Text = AccessLogic.Resources.Localization.Resx.Department + ":";
            ASPxLabel40.Text = Resx.ServiceYears + ":";

            ASPxLabelCountry.Text = Resx.Country + ":";
            ASPxLabelPassportCountry.Text = Resx.Country + ":";
            ASPxLabelNationality.Text = Resx.Nationality + ":";
            ASPxLabelFiscalNumber.Text = Resx.FiscalNumber + ":";
            ASPxLabelSocialSecurity.Text = Resx.NoSocialSecurity + ":";

            ASPxLabelIdentityTicket.Text = Resx.IdentificationNo + " 1:";
            ASPxLabelIdentityTicket2.Text = Resx.IdentificationNo + " 2:";
            ASPxLabelIdentityTicketDate.Text = Resx.ExpirationDate + ":";
            ASPxLabelIdentityTicketPlace.Text = Resx.PlaceOfEmission + ":";
            ASPxLabelAddress.Text = Resx.Address + ":";
            ASPxLabelNotas.Text = Resx.Notes + ":";
            ASPxLabelCity.Text = Resx.Locality + ":";
            ASPxLabelPostalCode.Text = Resx.PostalCode + ":";
            ASPxLabelMobilePhone.Text = Resx.Mobile + ":";
            ASPxLabelHousePhone.Text = Resx.Phone + ":";
            ASPxLabelPersonalEmail.Text = Resx.Email + ":";
            RegularExpressionValidator8.ErrorMessage = Resx.InvalidEmail;
            ASPxCheckBoxContacts.Text = Resx.Contacts;


            ASPxLabel13.Text = Resx.User + ":";
            ASPxLabel8.Text = Resx.Password + ":";
            ASPxLabel10.Text = Resx.ConfirmationOfTheNewPassword + ":";
            ASPxLabel11.Text = Resx.Permissions + ":";
            ButtonSave.Text = Resx.Save;
            ButtonBack.Text = Resx.Back;
            ASPxCheckBoxActive.Text = Resx.ActiveM;


            ASPxLabel17.Text = Resx.Phone + ":";
            ASPxLabel18.Text = Resx.Mobile + ":";
            ASPxLabel19.Text = Resx.Email + ":";

            ASPxLabel12.Text = Resx.Pin + ":";
            ASPxLabel14.Text = Resx.Card + ":";

            ASPxLabel20.Text = Resx.BloodType + ":";
            ASPxLabel21.Text = Resx.Name + " 1:";
            ASPxLabel22.Text = Resx.Name + " 2:";
            ASPxLabel23.Text = Resx.Contact + " 1:";
            ASPxLabel24.Text = Resx.Contact + " 2:";

            ASPxLabel9.Text = Resx.Departments + ":";

            btnUpload.Text = Resx.Load;
            ASPxLabelDeviceName.Text = Resx.NameTerminal + ":";
            ASPxLabelDeviceNumber.Text = Resx.DeviceNumber + ":";
            ASPxLabelPrivilege.Text = Resx.Privilege + ":";



            // Gender items are matched by their value "0" or "1" rather than by position. That
            // value is what the save sends as SelectedIndex, so the markup order must keep 0 =
            // male and 1 = female.
            for (int i = 0; i < ASPxRadioButtonListGender.Items.Count; i++)
            {
                if (ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("0"))
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Male;
                else
                    if (ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("1"))
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Female;
            }

            // Tab captions are chosen by tab Name. A tab whose name matches none of the five keeps
            // its markup text.
            for (int i = 0; i < ASPxPageControl1.TabPages.Count; i++)
            {
                if (ASPxPageControl1.TabPages[i].Name.Equals("DadosFunc"))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.PersonalInformation;
                }
                if (ASPxPageControl1.TabPages[i].Name.Equals("DadosUser"))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.UserData;
                }
                if (ASPxPageControl1.TabPages[i].Name.Equals("Contats"))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.Contacts;
                }
                if (ASPxPageControl1.TabPages[i].Name.Equals("Company"))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.CompanyData;
                }
                if (ASPxPageControl1.TabPages[i].Name.Equals("accessMethods"))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.AccessMethods;
                }
            }

            ASPxCheckBoxAutomaticApproval.Text = Resx.AutomaticApproval;
            ASPxCheckBoxChangePasswordNextLogin.Text = Resx.ChangePasswordForNextUse;
            ASPxCheckBoxAdminApproval.Text = Resx.AdminPermissionsForApproval;

            ASPxButtonDeletePersonalData.Text = Resx.DeleteEmployeeAndAllTheirData;

            LabelContact.Text = Resx.Contacts;
            LabelEmergencies.Text = Resx.Emergencies;

            ASPxButtonDeleteFingerPrints.Text = Resx.DeleteFingerprints;
            ASPxButtonDeleteFaces.Text = Resx.DeleteFaces;

            // These confirmation texts and button captions are read from public fields, so they
            // must be refreshed on each request like the labels.
            deleteFingerPrint = Resx.SureDeleteAllFingerPrints;
            deleteFaces = Resx.SureDeleteAllFaces;

            yes = Resx.Confirm;
            no = Resx.Cancel;

            ASPxLabelUserDevices.Text = Resx.Devices + ":";

            ASPxCheckBoxNeed2FA.Text = AccessLogic.Resources.Localization.Resx.NeedTwoFactorAuth + ":";
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Loads the employee row set into Session and fills the form from its first row. No rows
    /// leaves the InitData defaults on screen.
    /// </summary>
    private void BindDetails(string id)
    {
        dtEmployeeDetails = AcTrack.Employees.GetEmployee(id, true);

        if (dtEmployeeDetails != null && dtEmployeeDetails.Rows.Count > 0)
        {
            LoadEmployeeDetails(dtEmployeeDetails.Rows[0], id);
        }
    }

    /// <summary>
    /// Writes an audit entry and copies every column of the row into the controls, then loads the
    /// photo, user, card, QR code, exams and groups from separate queries. The whole body is in one
    /// try, so an exception stops the rest of the loading and only logs it.
    /// </summary>
    private void LoadEmployeeDetails(DataRow drEmpDetail, string id)
    {
        try
        {
            string action_PT = AcTrack.Rm_GetString("Employee", "PT") + " " + drEmpDetail["name"].ToString();
            string action_EN = AcTrack.Rm_GetString("Employee", "EN") + " " + drEmpDetail["name"].ToString();
            string action_FR = AcTrack.Rm_GetString("Employee", "FR") + " " + drEmpDetail["name"].ToString();
            string action_ES = AcTrack.Rm_GetString("Employee", "ES") + " " + drEmpDetail["name"].ToString();

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", action_PT + " " + action_EN + " " + action_FR + " " + action_ES, AcTrack.Users.IdUser, "Portal");

            // The number is kept in Session because LoadImage builds the stored photo name from
            // it, for example number 42 gives "emp42.".
            numberEmployee = drEmpDetail["number"].ToString();
            ASPxTextBoxNumber.Text = drEmpDetail["number"].ToString();
            ASPxTextBoxName.Text = drEmpDetail["name"].ToString();
            ASPxMemoNotes.Text = drEmpDetail["notes"].ToString();

            ASPxDateEditDateBirth.Date = Convert.ToDateTime(drEmpDetail["dateBirth"]).Date;
            ASPxDateEditEntryDate.Date = Convert.ToDateTime(drEmpDetail["joinDate"]);
            ASPxDateEditExitDate.Date = Convert.ToDateTime(drEmpDetail["exitDate"]);

            // A stored "0" in the identity, passport or fiscal fields is shown as an empty box, so
            // the user does not see a placeholder zero.
            ASPxTextBoxIdentityTicket.Text = CheckZeroValueAndCorrect(drEmpDetail["identityTicket"].ToString());
            ASPxTextBoxIdentityTicket2.Text = CheckZeroValueAndCorrect(drEmpDetail["passportNumber"].ToString());

            ASPxComboBoxIdentityTicketPlace.Value = drEmpDetail["identityTicketCity"].ToString();

            ASPxTextBoxFiscalNumber.Text = CheckZeroValueAndCorrect(drEmpDetail["fiscalNumber"].ToString());
            ASPxMemoAddress.Text = drEmpDetail["address"].ToString();
            ASPxTextBoxPostalCode.Text = drEmpDetail["postalCode"].ToString();
            ASPxTextBoxHousePhone.Text = drEmpDetail["personalHousePhone"].ToString();
            ASPxTextBoxPersonalEmail.Text = drEmpDetail["personalEmail"].ToString();

            // The stored gender code is used directly as the radio index, which relies on the item
            // order checked in loadLanguageResources.
            ASPxRadioButtonListGender.SelectedIndex = Convert.ToInt32(drEmpDetail["gender"]);

            // Age runs up to today. Service years run up to the exit date when that date is
            // already past; that is why the exit date is set a few lines before.
            ASPxLabelAgeShow.Text = CalculateYearsToDate(Convert.ToDateTime(drEmpDetail["dateBirth"]), false).ToString();
            ASPxLabelServiceShow.Text = CalculateYearsToDate(Convert.ToDateTime(drEmpDetail["joinDate"]), true).ToString();

            ASPxDateEditIdentityTicketDate.Date = Convert.ToDateTime(drEmpDetail["identityTicketDate"]);

            ASPxComboBoxNationality.Value = drEmpDetail["nationality"].ToString();
            ASPxComboBoxPassportCountry.Value = drEmpDetail["passportCountry"].ToString();
            ASPxComboBoxCountry.Value = drEmpDetail["country"].ToString();

            ASPxTextBoxSocialSecurity.Text = drEmpDetail["socialSecurity"].ToString();
            // The PIN is shown in the box and also kept in Session as the fallback for an empty
            // box on save.
            ASPxTextBoxPin.Text = drEmpDetail["password"].ToString();
            pin = drEmpDetail["password"].ToString();

            ASPxTextBoxDeviceName.Text = drEmpDetail["deviceName"].ToString();

            // When no device name is stored, it is built from the first and last words of the
            // name, for example "alpha beta gamma" becomes "alpha gamma". A single word is used as
            // it is.
            if (ASPxTextBoxDeviceName.Text == string.Empty)
            {
                string name = drEmpDetail["name"].ToString();
                string[] allNames = name.Split(' ');
                if (allNames.Length > 1)
                    ASPxTextBoxDeviceName.Text = allNames[0] + " " + allNames[allNames.Length - 1];
                else
                    ASPxTextBoxDeviceName.Text = name;

            }

            ASPxTextBoxDeviceNumber.Text = drEmpDetail["deviceNumber"].ToString();


            ASPxComboBoxCity.Value = drEmpDetail["city"].ToString();
            ASPxTextBoxMobilePhone.Text = drEmpDetail["personalMobilePhone"].ToString();

            ASPxTextBoxCompanyCellPhone.Text = drEmpDetail["companyMobilePhone"].ToString();
            ASPxTextBoxCompanyPhone.Text = drEmpDetail["companyPhone"].ToString();
            ASPxTextBoxCompanyEmail.Text = drEmpDetail["companyEmail"].ToString();

            ASPxTextBoxEmergencyContactName1.Text = drEmpDetail["emergencyName1"].ToString();
            ASPxTextBoxEmergencyContact1.Text = drEmpDetail["emergencyPhone1"].ToString();
            ASPxTextBoxEmergencyContactName2.Text = drEmpDetail["emergencyName2"].ToString();
            ASPxTextBoxEmergencyContact2.Text = drEmpDetail["emergencyPhone2"].ToString();

            ASPxTextBoxBloodType.Text = drEmpDetail["bloodType"].ToString();


            // Kept for "mine" saves, where the employee's current department is written back
            // unchanged.
            idDepartmentMine = drEmpDetail["idDepartment"].ToString();

            // The device privilege code is used as the index into the four rows built in
            // LoadAllAuxiliarItems.
            ASPxComboBoxPrivilege.SelectedIndex = Convert.ToInt32(drEmpDetail["devicePrivilege"]);

            ASPxTextBoxCompanyName.Text = drEmpDetail["companyName"].ToString();
            ASPxTextBoxInsuranceType.Text = drEmpDetail["insuranceType"].ToString();
            ASPxTextBoxInsuranceCompany.Text = drEmpDetail["insuranceCompany"].ToString();
            ASPxTextBoxInsurancePolicy.Text = drEmpDetail["insurancePolicy"].ToString();

            ASPxDateEditInsuranceStartDate.Date = Convert.ToDateTime(drEmpDetail["insuranceStartDate"]);
            ASPxDateEditInsuranceEndDate.Date = Convert.ToDateTime(drEmpDetail["insuranceEndDate"]);
            ASPxDateEditA1.Date = Convert.ToDateTime(drEmpDetail["a1"]);
            ASPxCheckBoxgenerateRandomQrcode.Checked = Convert.ToBoolean(drEmpDetail["generateRandomQrcode"]);

            // Focusing the tree node matters because ButtonSave_Click reads TreeDeps.FocusedNode
            // as the department to save.
            SetFocusedNode(TreeDeps, drEmpDetail["idDepartment"].ToString());

            // The department text is shown only if it belongs to the logged user's departments.
            // Otherwise it is blank, and in "mine" mode it falls back to the name carried in the
            // employee row.
            DataRow[] myDep = AcTrack.Users.Departments.DtUserDeparments.Select(string.Format("idDepartment = '{0}'", drEmpDetail["idDepartment"].ToString()));
            if (myDep.Length > 0)
                ddNodes.Text = myDep[0]["name"].ToString();
            else
                ddNodes.Text = "";


            if (mine && ddNodes.Text == "")
            {
                ddNodes.Text = drEmpDetail["depName"].ToString();
            }

            try
            {
                // The two default picture names point straight at the static images. Any other
                // name means a custom photo that has to be fetched from the database.
                if (drEmpDetail["photo"].ToString() == "defaultWomen.gif")
                {
                    ASPxImagePhoto.ImageUrl = "../images/defaultWomen.gif";
                }
                else
                    if (drEmpDetail["photo"].ToString() == "defaultMen.gif")
                {
                    ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
                }
                else
                {
                    try
                    {

                        // Reads the picture by the idEmployee field rather than the id parameter;
                        // BindDetails passes the same value.
                        DataTable dt = AcTrack.Employees.GetEmployeesPicture(idEmployee);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            bool _sessionPhotoChanged = false;
                            // ScaleImage returns the scaled image and reports through its out flag
                            // whether scaling changed it. That flag becomes the Session dirty
                            // flag, so a picture resized here is uploaded again on the next save.
                            photo = AccessUtils.AccessUtils.ScaleImage(AccessUtils.AccessUtils.Bytes2Bitmap((byte[])dt.Rows[0]["imageBytes"]), out _sessionPhotoChanged);
                            sessionPhotoChanged = _sessionPhotoChanged;

                            // In cloud mode each client gets its own subfolder under the pictures
                            // root, created if missing. The file is written there so the image URL
                            // built below can be served.
                            string path = DataLayer.Pictures;
                            if (DataLayer.UseCloud)
                            {
                                path = path + DataLayer.ClientId + "\\";

                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                            }

                            path = path + drEmpDetail["photo"].ToString();

                            if (photo != null)
                            {
                                photo.Save(path);
                            }

                            // A fresh GUID in Base64, with '=' and '+' removed, is appended as the
                            // r query value, so each load gives a new URL and the browser does not
                            // reuse a cached older photo.
                            Guid guid = Guid.NewGuid();
                            string paramValue = Convert.ToBase64String(guid.ToByteArray());
                            paramValue = paramValue.Replace("=", "");
                            paramValue = paramValue.Replace("+", "");

                            string nomeFicheiro = "../images/" + drEmpDetail["photo"].ToString() + "?r=" + paramValue;

                            if (DataLayer.UseCloud)
                            {
                                nomeFicheiro = "../images/" + DataLayer.ClientId + "/" + drEmpDetail["photo"].ToString() + "?r=" + paramValue;
                            }

                            ASPxImagePhoto.ImageUrl = nomeFicheiro;

                            // Storing the real file name keeps a later save from replacing it with
                            // a default gif.
                            sessionPhotoFileName = drEmpDetail["photo"].ToString();

                        }
                        else
                        {
                            ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
                        }
                    }
                    catch (Exception exImagePhoto)
                    {
                        AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", exImagePhoto);
                    }
                }
            }
            catch (Exception exerr)
            {
                AccessUtils.AccessUtils.Log.Error("", exerr);
            }

            LoadInitialUserssEmployeeData(drEmpDetail);

            // Only the first card row is used. A stored number of "-1" keeps the card key but
            // leaves the number box and active flag empty.
            DataTable dtRFID_Card = AcTrack.Cards.GetEmployeeRFID_Card(idEmployee, false);

            if (dtRFID_Card.Rows.Count > 0)
            {
                try
                {
                    idRfidCard = dtRFID_Card.Rows[0]["idRFIDCards"].ToString();
                    if (dtRFID_Card.Rows[0]["number"].ToString() != "-1")
                    {
                        ASPxTextBoxCardNumber.Text = dtRFID_Card.Rows[0]["number"].ToString();
                        ASPxCheckBoxActive.Checked = Convert.ToBoolean(dtRFID_Card.Rows[0]["active"]);
                    }
                }
                catch (Exception ex)
                {
                    AccessUtils.AccessUtils.Log.Error("", ex);
                }
            }

            // Loads the stored QR image and text. The text is also kept as qrCodeOriginal so an
            // unchanged code is not written again on save; no row resets all three values.
            DataTable dtQRCode = AcTrack.Employees.GetEmployeesQRCode(idEmployee, false);

            if (dtQRCode != null && dtQRCode.Rows.Count > 0)
            {
                qrCodeImage = Bytes2Bitmap((byte[])dtQRCode.Rows[0]["imageBytes"]);
                ASPxTextBoxQRCode.Text = dtQRCode.Rows[0]["imageName"].ToString();
                qrCodeOriginal = ASPxTextBoxQRCode.Text;
            }
            else
            {
                qrCodeImage = null;
                ASPxTextBoxQRCode.Text = "";
                qrCodeOriginal = "";
            }

            // Exams are loaded into Session here, and Page_Load binds them on every later request.
            dtAptitudeExams = AcTrack.Employees.getAllAptitudeExamsEmployee(idEmployee);

            ASPxGridViewExams.DataSource = dtAptitudeExams;
            ASPxGridViewExams.KeyFieldName = "idAptitudeExamsEmployee";
            ASPxGridViewExams.DataBind();

            //Associate with group
            string associateGroup = string.Empty;
            // Ticks each group the employee belongs to and builds the drop-down text as "name; "
            // pairs. If the employee has no groups, the list and the text are left unchanged.
            DataTable dtGroupEmployee = AcTrack.Groups.GetAllGroupsFromOneEmployee(idEmployee);
            if (dtGroupEmployee != null && dtGroupEmployee.Rows.Count > 0)
            {
                foreach (ListEditItem itemGroup in ((ASPxListBox)ASPxDropDownEditGroups.FindControl("listBoxGroups")).Items)
                {
                    DataRow[] selectedGroupDtGroupEmployees = dtGroupEmployee.Select(string.Format("idGroups = '{0}'", itemGroup.Value));
                    if (selectedGroupDtGroupEmployees != null && selectedGroupDtGroupEmployees.Length > 0)
                    {
                        itemGroup.Selected = true;
                        associateGroup = associateGroup + itemGroup.Text + "; ";
                    }
                    else
                        itemGroup.Selected = false;
                }
                ASPxDropDownEditGroups.Text = associateGroup;
            }

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Fills the user tab from the portal user linked to the employee and sets HasUser. A null
    /// table leaves both the controls and HasUser untouched.
    /// </summary>
    private void LoadInitialUserssEmployeeData(DataRow drEmpDetail)
    {
        DataTable dt_utilizador = AcTrack.Users.GetUserDataByIdEmployee(idEmployee);

        if (dt_utilizador != null)
        {
            if (dt_utilizador.Rows.Count != 0)
            {
                // The user key and stored password go into Session because UpdateUser and its
                // password comparison run on a later postback.
                Session.Add("UserIDEdit", dt_utilizador.Rows[0]["idUsers"].ToString());
                ASPxTextBoxUsername.Text = dt_utilizador.Rows[0]["username"].ToString();
                ASPxTextBoxUsernameAD.Text = dt_utilizador.Rows[0]["usernameAD"].ToString();
                ASPxTextBoxPassword.Text = string.Empty;
                ASPxTextBoxRePassword.Text = string.Empty;
                try
                {
                    ASPxCheckBoxAutomaticApproval.Checked = Convert.ToBoolean(dt_utilizador.Rows[0]["automaticApproval"]);
                }
                catch
                {
                    ASPxCheckBoxAutomaticApproval.Checked = false;
                }

                try
                {
                    ASPxCheckBoxChangePasswordNextLogin.Checked = Convert.ToBoolean(dt_utilizador.Rows[0]["changePasswordNextLogin"]);
                }
                catch
                {
                    ASPxCheckBoxChangePasswordNextLogin.Checked = false;
                }
                try
                {
                    ASPxCheckBoxAdminApproval.Checked = Convert.ToBoolean(dt_utilizador.Rows[0]["adminApproval"]);
                }
                catch
                {
                    ASPxCheckBoxAdminApproval.Checked = false;
                }

                // The password box gets a placeholder text while the real stored value is kept in
                // Session, with "_1" standing for an empty password. UpdateUser changes the
                // password only when the box holds something other than that stored value.
                ASPxTextBoxPassword.Text = "pass";
                if (dt_utilizador.Rows[0]["password"].ToString().CompareTo(string.Empty) == 0)
                    Session.Add("PasswordEdit", "_1");
                else
                    Session.Add("PasswordEdit", dt_utilizador.Rows[0]["password"].ToString());

                // Picks the role item whose value matches the user's role id. With no match, the
                // default selection from LoadAllAuxiliarItems stays.
                foreach (ListEditItem itemRole in ASPxComboBoxRoles.Items)
                {
                    if (itemRole.Value.ToString() == dt_utilizador.Rows[0]["idRoles"].ToString())
                    {
                        ASPxComboBoxRoles.SelectedItem = itemRole;
                        break;
                    }
                }

                // Ticks every department assigned to the user in the multi-select tree and joins
                // the names with ", ". Only departments found in the logged user's list are added
                // to the text.
                if (Session["UserIDEdit"] != null)
                {
                    try
                    {
                        DataTable dtUserDeparments = AcTrack.Departments.GetUserDepartments(Session["UserIDEdit"].ToString());
                        for (int k = 0; k < dtUserDeparments.Rows.Count; k++)
                        {
                            SetSelectedNode(TreeDepsDepartmentsUsers, dtUserDeparments.Rows[k]["idDepartment"].ToString());
                            DataRow[] myDep = AcTrack.Users.Departments.DtUserDeparments.Select(string.Format("idDepartment = '{0}'", dtUserDeparments.Rows[k]["idDepartment"].ToString()));
                            if (myDep.Length > 0)
                            {
                                ddNodesDeparmentUsers.Text += ddNodesDeparmentUsers.Text == "" ? myDep[0]["name"].ToString() : ", " + myDep[0]["name"].ToString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AccessUtils.AccessUtils.Log.Error("Error on select !" + ex, ex);
                    }

                    // Ticks the device entries assigned to this user. If the user has no device
                    // rows, the list keeps its current selection.
                    DataTable dt = AcTrack.Users.getUsersDevices(Session["UserIDEdit"].ToString());
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditUserDevices.FindControl("ASPxListBoxUserDevices")).Items)
                        {
                            DataRow[] selectedItemRows = dt.Select(string.Format("idDevices = '{0}'", item.Value));
                            if (selectedItemRows != null && selectedItemRows.Length > 0)
                                item.Selected = true;
                            else
                                item.Selected = false;
                        }
                    }
                }

                // This read is outside any try, so a missing or non-boolean value throws into the
                // caller's catch.
                ASPxCheckBoxNeed2FA.Checked = Convert.ToBoolean(dt_utilizador.Rows[0]["need2FA"]);

                HasUser = 1;
            }
            else
            {
                ASPxTextBoxUsername.Text = string.Empty;
                ASPxTextBoxPassword.Text = string.Empty;
                ASPxTextBoxRePassword.Text = string.Empty;

                // No linked user: the user fields are cleared and "change password at next login"
                // is preset for a user created later.
                HasUser = 0;

                ASPxCheckBoxAutomaticApproval.Checked = false;
                ASPxCheckBoxChangePasswordNextLogin.Checked = true;
                ASPxCheckBoxAdminApproval.Checked = false;
            }
        }
    }

    /// <summary>
    /// Turns "0" into an empty string and returns every other value unchanged.
    /// </summary>
    private string CheckZeroValueAndCorrect(string value)
    {
        return value == "0" ? "" : value;
    }

    /// <summary>
    /// Prepares a blank form on the first GET. It resets the QR and photo state, seeds the card
    /// sentinel, default dates and computed years, and fills the lookup lists and the device list.
    /// </summary>
    private void InitData()
    {
        qrCodeOriginal = "";
        qrCodeImage = null;

        // "1" is the sentinel that makes save insert a card instead of updating one.
        idRfidCard = "1";

        // Fixed placeholder dates; the exit date and the date below are set far in the future so
        // service years count up to today.
        ASPxDateEditDateBirth.Date = new DateTime(2000, 1, 1).Date;
        ASPxDateEditEntryDate.Date = DateTime.Now;

        ASPxDateEditExitDate.Date = new DateTime(2100, 12, 31).Date;
        ASPxDateEditA1.Date = new DateTime(2100, 12, 31).Date;

        ASPxLabelAgeShow.Text = CalculateYearsToDate(ASPxDateEditDateBirth.Date, false).ToString();
        ASPxLabelServiceShow.Text = CalculateYearsToDate(ASPxDateEditEntryDate.Date, true).ToString();

        sessionPhotoFileName = string.Empty;
        sessionPhotoChanged = false;
        photo = null;

        try
        {
            // Default pictures are read through the data layer; a failure is ignored and leaves
            // the Session entries as they were.
            sessionDefaultMen = Bytes2Bitmap(AcTrack.Employees.GetEmployeePicture("defaultMen.gif", DataLayer.Pictures));
            sessionDefaultWomen = Bytes2Bitmap(AcTrack.Employees.GetEmployeePicture("defaultWomen.gif", DataLayer.Pictures));
        }
        catch (Exception)
        {
        }

        LoadAllAuxiliarItems();

        // Birth and entry dates are capped at yesterday, so today and future dates cannot be
        // picked.
        ASPxDateEditDateBirth.MaxDate = DateTime.Now.AddDays(-1);
        ASPxDateEditEntryDate.MaxDate = DateTime.Now.AddDays(-1);


        // The device list box is inside a template, so it is found with FindControl and bound to
        // the filtered table from GetDevices.
        ASPxListBox ASPxListBoxUserDevices = (ASPxListBox)ASPxDropDownEditUserDevices.FindControl("ASPxListBoxUserDevices");
        GetDevices();
        ASPxListBoxUserDevices.Items.Clear();
        ASPxListBoxUserDevices.DataSource = _dtDevices;
        ASPxListBoxUserDevices.ValueField = "idDevices";
        ASPxListBoxUserDevices.TextField = "name";
        ASPxListBoxUserDevices.DataBind();
    }

    /// <summary>
    /// Builds the device choices: the enabled devices visible to the logged user, an "all" row at
    /// the top, and one specific device id removed if present.
    /// </summary>
    private void GetDevices()
    {
        DataTable devices;

        // One role id receives a copy of the whole device table; every other role gets only the
        // devices tied to the logged user.
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            devices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
            devices = AcTrack.Devs.DtDevices.Copy();

        // Clone copies only the columns, and then only the rows whose enable column is true are
        // copied across.
        _dtDevices = devices.Clone();

        for (int i = 0; i < devices.Rows.Count; i++)
        {
            if (Convert.ToBoolean(devices.Rows[i]["enable"]))
                _dtDevices.Rows.Add(devices.Rows[i].ItemArray);
        }

        // The new row assumes column 0 holds the device id and column 1 the name. It is inserted
        // at index 0 so it appears first.
        DataRow drNew = _dtDevices.NewRow();
        drNew[0] = "00000000-0000-0000-0000-000000000000";
        drNew[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(drNew, 0);

        // Removes at most one row with that fixed id.
        DataRow[] dr = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");

        if (dr.Length > 0)
        {
            _dtDevices.Rows.Remove(dr[0]);
        }
    }

    /// <summary>
    /// Fills every lookup control and proposes the next employee number. It runs before a record is
    /// loaded, so loading may replace the proposed number.
    /// </summary>
    private void LoadAllAuxiliarItems()
    {
        // Next free number is the highest stored number plus one, for example 41 gives 42.
        oldNumber = AcTrack.Employees.GetLastEmployeeNumber() + 1;
        ASPxTextBoxNumber.Text = oldNumber.ToString();

        ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";

        ASPxComboBoxIdentityTicketPlace.Items.Clear();
        ASPxComboBoxIdentityTicketPlace.DataSource = AcTrack.Param.AllAuxTab.Cities;
        ASPxComboBoxIdentityTicketPlace.ValueField = "idCity";
        ASPxComboBoxIdentityTicketPlace.TextField = "name";
        ASPxComboBoxIdentityTicketPlace.DataBind();

        ASPxComboBoxCity.Items.Clear();
        ASPxComboBoxCity.DataSource = AcTrack.Param.AllAuxTab.Cities;
        ASPxComboBoxCity.ValueField = "idCity";
        ASPxComboBoxCity.TextField = "name";
        ASPxComboBoxCity.DataBind();
        // New employees start with a fixed default city id; ButtonSave_Click uses the same id when
        // no city is selected.
        ASPxComboBoxCity.Value = "34e64f4f-07a3-4723-a660-27a1eef32f0d";

        ASPxComboBoxCountry.Items.Clear();
        ASPxComboBoxCountry.DataSource = AcTrack.Param.AllAuxTab.Countries;
        ASPxComboBoxCountry.ValueField = "idCountry";
        ASPxComboBoxCountry.TextField = "name";
        ASPxComboBoxCountry.DataBind();

        ASPxComboBoxPassportCountry.Items.Clear();
        ASPxComboBoxPassportCountry.DataSource = AcTrack.Param.AllAuxTab.Countries;
        ASPxComboBoxPassportCountry.ValueField = "idCountry";
        ASPxComboBoxPassportCountry.TextField = "name";
        ASPxComboBoxPassportCountry.DataBind();

        ASPxComboBoxNationality.Items.Clear();
        ASPxComboBoxNationality.DataSource = AcTrack.Param.AllAuxTab.Nationalities;
        ASPxComboBoxNationality.ValueField = "idNationality";
        ASPxComboBoxNationality.TextField = "name";
        ASPxComboBoxNationality.DataBind();

        DataTable dt = AcTrack.Groups.GetAllGroups();

        ASPxListBox listBoxGroups = (ASPxListBox)ASPxDropDownEditGroups.FindControl("listBoxGroups");
        listBoxGroups.Items.Clear();
        listBoxGroups.DataSource = dt;
        listBoxGroups.ValueField = "idGroups";
        listBoxGroups.TextField = "name";
        listBoxGroups.DataBind();

        ASPxComboBoxPrivilege.Items.Clear();

        // Privilege rows are built in code with ids 0 to 3 in order. Save sends SelectedIndex
        // rather than the id, so the row order must match the id.
        DataTable dtPrivilege = new DataTable();
        dtPrivilege.Columns.Add("name", typeof(string));
        dtPrivilege.Columns.Add("id", typeof(int));

        dtPrivilege.Rows.Add(new object[] { "User", 0 });
        dtPrivilege.Rows.Add(new object[] { "Enroll", 1 });
        dtPrivilege.Rows.Add(new object[] { "Admin", 2 });
        dtPrivilege.Rows.Add(new object[] { "SuperAdmin", 3 });

        ASPxComboBoxPrivilege.DataSource = dtPrivilege;
        ASPxComboBoxPrivilege.ValueField = "id";
        ASPxComboBoxPrivilege.TextField = "name";
        ASPxComboBoxPrivilege.SelectedIndex = 0;
        ASPxComboBoxPrivilege.DataBind();

        // Roles are bound from the Session copy. Index 1, the second role in the returned order,
        // is the default selection for a new user.
        DtNewEmployeeRole = AcTrack.Roles.GetAllRoles();
        ASPxComboBoxRoles.DataSource = DtNewEmployeeRole;
        ASPxComboBoxRoles.ValueField = "idRoles";
        ASPxComboBoxRoles.TextField = "name";
        ASPxComboBoxRoles.DataBind();
        ASPxComboBoxRoles.SelectedIndex = 1;


        ASPxComboBoxExam.Items.Clear();
        ASPxComboBoxExam.DataSource = AcTrack.Employees.getAllAptitudeExams();
        ASPxComboBoxExam.ValueField = "idAptitudeExams";
        ASPxComboBoxExam.TextField = "name";
        ASPxComboBoxExam.DataBind();


    }

    /// <summary>
    /// Returns whole years from date to now, minus one if the anniversary has not come yet this
    /// year; for example a June date 24 years back, seen in March, gives 24 - 1 = 23.
    /// </summary>
    private int CalculateYearsToDate(DateTime date, bool join)
    {
        int idade;
        DateTime today = DateTime.Now;
        // For service years only, the end point becomes the exit date when that date is already
        // past, so a departed employee's service stops growing.
        if (join && ASPxDateEditExitDate.Date < today)
            today = ASPxDateEditExitDate.Date;
        idade = today.Year - date.Year;
        if (today.Month < date.Month || (today.Month == date.Month && today.Day < date.Day))
            idade -= 1;
        return idade;
    }


    /// <summary>
    /// Encodes the bitmap as BMP bytes in memory; this is the format passed to the picture and QR
    /// storage calls.
    /// </summary>
    private byte[] Bitmap2Bytes(Bitmap bmp)
    {
        MemoryStream ms = new MemoryStream();
        bmp.Save(ms, ImageFormat.Bmp);
        return ms.ToArray();
    }

    /// <summary>
    /// The memory stream is left open because GDI+ needs the source stream for the bitmap's whole
    /// lifetime.
    /// </summary>
    private Bitmap Bytes2Bitmap(byte[] bytes)
    {
        MemoryStream ms = new MemoryStream(bytes);
        return new Bitmap(ms);
    }

    /// <summary>
    /// Shows a Windows file dialog on a new STA thread, which WinForms dialogs require, and blocks
    /// on Join until it closes. It returns the chosen full path, or null when cancelled.
    /// </summary>
    string GetImage() //para a Thread da FileOpenDialogue
    {
        string temp = null;
        Thread newThread = new Thread(delegate ()
           {
               using (OpenFileDialog openFileDialog = new OpenFileDialog())
               {
                   openFileDialog.Multiselect = false;
                   openFileDialog.Title = Resx.SelectEmployeePhoto;
                   openFileDialog.Filter = Resx.ImageFiles;
                   if (openFileDialog.ShowDialog() == DialogResult.OK)
                   {
                       string _fileName = openFileDialog.FileName;
                       // Keeps only the last three characters of the path, for example "photo.jpg"
                       // gives "jpg", which LoadImage later uses as the file extension.
                       sessionPhotoFileName = _fileName.Remove(0, _fileName.Length - 3);
                       temp = openFileDialog.FileName;
                   }
               }
           });
        newThread.SetApartmentState(ApartmentState.STA);
        newThread.Start();
        newThread.Join();
        return temp;
    }

    /// <summary>
    /// Builds size random uppercase letters, lowercased if requested.
    /// </summary>
    string RandomString(int size, bool lowerCase)
    {
        var builder = new StringBuilder();
        Random random = new Random();
        for (int i = 0; i < size; i++)
        {
            // floor(26 * r + 65) with r in [0,1) gives codes 65 to 90, that is 'A' to 'Z'; for
            // example r = 0.5 gives 78, 'N'.
            char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
            builder.Append(ch);
        }
        if (lowerCase)
            return builder.ToString().ToLower();

        return builder.ToString();
    }

    /// <summary>
    /// Copies the image at fileName to "emp" + number + "." + current sessionPhotoFileName under
    /// the pictures folder, shows it, and marks the photo as changed. A load error shows an alert;
    /// a save error is only logged.
    /// </summary>
    private void LoadImage(string fileName)
    {
        try
        {
            // The name depends on state set beforehand: from UploadFile with number 42 and file
            // "abc.jpg" it becomes "emp42.abc.jpg"; after a GetImage pick it becomes "emp42.jpg".
            string photoName = "emp" + numberEmployee + "." + sessionPhotoFileName;
            Bitmap image = DevExpress.Utils.Controls.ImageHelper.LoadImageFromFileEx(fileName) as Bitmap;

            try
            {
                string path = DataLayer.Pictures;
                if (DataLayer.UseCloud)
                {
                    path = path + DataLayer.ClientId + "\\";

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }

                // In cloud mode the file goes into the client subfolder; the URL below uses the
                // same subfolder with forward slashes.
                path = path + photoName;

                image.Save(path);

                Guid guid = Guid.NewGuid();
                string paramValue = Convert.ToBase64String(guid.ToByteArray());
                paramValue = paramValue.Replace("=", "");
                paramValue = paramValue.Replace("+", "");

                sessionPhotoPath = "../images/" + photoName + "?r=" + paramValue;

                if (DataLayer.UseCloud)
                {
                    sessionPhotoPath = "../images/" + DataLayer.ClientId + "/" + photoName + "?r=" + paramValue;
                }


                ASPxImagePhoto.ImageUrl = sessionPhotoPath;
                ASPxImagePhoto.DataBind();

                // The new name, the bitmap and the changed flag are all set only after the write
                // succeeds, so a failed write leaves the previous photo state.
                sessionPhotoFileName = photoName;
                photo = image;
                sessionPhotoChanged = true;
            }
            catch (Exception exImage)
            {
                AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", exImage);
            }
        }
        catch (Exception)
        {
            ShowAlertBox(Resx.ErrorSelectTheImage, "Error", "");
        }
    }

    #region Controls Events

    /// <summary>
    /// Swaps the placeholder picture with the gender, but only while no custom photo is set.
    /// Women's default is served through the thumbnail page.
    /// </summary>
    protected void ASPxRadioButtonListGender_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (sessionPhotoFileName == string.Empty)
        {
            if (ASPxRadioButtonListGender.SelectedIndex == 0)
                ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";

            if (ASPxRadioButtonListGender.SelectedIndex == 1)
                ASPxImagePhoto.ImageUrl = "../MakeThumbnail.aspx?photoName=defaultWomen.gif";
        }
    }

    /// <summary>
    /// Creates the portal user for an employee that already has a record, then its role,
    /// departments and devices, and shows one result alert. An id of "0" or "-1" means creation
    /// failed.
    /// </summary>
    private void AddUsers()
    {
        string _idUsersU = AcTrack.Users.AddUsers(ASPxTextBoxName.Text, ASPxTextBoxPersonalEmail.Text, ASPxTextBoxUsername.Text, ASPxTextBoxPassword.Text, true, ASPxTextBoxMobilePhone.Text, idEmployee);

        // Role assignment must return exactly 0; anything else stops before departments and
        // devices.
        if (_idUsersU != "0" && _idUsersU != "-1")
        {
            if (AcTrack.Roles.AddUserRoles(_idUsersU, ((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString()) == 0)
            {
                int retVal = 0;

                // Departments are attached only when the chosen role is neither of the two listed
                // role ids.
                if (((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString() != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d" && ((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString() != "b6c925d1-3dba-4679-9679-a6ab90d85930") // nao são do tipo Administrador, nem Terminal
                {
                    foreach (TreeListNode item in TreeDepsDepartmentsUsers.GetSelectedNodes())
                        retVal = AcTrack.Departments.AddUsersDepartment(_idUsersU, item.Key);

                }
                foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditUserDevices.FindControl("ASPxListBoxUserDevices")).SelectedItems)
                {
                    AcTrack.Users.addUsersDevices(_idUsersU, item.Value.ToString());
                }


                // retVal holds only the result of the last department call, and stays 0 when none
                // were selected or the role skipped them.
                if (retVal >= 0)
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyUpdatedEmployee, "Success", "ListEmployees.aspx");
                else
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAssociateUserService, "Error", "");
            }
            else
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorCreatingThePermissions, "Error", "");
        }
        else
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorUpdatingUser, "Error", "");
    }

    /// <summary>
    /// Updates the existing portal user: name and email, then replaces the role, the departments
    /// and the devices, and changes the password when a new one was typed.
    /// </summary>
    private void UpdateUser()
    {
        DataTable dtUserEdit = AcTrack.Users.GetUserDataByIdEmployee(idEmployee);
        if (dtUserEdit != null && dtUserEdit.Rows.Count > 0)
            Session["UserIDEdit"] = dtUserEdit.Rows[0]["idUsers"].ToString();
        // UserIDEdit comes from Session. If the lookup above found no user, the value stored by an
        // earlier load is used instead.
        int returnVal = AcTrack.Users.ChangeUsers(ASPxTextBoxName.Text, ASPxTextBoxPersonalEmail.Text, ASPxTextBoxUsername.Text, true, ASPxTextBoxNumber.Text, idEmployee, Session["UserIDEdit"].ToString());
        if (returnVal >= 0)
        {
            // Role replacement is delete then add; the step passes if the sum of both return codes
            // is not negative.
            if (AcTrack.Users.DelUserRoles(Session["UserIDEdit"].ToString()) + AcTrack.Roles.AddUserRoles(Session["UserIDEdit"].ToString(), ((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString()) >= 0)
            {
                // Departments are cleared first so the tree selection fully replaces the old set;
                // if the role skips departments, the user is left with none.
                int retVal = AcTrack.Departments.DelUsersDepartment(Session["UserIDEdit"].ToString()); //check department

                if (((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString() != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d" && ((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString() != "b6c925d1-3dba-4679-9679-a6ab90d85930") // nao são do tipo Administrador, nem Terminal
                {
                    foreach (TreeListNode item in TreeDepsDepartmentsUsers.GetSelectedNodes())
                        retVal = AcTrack.Departments.AddUsersDepartment(Session["UserIDEdit"].ToString(), item.Key);

                }

                if (retVal >= 0)
                {
                    AcTrack.Users.deleteUsersDevices(Session["UserIDEdit"].ToString());
                    foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditUserDevices.FindControl("ASPxListBoxUserDevices")).SelectedItems)
                    {
                        AcTrack.Users.addUsersDevices(Session["UserIDEdit"].ToString(), item.Value.ToString());
                    }

                    // A new password is applied only when the box differs from the stored value
                    // kept in Session and both boxes are non-empty. The boxes must match,
                    // otherwise a warning is shown and the password is left as it was.
                    if (Session["PasswordEdit"].ToString().CompareTo(ASPxTextBoxPassword.Text) != 0 && ASPxTextBoxPassword.Text.CompareTo(string.Empty) != 0 && ASPxTextBoxRePassword.Text.CompareTo(string.Empty) != 0)
                    {
                        if (ASPxTextBoxPassword.Text.CompareTo(ASPxTextBoxRePassword.Text) != 0)
                        {
                            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThePasswordsDoNotMatch, "Warning", "");
                        }
                        else
                        {
                            int retPass = AcTrack.Users.ChangeUsersPass(Session["UserIDEdit"].ToString(), ASPxTextBoxPassword.Text);
                            if (retPass >= 0)
                            {
                                ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyUpdatedEmployee, "Success", "ListEmployees.aspx");
                            }
                            else
                                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereWasAnErrorChangingThePassword, "Error", "");
                        }
                    }
                    else
                        ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyUpdatedEmployee, "Success", "ListEmployees.aspx");
                }
                else
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAddingService, "Error", "");
            }
        }
    }

    /// <summary>
    /// Puts the clicked node's text into the drop-down; the saved department comes from the focused
    /// node, not from this text.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, DevExpress.Web.TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }

    /// <summary>
    /// Resets the photo to the gender default and clears the stored file name, so save sends a
    /// default gif. With no gender selected the men's image is shown.
    /// </summary>
    protected void ButtonApagar_Click(object sender, EventArgs e)
    {
        if (ASPxRadioButtonListGender.SelectedIndex == 0)
        {
            ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
            sessionPhotoFileName = string.Empty;
        }
        else
            if (ASPxRadioButtonListGender.SelectedIndex == 1)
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
    /// Reuses UploadFile so the button and the input's change handler follow the same upload path.
    /// </summary>
    protected void ButtonAddProfileImage_Click(object sender, EventArgs e)
    {
        UploadFile(sender, e);
    }

    /// <summary>
    /// Callback refresh: sets the photo URL inside the panel to the last uploaded path kept in
    /// Session.
    /// </summary>
    protected void ASPxCallbackPanel1_Callback(object sender, CallbackEventArgsBase e)
    {
        ((ASPxImage)((ASPxCallbackPanel)sender).FindControl("ASPxImagePhoto")).ImageUrl = sessionPhotoPath;
    }

    /// <summary>
    /// Validates the form, converts the field values with fallbacks, decides whether a user must be
    /// created or updated, then either updates the existing employee or inserts a new one. Every
    /// error path shows an alert and returns.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        if (ASPxTextBoxNumber.Text == "")
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouHaveToFillInTheNumberField, "Warning", "");
            return;
        }

        if (ASPxTextBoxName.Text == "")
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouHaveToFillInTheNameField, "Warning", "");
            return;
        }


        // Defaults used when a conversion fails or a combo box is empty. The fixed ids are the
        // same defaults the data layer receives for an unset city, country or nationality.
        int ASPxTextBoxNumberInt = -1;
        string ASPxTextBoxIdentityTicketStr = ASPxTextBoxIdentityTicket2.Text;
        string ASPxTextBoxFiscalNumberInt = "-1";
        string ASPxTextBoxIdentityTicketInt = "-1";
        string ASPxComboBoxIdentityTicketPlaceStr = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
        string ASPxComboBoxCityStr = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
        string ASPxComboBoxCountryStr = "45eebe60-f844-40e1-92d5-c1cc1527b450";
        string ASPxComboBoxPassportCountryStr = "45eebe60-f844-40e1-92d5-c1cc1527b450";
        string ASPxComboBoxNationalityStr = "56a231af-85fe-4511-aca6-8a823a0ee22a";
        UInt32 pass = 0;
        DateTime dt_ticketdate = DateTime.MinValue;
        DateTime dateBirth = DateTime.MinValue;
        DateTime dt_EntryDate = DateTime.Now.Date;

        // The number must parse as a 32-bit integer; for example "12a" or a value too large stops
        // the save with a warning.
        try
        {
            ASPxTextBoxNumberInt = Convert.ToInt32(ASPxTextBoxNumber.Text);
        }
        catch (Exception)
        {
            ShowAlertBox(Resx.EnterOnlyNumbersInTheEmployeeFieldMax9, "Warning", "");
            return;
        }

        // No custom photo falls back to the gender default name, so the employee always gets a
        // photo name.
        if (sessionPhotoFileName == string.Empty)
        {
            if (ASPxRadioButtonListGender.SelectedIndex == 1)
            {
                sessionPhotoFileName = "defaultWomen.gif";
            }
            else
            {
                sessionPhotoFileName = "defaultMen.gif";
            }
        }

        {
            // Each block below reads one field in its own try. A failure keeps the default set
            // above instead of aborting the save, for example an empty birth date stays
            // DateTime.MinValue.
            try
            {
                dateBirth = Convert.ToDateTime(ASPxDateEditDateBirth.Text).Date;
            }
            catch (Exception)
            {
            }
        }

        {
            try
            {
                dt_EntryDate = Convert.ToDateTime(ASPxDateEditEntryDate.Text);
            }
            catch (Exception)
            {
            }
        }

        ASPxTextBoxIdentityTicketInt = ASPxTextBoxIdentityTicket.Text;
        {
            try
            {
                dt_ticketdate = Convert.ToDateTime(ASPxDateEditIdentityTicketDate.Text);
            }
            catch (Exception)
            {
            }

        }

        {
            // SelectedItem is null when nothing is chosen, so the cast or the Value access throws
            // and the default id is kept.
            try
            {
                ASPxComboBoxIdentityTicketPlaceStr = ((ListEditItem)ASPxComboBoxIdentityTicketPlace.SelectedItem).Value.ToString();

            }
            catch (Exception)
            {
            }
        }

        {
            try
            {
                ASPxComboBoxCityStr = ((ListEditItem)ASPxComboBoxCity.SelectedItem).Value.ToString();

            }
            catch (Exception)
            {
            }
        }

        {
            try
            {
                ASPxTextBoxFiscalNumberInt = ASPxTextBoxFiscalNumber.Text;
            }
            catch (Exception)
            {
            }
        }

        {
            try
            {
                ASPxComboBoxCountryStr = ((ListEditItem)ASPxComboBoxCountry.SelectedItem).Value.ToString();
            }
            catch (Exception)
            {
            }
        }

        {
            try
            {
                ASPxComboBoxPassportCountryStr = ((ListEditItem)ASPxComboBoxPassportCountry.SelectedItem).Value.ToString();
            }
            catch (Exception)
            {
            }
        }

        {
            try
            {
                ASPxComboBoxNationalityStr = ((ListEditItem)ASPxComboBoxNationality.SelectedItem).Value.ToString();
            }
            catch (Exception)
            {
            }
        }

        {
            // The card number must parse as an unsigned 32-bit value. Empty or invalid input
            // leaves 0, which later means "no card change".
            try
            {
                pass = Convert.ToUInt32(ASPxTextBoxCardNumber.Text);
            }
            catch (Exception)
            {
            }
        }

        // dec = 1 means user data must be written after the employee is saved.
        int dec = 0;
        // Existing user: if both password boxes are filled they must match and pass the portal
        // password regex. dec becomes 1 even when the boxes are empty, so the user record is
        // always updated.
        if (HasUser == 1)
        {
            if (ASPxTextBoxPassword.Text.CompareTo(string.Empty) != 0 && ASPxTextBoxRePassword.Text.CompareTo(string.Empty) != 0)
            {
                if (ASPxTextBoxPassword.Text.CompareTo(ASPxTextBoxRePassword.Text) != 0)
                {
                    ASPxTextBoxPassword.Text = string.Empty;
                    ASPxTextBoxRePassword.Text = string.Empty;

                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThePasswordsDoNotMatch, "Warning", "");

                    return;

                }
                else
                {
                    //strong pass restriction
                    Regex reg = new Regex(AcTrack.Param.PortalPasswordRegex);
                    if (!reg.IsMatch(ASPxTextBoxPassword.Text))
                    {
                        ASPxTextBoxPassword.Text = string.Empty;
                        ASPxTextBoxRePassword.Text = string.Empty;

                        ShowAlertBox(Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements, "Warning", "");

                        return;
                    }
                }
            }

            dec = 1;
        }
        else // Não é atualização
        {
            // New user: username and both passwords are all required. Only a matching pair that
            // passes the regex sets dec, so partial input saves the employee without a user.
            if (ASPxTextBoxPassword.Text.CompareTo(string.Empty) != 0 && ASPxTextBoxRePassword.Text.CompareTo(string.Empty) != 0 && ASPxTextBoxUsername.Text.CompareTo(string.Empty) != 0) //Torna obrigatório colocar dados para ser criado um utilizador novo
            {
                if (ASPxTextBoxPassword.Text.CompareTo(ASPxTextBoxRePassword.Text) != 0)
                {
                    ASPxTextBoxPassword.Text = string.Empty;
                    ASPxTextBoxRePassword.Text = string.Empty;

                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThePasswordsDoNotMatch, "Warning", "");

                    return;
                }
                else
                {
                    //strong pass restriction
                    Regex reg = new Regex(AcTrack.Param.PortalPasswordRegex);
                    if (!reg.IsMatch(ASPxTextBoxPassword.Text))
                    {
                        ASPxTextBoxPassword.Text = string.Empty;
                        ASPxTextBoxRePassword.Text = string.Empty;

                        ShowAlertBox(Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements, "Warning", "");

                        return;
                    }

                    dec = 1;
                }
            }
        }
        // Department is the fixed default id unless "mine" keeps the stored department or a tree
        // node is focused.
        string idNewdepartment = "623e6c22-5f51-469d-851e-818b95d5bf33";
        if (mine)
        {
            idNewdepartment = idDepartmentMine;
        }
        else
        {
            if (TreeDeps.FocusedNode != null)
                idNewdepartment = TreeDeps.FocusedNode.Key;
        }


        // An empty PIN box falls back to the PIN loaded earlier, so clearing the box does not wipe
        // a stored PIN.
        string pin = ASPxTextBoxPin.Text;
        if (pin == "" && this.pin != "")
        {
            pin = this.pin;
        }

        // Same first-and-last-word rule as on load, applied when the device name box is still
        // empty.
        if (ASPxTextBoxDeviceName.Text == string.Empty)
        {
            string name = ASPxTextBoxName.Text;
            string[] allNames = name.Split(' ');
            if (allNames.Length > 1)
                ASPxTextBoxDeviceName.Text = allNames[0] + " " + allNames[allNames.Length - 1];
            else
                ASPxTextBoxDeviceName.Text = name;
        }

        // Update branch: the id is known and is not one of the listed sentinel values.
        if (idEmployee != null && idEmployee != "-1" && idEmployee != "0" && idEmployee != "2f890c23-f934-4b95-ad6d-8a7cbda52b22")
        {
            string resultId = AcTrack.Employees.AddOrUpdateEmployee(ASPxTextBoxNumberInt, ASPxTextBoxName.Text, ASPxRadioButtonListGender.SelectedIndex, dateBirth, idNewdepartment, ASPxTextBoxFiscalNumberInt, ASPxTextBoxIdentityTicketInt, dt_ticketdate, ASPxComboBoxIdentityTicketPlaceStr, ASPxTextBoxIdentityTicketStr, ASPxComboBoxPassportCountryStr, dt_EntryDate, ASPxComboBoxNationalityStr, ASPxMemoAddress.Text, ASPxTextBoxPostalCode.Text, ASPxTextBoxCompanyCellPhone.Text, ASPxComboBoxCityStr, ASPxComboBoxCountryStr, ASPxTextBoxHousePhone.Text, ASPxTextBoxMobilePhone.Text, ASPxTextBoxPersonalEmail.Text, ASPxTextBoxCompanyPhone.Text, ASPxTextBoxCompanyEmail.Text, pin, sessionPhotoFileName, ASPxTextBoxEmergencyContactName1.Text, ASPxTextBoxEmergencyContact1.Text, ASPxTextBoxEmergencyContactName2.Text, ASPxTextBoxEmergencyContact2.Text, ASPxTextBoxBloodType.Text, true, ASPxMemoNotes.Text, idEmployee, false, ASPxTextBoxSocialSecurity.Text, ASPxTextBoxDeviceName.Text, true, DateTime.Now, true, true, ASPxTextBoxDeviceNumber.Text, ASPxComboBoxPrivilege.SelectedIndex, ASPxTextBoxCompanyName.Text, ASPxTextBoxInsuranceType.Text, ASPxTextBoxInsuranceCompany.Text, ASPxTextBoxInsurancePolicy.Text, ASPxDateEditInsuranceStartDate.Date, ASPxDateEditInsuranceEndDate.Date, ASPxDateEditExitDate.Date, ASPxDateEditA1.Date, ASPxCheckBoxgenerateRandomQrcode.Checked);
            // Codes "-1" to "-9" are failures; any other value is a success.
            if (resultId != "-1" && resultId != "-2" && resultId != "-3" && resultId != "-4" && resultId != "-5" && resultId != "-6" && resultId != "-7" && resultId != "-8" && resultId != "-9")
            {
                // The changed photo is read back from the pictures folder and stored in the
                // database; any error here is swallowed so the rest of the save goes on.
                if (sessionPhotoChanged && sessionPhotoFileName != string.Empty)
                {
                    try
                    {
                        string path = DataLayer.Pictures;
                        if (DataLayer.UseCloud)
                        {
                            path = path + DataLayer.ClientId + "\\";

                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                        }

                        path = path + sessionPhotoFileName;

                        Bitmap image = DevExpress.Utils.Controls.ImageHelper.LoadImageFromFileEx(path) as Bitmap;
                        AcTrack.Employees.AddEmployeesPicture(idEmployee, sessionPhotoFileName, Bitmap2Bytes(image));
                    }
                    catch (Exception)
                    {
                    }
                }
                // Reloads the Session copy so it reflects what was just saved.
                dtEmployeeDetails = AcTrack.Employees.GetEmployee(idEmployee, true);
                // Groups, QR code, card and user are changed only when not editing one's own
                // record.
                if (!mine)
                {
                    SaveEmployeeGroup();

                    // If the text changed but no bitmap exists, one is generated from the text
                    // with ECC level Q at 8 pixels per module before storing.
                    if (ASPxTextBoxQRCode.Text != qrCodeOriginal)
                    {
                        // verifica se foi adicionada uma nova imagem
                        if (qrCodeImage == null)
                        {
                            QRCodeGenerator qrGenerator = new QRCodeGenerator();
                            QRCodeData qrCodeData = qrGenerator.CreateQrCode(ASPxTextBoxQRCode.Text, QRCodeGenerator.ECCLevel.Q);
                            QRCode qrCode = new QRCode(qrCodeData);
                            qrCodeImage = qrCode.GetGraphic(8);
                        }
                        AcTrack.Employees.AddEmployeesQRCode(idEmployee, ASPxTextBoxQRCode.Text, Bitmap2Bytes(qrCodeImage));
                    }

                    // With a card number, the sentinel "1" inserts a new card tied to the employee
                    // number; any real key updates that card's number and active flag.
                    if (pass != 0)
                    {
                        if (idRfidCard == "1")
                        {
                            if (AcTrack.Cards.AddRFID_Card(ASPxTextBoxNumberInt, pass.ToString(), true, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, 0, "") == -1)
                                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAddingRfidCardInformation, "Error", "");
                        }
                        else if (AcTrack.Cards.UpdateRFID_Card(idRfidCard, pass.ToString(), ASPxCheckBoxActive.Checked, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, "") == -1)
                            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorUpdatingRfidCardInformation, "Error", "");
                    }

                    // dec = 1 routes to update or create; otherwise an existing linked user is
                    // still updated, so role, department and device choices are saved even without
                    // a new password.
                    if (dec == 1)
                    {
                        if (HasUser == 1)
                            UpdateUser();
                        else
                            AddUsers();
                    }
                    else
                    {
                        DataTable dt_Comp = AcTrack.Users.GetUserDataByIdEmployee(idEmployee);
                        if (dt_Comp != null && dt_Comp.Rows.Count > 0)
                        {
                            UpdateUser();
                        }
                        else
                            ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyUpdatedEmployee, "Success", "ListEmployees.aspx");
                    }
                }
                else
                {
                    // "mine" saves only the employee fields and shows a success alert without
                    // redirecting.
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
                }
                // Refreshes the cached employee list and departments that the forward and back
                // buttons and other pages read.
                LoggedEmployeeEmployees = AcTrack.Employees.GetAllEmployees(AcTrack.Users.IdUser);
                LoadDepartments();
                return;
            }
            else
            {
                // In this branch both "-3" and "-4" show the duplicate-number message; other
                // failures show the generic error.
                if (resultId == "-3")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.EmployeeNumberAlreadyExists, "Error", "");
                    return;
                }
                else if (resultId == "-4")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.EmployeeNumberAlreadyExists, "Error", "");
                    return;
                }
                else
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
                    return;
                }
            }
        }
        else
        {
            //Create a new Employe
            String action_PT = "";
            String action_EN = "";
            String action_FR = "";
            String action_ES = "";
            // The audit text masks any non-empty PIN as "****". Each language string lists the
            // submitted field values separated by " ; ".
            string auditPin = pin == "" ? "" : "****";
            String data = AcTrack.Rm_GetString("EmployeeCreated", "PT") + " " + ASPxTextBoxNumber.Text + " ; " + ASPxTextBoxName.Text + " ; " + ASPxRadioButtonListGender.SelectedItem.Text + " ; " + dateBirth.ToString() + " ; " + ddNodes.Text + " ; " +
                ASPxTextBoxFiscalNumberInt.ToString() + " ; " + ASPxTextBoxIdentityTicketInt.ToString() + " ; " + dt_ticketdate.ToString() + " ; " + ASPxComboBoxIdentityTicketPlaceStr + " ; " + ASPxTextBoxIdentityTicketStr + " ; " + ASPxComboBoxPassportCountryStr + " ; " + dt_EntryDate.ToString() + " ; " + ASPxComboBoxNationalityStr + " ; " + ASPxMemoAddress.Text + " ; " + ASPxTextBoxPostalCode.Text + " ; " + ASPxTextBoxCompanyCellPhone.Text + " ; " + ASPxComboBoxCityStr + " ; " + ASPxComboBoxCountryStr + " ; " + ASPxTextBoxHousePhone.Text + " ; " + ASPxTextBoxMobilePhone.Text + " ; " + ASPxTextBoxPersonalEmail.Text + " ; " + ASPxTextBoxCompanyPhone.Text + " ; " + ASPxTextBoxCompanyEmail.Text + " ; " + auditPin + " ; " + ASPxTextBoxEmergencyContactName1.Text + " ; " + ASPxTextBoxEmergencyContact1.Text + " ; " + ASPxTextBoxEmergencyContactName2.Text + " ; " + ASPxTextBoxEmergencyContact2.Text + " ; " + ASPxTextBoxBloodType.Text + " ; " + ASPxMemoNotes.Text + " ; " +
                ASPxTextBoxSocialSecurity.Text + " ; " + ASPxTextBoxDeviceName.Text + " ; " + ASPxComboBoxPrivilege.SelectedItem.Text + " ; " + action_PT;
            String data_EN = AcTrack.Rm_GetString("EmployeeCreated", "EN") + " " + ASPxTextBoxNumber.Text + " ; " + ASPxTextBoxName.Text + " ; " + ASPxRadioButtonListGender.SelectedItem.Text + " ; " + dateBirth.ToString() + " ; " + ddNodes.Text + " ; " +
                ASPxTextBoxFiscalNumberInt.ToString() + " ; " + ASPxTextBoxIdentityTicketInt.ToString() + " ; " + dt_ticketdate.ToString() + " ; " + ASPxComboBoxIdentityTicketPlaceStr + " ; " + ASPxTextBoxIdentityTicketStr + " ; " + ASPxComboBoxPassportCountryStr + " ; " + dt_EntryDate.ToString() + " ; " + ASPxComboBoxNationalityStr + " ; " + ASPxMemoAddress.Text + " ; " + ASPxTextBoxPostalCode.Text + " ; " + ASPxTextBoxCompanyCellPhone.Text + " ; " + ASPxComboBoxCityStr + " ; " + ASPxComboBoxCountryStr + " ; " + ASPxTextBoxHousePhone.Text + " ; " + ASPxTextBoxMobilePhone.Text + " ; " + ASPxTextBoxPersonalEmail.Text + " ; " + ASPxTextBoxCompanyPhone.Text + " ; " + ASPxTextBoxCompanyEmail.Text + " ; " + auditPin + " ; " + ASPxTextBoxEmergencyContactName1.Text + " ; " + ASPxTextBoxEmergencyContact1.Text + " ; " + ASPxTextBoxEmergencyContactName2.Text + " ; " + ASPxTextBoxEmergencyContact2.Text + " ; " + ASPxTextBoxBloodType.Text + " ; " + ASPxMemoNotes.Text + " ; " +
                ASPxTextBoxSocialSecurity.Text + " ; " + ASPxTextBoxDeviceName.Text + " ; " + ASPxComboBoxPrivilege.SelectedItem.Text + " ; " + action_EN;
            String data_FR = AcTrack.Rm_GetString("EmployeeCreated", "FR") + " " + ASPxTextBoxNumber.Text + " ; " + ASPxTextBoxName.Text + " ; " + ASPxRadioButtonListGender.SelectedItem.Text + " ; " + dateBirth.ToString() + " ; " + ddNodes.Text + " ; " +
                ASPxTextBoxFiscalNumberInt.ToString() + " ; " + ASPxTextBoxIdentityTicketInt.ToString() + " ; " + dt_ticketdate.ToString() + " ; " + ASPxComboBoxIdentityTicketPlaceStr + " ; " + ASPxTextBoxIdentityTicketStr + " ; " + ASPxComboBoxPassportCountryStr + " ; " + dt_EntryDate.ToString() + " ; " + ASPxComboBoxNationalityStr + " ; " + ASPxMemoAddress.Text + " ; " + ASPxTextBoxPostalCode.Text + " ; " + ASPxTextBoxCompanyCellPhone.Text + " ; " + ASPxComboBoxCityStr + " ; " + ASPxComboBoxCountryStr + " ; " + ASPxTextBoxHousePhone.Text + " ; " + ASPxTextBoxMobilePhone.Text + " ; " + ASPxTextBoxPersonalEmail.Text + " ; " + ASPxTextBoxCompanyPhone.Text + " ; " + ASPxTextBoxCompanyEmail.Text + " ; " + auditPin + " ; " + ASPxTextBoxEmergencyContactName1.Text + " ; " + ASPxTextBoxEmergencyContact1.Text + " ; " + ASPxTextBoxEmergencyContactName2.Text + " ; " + ASPxTextBoxEmergencyContact2.Text + " ; " + ASPxTextBoxBloodType.Text + " ; " + ASPxMemoNotes.Text + " ; " +
                ASPxTextBoxSocialSecurity.Text + " ; " + ASPxTextBoxDeviceName.Text + " ; " + ASPxComboBoxPrivilege.SelectedItem.Text + " ; " + action_FR;
            String data_ES = AcTrack.Rm_GetString("EmployeeCreated", "ES") + " " + ASPxTextBoxNumber.Text + " ; " + ASPxTextBoxName.Text + " ; " + ASPxRadioButtonListGender.SelectedItem.Text + " ; " + dateBirth.ToString() + " ; " + ddNodes.Text + " ; " +
                ASPxTextBoxFiscalNumberInt.ToString() + " ; " + ASPxTextBoxIdentityTicketInt.ToString() + " ; " + dt_ticketdate.ToString() + " ; " + ASPxComboBoxIdentityTicketPlaceStr + " ; " + ASPxTextBoxIdentityTicketStr + " ; " + ASPxComboBoxPassportCountryStr + " ; " + dt_EntryDate.ToString() + " ; " + ASPxComboBoxNationalityStr + " ; " + ASPxMemoAddress.Text + " ; " + ASPxTextBoxPostalCode.Text + " ; " + ASPxTextBoxCompanyCellPhone.Text + " ; " + ASPxComboBoxCityStr + " ; " + ASPxComboBoxCountryStr + " ; " + ASPxTextBoxHousePhone.Text + " ; " + ASPxTextBoxMobilePhone.Text + " ; " + ASPxTextBoxPersonalEmail.Text + " ; " + ASPxTextBoxCompanyPhone.Text + " ; " + ASPxTextBoxCompanyEmail.Text + " ; " + auditPin + " ; " + ASPxTextBoxEmergencyContactName1.Text + " ; " + ASPxTextBoxEmergencyContact1.Text + " ; " + ASPxTextBoxEmergencyContactName2.Text + " ; " + ASPxTextBoxEmergencyContact2.Text + " ; " + ASPxTextBoxBloodType.Text + " ; " + ASPxMemoNotes.Text + " ; " +
                ASPxTextBoxSocialSecurity.Text + " ; " + ASPxTextBoxDeviceName.Text + " ; " + ASPxComboBoxPrivilege.SelectedItem.Text + " ; " + action_ES;
            // The audit entry is written before the insert, so a failed insert still leaves a
            // creation entry.
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", data + " " + data_EN + " " + data_FR + " " + data_ES, AcTrack.Users.IdUser, "Portal");

            // Same call as the update branch, with the new-record flag set to true.
            string resultId = AcTrack.Employees.AddOrUpdateEmployee(ASPxTextBoxNumberInt, ASPxTextBoxName.Text, ASPxRadioButtonListGender.SelectedIndex, dateBirth, idNewdepartment, ASPxTextBoxFiscalNumberInt, ASPxTextBoxIdentityTicketInt, dt_ticketdate, ASPxComboBoxIdentityTicketPlaceStr, ASPxTextBoxIdentityTicketStr, ASPxComboBoxPassportCountryStr, dt_EntryDate, ASPxComboBoxNationalityStr, ASPxMemoAddress.Text, ASPxTextBoxPostalCode.Text, ASPxTextBoxCompanyCellPhone.Text, ASPxComboBoxCityStr, ASPxComboBoxCountryStr, ASPxTextBoxHousePhone.Text, ASPxTextBoxMobilePhone.Text, ASPxTextBoxPersonalEmail.Text, ASPxTextBoxCompanyPhone.Text, ASPxTextBoxCompanyEmail.Text, pin, sessionPhotoFileName, ASPxTextBoxEmergencyContactName1.Text, ASPxTextBoxEmergencyContact1.Text, ASPxTextBoxEmergencyContactName2.Text, ASPxTextBoxEmergencyContact2.Text, ASPxTextBoxBloodType.Text, true, ASPxMemoNotes.Text, idEmployee, true, ASPxTextBoxSocialSecurity.Text, ASPxTextBoxDeviceName.Text, true, DateTime.Now, true, true, ASPxTextBoxDeviceNumber.Text, ASPxComboBoxPrivilege.SelectedIndex, ASPxTextBoxCompanyName.Text, ASPxTextBoxInsuranceType.Text, ASPxTextBoxInsuranceCompany.Text, ASPxTextBoxInsurancePolicy.Text, ASPxDateEditInsuranceStartDate.Date, ASPxDateEditInsuranceEndDate.Date, ASPxDateEditExitDate.Date, ASPxDateEditA1.Date, ASPxCheckBoxgenerateRandomQrcode.Checked);
            if (resultId != "-1" && resultId != "-2" && resultId != "-3" && resultId != "-4" && resultId != "-5" && resultId != "-6" && resultId != "-7" && resultId != "-8" && resultId != "-9")
            {
                // The returned id becomes the current employee for the photo, QR, card, group and
                // user steps that follow.
                idEmployee = resultId;

                if (sessionPhotoChanged && sessionPhotoFileName != string.Empty)
                {
                    try
                    {
                        string path = DataLayer.Pictures;
                        if (DataLayer.UseCloud)
                        {
                            path = path + DataLayer.ClientId + "\\";

                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                        }

                        path = path + sessionPhotoFileName;

                        Bitmap image = DevExpress.Utils.Controls.ImageHelper.LoadImageFromFileEx(path) as Bitmap;
                        AcTrack.Employees.AddEmployeesPicture(idEmployee, sessionPhotoFileName, Bitmap2Bytes(image));
                    }
                    catch (Exception)
                    {
                    }
                }

                if (qrCodeOriginal != ASPxTextBoxQRCode.Text)
                {
                    // verifica se foi adicionada uma nova imagem
                    if (qrCodeImage == null)
                    {
                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(ASPxTextBoxQRCode.Text, QRCodeGenerator.ECCLevel.Q);
                        QRCode qrCode = new QRCode(qrCodeData);
                        qrCodeImage = qrCode.GetGraphic(8);
                    }
                    AcTrack.Employees.AddEmployeesQRCode(idEmployee, ASPxTextBoxQRCode.Text, Bitmap2Bytes(qrCodeImage));
                }

                // A new employee can only receive a card by insert; there is no update path here.
                if (pass != 0)
                {
                    // somente é possível inserir um cartão num utilizador que não tem nenhum associado. Para alterar, tem que usar a opção de RFID
                    if (idRfidCard == "1")
                    {
                        if (AcTrack.Cards.AddRFID_Card(ASPxTextBoxNumberInt, pass.ToString(), true, "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2", "", 0, 0, "") == -1)
                            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAddingRfidCardInformation, "Error", "");
                    }
                }

                // Groups are saved for every new employee, including one created with the mine
                // flag.
                SaveEmployeeGroup();

                //Cria username caso não tenha sido adicionado
                if (dec == 1)
                {
                    // Creates the user inline instead of through AddUsers. The department is the
                    // employee's own department instead of the tree selection, and any failure
                    // alerts and returns before the final success message.
                    string _idUsersU = AcTrack.Users.AddUsers(ASPxTextBoxName.Text, ASPxTextBoxPersonalEmail.Text, ASPxTextBoxUsername.Text, ASPxTextBoxPassword.Text, true, ASPxTextBoxMobilePhone.Text, idEmployee);
                    if (_idUsersU != "0" && _idUsersU != "-1")
                    {
                        if (AcTrack.Roles.AddUserRoles(_idUsersU, ((ListEditItem)ASPxComboBoxRoles.SelectedItem).Value.ToString()) == 0)
                        {
                            foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditUserDevices.FindControl("ASPxListBoxUserDevices")).SelectedItems)
                            {
                                AcTrack.Users.addUsersDevices(_idUsersU, item.Value.ToString());
                            }

                            // AddUsersDepartment must return exactly 0 here.
                            if (AcTrack.Departments.AddUsersDepartment(_idUsersU, idNewdepartment) != 0)
                            {
                                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAssociateUserService, "Error", "");
                                return;
                            }
                        }
                        else
                        {
                            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorCreatingThePermissions, "Error", "");
                            return;
                        }
                    }
                    else
                    {
                        ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorCreatingUser, "Error", "");
                        return;
                    }
                }

                LoggedEmployeeEmployees = AcTrack.Employees.GetAllEmployees(AcTrack.Users.IdUser);
                LoadDepartments();
            }
            else
            {
                if (resultId == "-3")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheEmployeeNumberAlreadyExists, "Warning", "");
                    return;
                }
                else if (resultId == "-4")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheTaxNumberAlreadyExists, "Warning", "");
                    return;
                }
                else if (resultId == "-5")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheIdentificationNumberAlreadyExists, "Warning", "");
                    return;
                }
                else if (resultId == "-7")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheSocialSecurityNumberAlreadyExists, "Warning", "");
                    return;
                }
                else if (resultId == "-8")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheChosenInitialsAlreadyExist, "Warning", "");
                    return;
                }
                else if (resultId == "-9")
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorCheckingIfTheInitialsAlreadyExist, "Warning", "");
                    return;
                }
                else
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
                    return;
                }
            }
        }

        // Reached only by the insert path after all steps succeed; the update path has already
        // returned.
        ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyAddedEmployee, "Success", "ListEmployees.aspx");

    }

    /// <summary>
    /// Leaves without saving.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("../Employees/ListEmployees.aspx");
    }

    /// <summary>
    /// Clears the stored picture by saving an empty name with no bytes, then shows the men's
    /// default. The check only excludes "-1".
    /// </summary>
    protected void ASPxButtonDeletePhoto_Click(object sender, EventArgs e)
    {
        if (idEmployee != "-1")
        {
            AcTrack.Employees.AddEmployeesPicture(idEmployee, "", null);
            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.Photo), "Success", "");
            ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
        }
    }

    /// <summary>
    /// Saves the uploaded file as a new GUID-named JPEG after scaling, then hands it to LoadImage,
    /// which copies it to the employee-numbered name and marks the photo as changed.
    /// </summary>
    protected void UploadFile(object sender, EventArgs e)
    {
        string filename = Guid.NewGuid().ToString("N") + ".jpg";
        string path = DataLayer.Pictures;
        // In cloud mode the client folder is created without a trailing separator, which is
        // appended afterwards.
        if (DataLayer.UseCloud)
        {
            path = path + DataLayer.ClientId;

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = path + "\\";
        }

        path = path + filename;

        // Decodes the posted stream into a new Bitmap, so any format GDI+ can read is accepted.
        Bitmap newImage = new Bitmap(System.Drawing.Image.FromStream(FileUpload1.PostedFile.InputStream));

        bool _sessionPhotoChanged;
        // The out flag from ScaleImage is ignored; LoadImage sets the Session changed flag
        // instead.
        AccessUtils.AccessUtils.ScaleImage(newImage, out _sessionPhotoChanged).Save(path, ImageFormat.Jpeg);
        sessionPhotoFileName = filename;
        LoadImage(path);
        lblMessage.Visible = true;
    }

    /// <summary>
    /// Writes the audit entry and then deletes the employee and the related data handled by the
    /// data layer. The alert redirects to the list; an exception is only logged.
    /// </summary>
    protected void ASPxButtonDeletePersonalData_Click(object sender, EventArgs e)
    {

        try
        {
            //delete all personaldata

            String action_PT = string.Format(AcTrack.Rm_GetString("EmployeePermanetlyDeleted", "PT"), ASPxTextBoxName.Text);
            String action_EN = string.Format(AcTrack.Rm_GetString("EmployeePermanetlyDeleted", "EN"), ASPxTextBoxName.Text);
            String action_FR = string.Format(AcTrack.Rm_GetString("EmployeePermanetlyDeleted", "FR"), ASPxTextBoxName.Text);
            String action_ES = string.Format(AcTrack.Rm_GetString("EmployeePermanetlyDeleted", "ES"), ASPxTextBoxName.Text);

            // Audit comes first so the employee's name is still available for the text.
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", action_PT + " " + action_EN + " " + action_FR + " " + action_ES, AcTrack.Users.IdUser, "Portal");

            AcTrack.Employees.DeleteEmployee(idEmployee);
            ShowAlertBox(Resx.EmployeeDeleteWithSuccess, "Success", "ListEmployees.aspx");
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }

    }

    /// <summary>
    /// Deletes all fingerprints of the current employee. A non-negative result counts as success
    /// and writes an audit entry naming the logged user's login.
    /// </summary>
    protected void ASPxButtonDeleteFingerPrints_Click(object sender, EventArgs e)
    {
        if (idEmployee != null && idEmployee != "-1")
        {
            if (AcTrack.FingerPrints.DelAllEmployeeFingerPrint(idEmployee) >= 0)
            {
                ShowAlertBox(Resx.FingerprintsSuccessfullyDeleted, "Success", "");

                String action_PT = string.Format(AcTrack.Rm_GetString("EmployeeDeleteDigital", "PT"), AcTrack.Users.Login);
                String action_EN = string.Format(AcTrack.Rm_GetString("EmployeeDeleteDigital", "EN"), AcTrack.Users.Login);
                String action_FR = string.Format(AcTrack.Rm_GetString("EmployeeDeleteDigital", "FR"), AcTrack.Users.Login);
                String action_ES = string.Format(AcTrack.Rm_GetString("EmployeeDeleteDigital", "ES"), AcTrack.Users.Login);

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", action_PT + " " + action_EN + " " + action_FR + " " + action_ES, AcTrack.Users.IdUser, "Portal");
            }
            else
                ShowAlertBox(Resx.ErrorDeletingFingerprints, "Error", "");
        }
    }

    /// <summary>
    /// Same pattern as the fingerprint delete, for face templates.
    /// </summary>
    protected void ASPxButtonDeleteFaces_Click(object sender, EventArgs e)
    {
        if (idEmployee != null && idEmployee != "-1")
        {
            if (AcTrack.Employees.DeleteEmployeeFaceAll(idEmployee) >= 0)
            {
                ShowAlertBox(Resx.FacesSuccessfullyDeleted, "Success", "");

                String action_PT = string.Format(AcTrack.Rm_GetString("EmployeeDeleteFaces", "PT"), AcTrack.Users.Login);
                String action_EN = string.Format(AcTrack.Rm_GetString("EmployeeDeleteFaces", "EN"), AcTrack.Users.Login);
                String action_FR = string.Format(AcTrack.Rm_GetString("EmployeeDeleteFaces", "FR"), AcTrack.Users.Login);
                String action_ES = string.Format(AcTrack.Rm_GetString("EmployeeDeleteFaces", "ES"), AcTrack.Users.Login);

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", action_PT + " " + action_EN + " " + action_FR + " " + action_ES, AcTrack.Users.IdUser, "Portal");
            }
            else
                ShowAlertBox(Resx.ErrorDeletingFaces, "Error", "");
        }
    }

    /// <summary>
    /// Finds the row in the cached employee list whose number equals the number box and opens the
    /// next row. The last row, or no match, leaves "-1" and does not redirect.
    /// </summary>
    protected void ASPxButtonForward_Click(object sender, EventArgs e)
    {
        try
        {
            string forwardID = "-1";
            for (int i = 0; i < LoggedEmployeeEmployees.Rows.Count; i++)
            {
                if (LoggedEmployeeEmployees.Rows[i]["number"].ToString().Equals(ASPxTextBoxNumber.Text))
                {
                    // Stops at the end of the list so there is no index past the last row.
                    if (i + 1 >= LoggedEmployeeEmployees.Rows.Count)
                        break;
                    forwardID = LoggedEmployeeEmployees.Rows[i + 1]["id"].ToString();
                    break;
                }
            }

            if (forwardID != "-1")
            {
                Response.Redirect("~/Employees/AddNewEmployee.aspx?idEmployee=" + forwardID);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error on Detail Employees - simpleButtonFrontUser_Click!", ex);
        }
    }

    /// <summary>
    /// Opens the previous employee. For example, with numbers 5, 7 and 9 in that order and 7 shown,
    /// the loop stores the id of 5 and stops at 7.
    /// </summary>
    protected void ASPxButton34_Click(object sender, EventArgs e)
    {
        try
        {
            string Back = "-1";
            for (int i = 0; i < LoggedEmployeeEmployees.Rows.Count; i++)
            {
                if (LoggedEmployeeEmployees.Rows[i]["number"].ToString().Equals(ASPxTextBoxNumber.Text))
                    break;

                // Each row before the match overwrites Back. If the number is not found, Back ends
                // as the last row's id; if the match is the first row, it stays "-1".
                Back = LoggedEmployeeEmployees.Rows[i]["id"].ToString();
            }

            if (Back != "-1")
            {
                Response.Redirect("~/Employees/AddNewEmployee.aspx?idEmployee=" + Back);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error on Detail Employees - simpleButtonBackUser_Click!", ex);
        }
    }

    /// <summary>
    /// Proposes a QR text when the box is empty, rejects a text already used by another employee,
    /// and otherwise builds the QR bitmap kept in Session for the save.
    /// </summary>
    protected void ASPxButtonRefreshQRCode_Click(object sender, EventArgs e)
    {
        try
        {
            if (ASPxTextBoxQRCode.Text == "")
            {
                byte[] randomBytes = new byte[4];
                using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                    rng.GetBytes(randomBytes);
                // A random 32-bit value modulo 899999999 plus 100000000 gives 100000000 to
                // 999999998. For example 1000000000 gives 100000001 + 100000000 = 200000001.
                ASPxTextBoxQRCode.Text = (100000000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % 899999999u)).ToString();
            }

            // Looks up every employee that already has this QR text.
            DataTable dt = AcTrack.Employees.GetEmployeesQRCodeByText(ASPxTextBoxQRCode.Text);
            if (dt != null && dt.Rows.Count > 0)
            {
                bool validUser = true;

                // When the id is not "-1", matches that belong only to this employee are allowed;
                // any row of another employee is a conflict. When the id is "-1", any match is a
                // conflict.
                if (idEmployee != "-1")
                {
                    validUser = false;

                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["idEmployees"].ToString() != idEmployee)
                        {
                            validUser = true;
                            break;
                        }
                    }

                }

                if (validUser)
                {
                    ShowAlertBox(Resx.ThereIsAlreadyAnEmployeeWithTheQrcodeEntered, "Error", "");
                    ASPxTextBoxQRCode.Text = "";
                    qrCodeImage = null;

                    return;
                }
            }

            // Error correction level Q at 8 pixels per module; the same settings are used when the
            // save generates a missing image.
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(ASPxTextBoxQRCode.Text, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            qrCodeImage = qrCode.GetGraphic(8);


        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Adds an exam record for the current employee and reloads the grid data into Session, since
    /// Page_Load binds from that copy.
    /// </summary>
    protected void ASPxButtonNewExam_Click(object sender, EventArgs e)
    {
        try
        {
            if (ASPxComboBoxExam.SelectedItem == null)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.RequiredFields + ": Ficha de aptidão", "Warning", "");
                return;
            }

            AcTrack.Employees.addEmployeeAptitudeExams(idEmployee, ASPxComboBoxExam.SelectedItem.Value.ToString(), ASPxDateEditExp.Date, ASPxDateEditExamDate.Date, ASPxMemoDescr.Text);

            ShowAlertBox(string.Format(Resx.AddedSuccessfulyPersonalized, "Ficha de aptidão"), "Success", "");

            dtAptitudeExams = AcTrack.Employees.getAllAptitudeExamsEmployee(idEmployee);

            ASPxGridViewExams.DataSource = dtAptitudeExams;
            ASPxGridViewExams.KeyFieldName = "idAptitudeExamsEmployee";
            ASPxGridViewExams.DataBind();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Updates exactly one selected grid row with the current form values; zero or several selected
    /// rows, or no exam type, stop with a warning.
    /// </summary>
    protected void ASPxButtonUpdateExam_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> listIDs = ASPxGridViewExams.GetSelectedFieldValues("idAptitudeExamsEmployee");
            List<object> listNames = ASPxGridViewExams.GetSelectedFieldValues("name");
            List<object> listExpDates = ASPxGridViewExams.GetSelectedFieldValues("expirationDate");
            List<object> listExamDates = ASPxGridViewExams.GetSelectedFieldValues("exameDate");
            List<object> listDescriptions = ASPxGridViewExams.GetSelectedFieldValues("description");

            if (listIDs.Count == 0)
            {
                ShowAlertBox(Resx.YouMustChooseLineToEdit, "Warning", "");
                return;
            }

            // The field lists are fetched in parallel, but only the id list is used, and only
            // after the count checks pass.
            if (listIDs.Count > 1)
            {
                ShowAlertBox(Resx.YouCanOnlySelectOneRecordToUpdate, "Warning", "");
                return;
            }

            if (ASPxComboBoxExam.SelectedItem == null)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.RequiredFields + ": Ficha de aptidão", "Warning", "");
                return;
            }

            string idAptitudeExamEmployee = listIDs[0].ToString();
            AcTrack.Employees.updateEmployeeExams(idAptitudeExamEmployee, idEmployee, ASPxComboBoxExam.SelectedItem.Value.ToString(), ASPxDateEditExp.Date, ASPxDateEditExamDate.Date, ASPxMemoDescr.Text);

            ShowAlertBox(string.Format(Resx.UpdatedSuccessfullyPersonalized, "Ficha de aptidão"), "Success", "");

            dtAptitudeExams = AcTrack.Employees.getAllAptitudeExamsEmployee(idEmployee);

            ASPxGridViewExams.DataSource = dtAptitudeExams;
            ASPxGridViewExams.KeyFieldName = "idAptitudeExamsEmployee";
            ASPxGridViewExams.DataBind();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Deletes every selected exam row by id, then reloads the grid data.
    /// </summary>
    protected void ASPxButtonDeleteExam_Click(object sender, EventArgs e)
    {
        try
        {
            // The names list is used only to check that something is selected.
            List<object> values = ASPxGridViewExams.GetSelectedFieldValues("name");
            List<object> listIDs = ASPxGridViewExams.GetSelectedFieldValues("idAptitudeExamsEmployee");

            if (values.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (var item in listIDs)
            {
                AcTrack.Employees.DelEmployeeAptitudeExam(item.ToString());
            }

            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, "Ficha de aptidão"), "Success", "");

            dtAptitudeExams = AcTrack.Employees.getAllAptitudeExamsEmployee(idEmployee);

            ASPxGridViewExams.DataSource = dtAptitudeExams;
            ASPxGridViewExams.KeyFieldName = "idAptitudeExamsEmployee";
            ASPxGridViewExams.DataBind();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Replaces the employee's group memberships with the ticked groups: all existing links are
    /// deleted first, so no ticks means no groups.
    /// </summary>
    private void SaveEmployeeGroup()
    {
        try
        {
            // Requires idEmployee to be set; the insert path assigns the new id before calling
            // here.
            AcTrack.Groups.DeleteEmployeesGroups(idEmployee);

            //Add selected groups
            foreach (ListEditItem itemGroup in ((ASPxListBox)ASPxDropDownEditGroups.FindControl("listBoxGroups")).SelectedItems)
            {
                AcTrack.Groups.AddGroupEmployee(itemGroup.Value.ToString(), idEmployee);
            }

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
    #endregion

    /// <summary>
    /// Keeps the low 24 bits of the card number by working in hexadecimal, and swallows any parse
    /// error, leaving the text unchanged.
    /// </summary>
    protected void ASPxButtonConvertLast6_Click(object sender, EventArgs e)
    {
        try
        {

            // For example 305419896 is hex "12345678"; keeping the last six digits "345678" and
            // parsing them back gives 3430008. Numbers of six hex digits or fewer stay the same.
            string tmp = Int64.Parse(ASPxTextBoxCardNumber.Text).ToString("X");

            if (tmp.Length > 6)
            {
                tmp = tmp.Substring(tmp.Length - 6);
            }

            ASPxTextBoxCardNumber.Text = Int32.Parse(tmp, System.Globalization.NumberStyles.HexNumber).ToString();

        }
        catch (Exception)
        {

        }
    }
}
