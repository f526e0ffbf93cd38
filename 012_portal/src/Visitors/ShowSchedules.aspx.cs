/*
 * Shows a grid of schedule data for employees, visitors or groups, chosen by a radio list, and can
 * export the current rows to an Excel file. Page_Load checks the session and the purchased
 * modules, sets the localized texts, then on first load writes an audit entry and fills the grid
 * through ShowContacts. ShowContacts caches the fetched table in session, so postbacks rebind from
 * that copy and the export handler reads it without querying again. A "sport" or "option" query
 * value changes which module must be enabled, and option 1 limits the radio list to visitor and
 * group choices.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using AccessLogic;


using System.Web.Security;
using AccessLogic.AccessEntities;
using DevExpress.Data;

using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using System.Web.Script.Serialization;
using ClosedXML.Excel;
using System.Data.OleDb;
using ExcelDataReader;
using AccessLogic.Enum;
using static AccessUtils.AccessUtils;

public partial class ShowSchedules : BasePage {
    /// <summary>
    /// Read from the "option" query value, defaulting to "0" when it is absent or reading it
    /// throws; only "1" changes behaviour, both in the module check and in the radio items.
    /// </summary>
    private string option;

    /// <summary>
    /// Session-backed, so the last table fetched by ShowContacts survives postbacks and is shared
    /// with the export handler. It stays null until ShowContacts first runs.
    /// </summary>
    private DataTable dtContactEmployees {
        get { return (DataTable)Session["DTContactEmployees"]; }
        set { Session.Add("DTContactEmployees", value); }
    }

    /// <summary>
    /// InitializeComponent runs before base.OnInit so Page_Load is attached to Load before the page
    /// raises it.
    /// </summary>
    protected override void OnInit(EventArgs e) {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent() {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Exceptions anywhere in the load, including a "sport" value that Convert.ToBoolean cannot
    /// parse, are logged and end processing with the page only partly set up.
    /// </summary>
    private void Page_Load(object sender, EventArgs e) {
        try {
            if (Session.IsNewSession || AcTrack == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            try {
                option = "0";

                if (Request.QueryString["option"] != null) {
                    option = Request.QueryString["option"].ToString();
                }
            } catch (Exception xe) {
                Log.Error("Error getting idVisitors to add data to form: ", xe);
                option = "0";
            }

            // When "sport" is true, only the sport module is checked. Otherwise the visitors
            // module is required just when option is "1".
            if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"])) {
                if (!AcTrack.ModuleSport) {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                    return;
                }
            } else {
                if (!AcTrack.ModuleVisitors && Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1") {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                    return;
                }
            }

            // Load the correct languages for the text
            loadLanguageResources();

            // The audit text joins the same "view page" message rendered in four languages,
            // separated by spaces.
            if (!IsCallback && !IsPostBack) {
                string auditPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ContactList", "PT"));
                string auditEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ContactList", "EN"));
                string auditFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ContactList", "FR"));
                string auditES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ContactList", "ES"));

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", String.Concat(auditPT, " ", auditEN, " ", auditFR, " ", auditES), AcTrack.Users.IdUser, "Portal");
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                // Replaces the radio items with values 1, 3, 4 and 5, so the employee choices 0
                // and 2 are not offered. The first item is selected so ShowContacts reads value 1,
                // the visitor schedules.
                if (option == "1") {
                    radioButtonList.Items.Clear();
                    radioButtonList.Items.Add("Horários visitantes", 1);
                    radioButtonList.Items.Add("Visitantes sem horário", 3);
                    radioButtonList.Items.Add("Horários grupos", 4);
                    radioButtonList.Items.Add("Grupos sem horários", 5);
                    radioButtonList.Items[0].Selected = true;
                }
                ShowContacts();
            }
            // Rebinds from the session copy so the grid has data on every postback. The key field
            // set here differs from the one ShowContacts sets, and a button click that calls
            // ShowContacts later in the request overrides it.
            if (IsPostBack && dtContactEmployees != null) {
                ASPxGridView1.KeyFieldName = "idEmployees";
                ASPxGridView1.DataSource = dtContactEmployees;
                ASPxGridView1.DataBind();
            }
        } catch (System.Exception ex) {
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Hides the inherited Master and returns it cast to MasterPage.
    /// </summary>
    public MasterPage Master {
        get { return (MasterPage)base.Master; }
    }

    private void loadLanguageResources() {

        // Called before any text is read, so the resource strings below come after the language
        // has been set.
        setLanguageFromSelect();

        // Get all the titles according to the language
        Label28.Text = AccessLogic.Resources.Localization.Resx.Schedules;

        ASPxGridView1.SettingsPager.Summary.Text = AccessLogic.Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = AccessLogic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = AccessLogic.Resources.Localization.Resx.NoData;

        ASPxGridView1.SettingsPager.AllButton.Text = AccessLogic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = AccessLogic.Resources.Localization.Resx.Pages02Employees;
        // This second assignment to the pager summary text replaces the one made above.
        ASPxGridView1.SettingsPager.Summary.Text = AccessLogic.Resources.Localization.Resx.Page02Employees;
        ASPxGridView1.SettingsPager.AllButton.Text = AccessLogic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.NextPageButton.Text = AccessLogic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = AccessLogic.Resources.Localization.Resx.Previous;

        ASPxButtonConsult.Text = AccessLogic.Resources.Localization.Resx.Consult;
    }

    /// <summary>
    /// Maps the selected radio value to a data source: 0 and 2 for employees, 1 and 3 for visitors,
    /// 4 and 5 for groups, where the odd values of 3 and 5 and the value 2 return entries without a
    /// schedule. Any other value leaves the table null, so the grid binds to nothing and the
    /// session cache is cleared.
    /// </summary>
    private void ShowContacts() {
        DataTable dtContact = null;

        if(Convert.ToInt32(radioButtonList.Value) == 0) {
            dtContact = AcTrack.Employees.GetEmployeeSchedule();
        } else if(Convert.ToInt32(radioButtonList.Value) == 1) {
            dtContact = AcTrack.Visitors.GetVisitorsSchedule();
        } else if(Convert.ToInt32(radioButtonList.Value) == 2) {
            dtContact = AcTrack.Employees.GetEmployeeWithoutSchedule();
        } else if(Convert.ToInt32(radioButtonList.Value) == 3) {
            dtContact = AcTrack.Visitors.GetVisitorsWithoutSchedule();
        } else if(Convert.ToInt32(radioButtonList.Value) == 4) {
            dtContact = AcTrack.Groups.GetGroupsSchedule();
        } else if(Convert.ToInt32(radioButtonList.Value) == 5) {
            dtContact = AcTrack.Groups.GetGroupsWithoutSchedule();
        }

        dtContactEmployees = dtContact;
        ASPxGridView1.KeyFieldName = "idTimeZonesEmployeesSchedules";
        ASPxGridView1.DataSource = dtContact;
        ASPxGridView1.DataBind();

    }

    /// <summary>
    /// Refetches with the current radio selection, which also replaces the cached table.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e) {
        ShowContacts();
    }

    /// <summary>
    /// Writes the cached rows to an .xlsx file under the site's Downloads\Excel folder, then opens
    /// it in a new browser window. Nothing happens when the cache is null or empty, and errors are
    /// only logged.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e) {
        try {
            if(dtContactEmployees != null && dtContactEmployees.Rows.Count > 0) {
                string pathFile = Server.MapPath("~");
                if(!pathFile.EndsWith("\\")) {
                    pathFile = pathFile + "\\";
                }

                string downloadsPath = pathFile + "Downloads\\Excel";
                // The timestamp goes down to the second, so two exports in the same second get the
                // same name and the later one overwrites the earlier.
                string fileName = downloadsPath + "\\" + AccessLogic.Resources.Localization.Resx.Contacts + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Log.Debug("FileName: " + fileName);

                XLWorkbook wb = new XLWorkbook();

                // Builds a separate table with localized headers because the worksheet takes its
                // column names from the DataTable.
                DataTable dt = new DataTable();
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(string));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Initials, typeof(string));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.PersonalHousePhone, typeof(string));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Mobile, typeof(string));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Email, typeof(string));

                for(int i = 0; i < dtContactEmployees.Rows.Count; i++) {
                    // The cached table must have the columns number, initials, name, phone, mobile
                    // and email. If one is missing, or number is not numeric, the exception is
                    // logged and no file is written. The converted number is stored back into a
                    // string column.
                    dt.Rows.Add(Convert.ToInt32(dtContactEmployees.Rows[i]["number"]), dtContactEmployees.Rows[i]["initials"].ToString(), dtContactEmployees.Rows[i]["name"].ToString(), dtContactEmployees.Rows[i]["phone"].ToString(), dtContactEmployees.Rows[i]["mobile"].ToString(), dtContactEmployees.Rows[i]["email"].ToString());
                }
                wb.Worksheets.Add(dt, AccessLogic.Resources.Localization.Resx.Contacts);
                wb.SaveAs(fileName);

                FileInfo newFile = new FileInfo(fileName);
                if(newFile.Exists) {
                    // The browser gets a URL built from the portal base URL and the file name, not
                    // the server disk path used for saving.
                    string path = DataLayer.PortalUrl + "Downloads/Excel/" + newFile.Name;

                    // Opens the browser window with the excel to download.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + path + "','_blank');", true);
                }
            }
        } catch(Exception exception) {
            Log.Error("", exception);
        }
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e) {

    }
}
