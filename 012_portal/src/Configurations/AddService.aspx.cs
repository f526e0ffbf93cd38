/*
 * Backs a form page that creates a new service record or edits an existing one; the idService
 * query value picks the mode, and "-1" means create. On the first GET, Page_Load audits the view,
 * fills the weekday list and the type combo, and in edit mode calls BindDetails, which loads the
 * stored row into session and copies its fields into the controls. On postback, ButtonAdd_Click
 * validates the name and type, rejects duplicate names, encodes the weekdays from the dropdown
 * text and saves through AddOrUpdateService. It then writes a four-language audit entry that
 * compares the form against the row kept in session. The two repeat checkboxes switch which
 * schedule controls are enabled, and the weekday helpers keep the list selection and the dropdown
 * text in step.
 */
using System;
using System.Drawing;
using System.Web;
using System.Linq;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using DevExpress.Web;
using System.Data;
using DevExpress.XtraReports.UI;
using QRCoder;
using AccessLogic.Resources.Localization;
using DevExpress.Data.Filtering;

/// <summary>
/// Relies on BasePage members such as AcTrack, RedirectToLoginN, SaveLog, ShowAlertBox and
/// setLanguageFromSelect. Between requests the page keeps only what it stores in Session; idService
/// is rebuilt from the query string each time.
/// </summary>
public class Configurations_AddService : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEditDuration;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxType;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    /// <summary>
    /// Saved to and read back from the numberDaysBack column.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditNumberDays;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxProccessEmployeeData;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    /// <summary>
    /// When checked, the service repeats on the weekdays chosen in ASPxDropDownEdit1 instead of on
    /// the single date; see ASPxCheckBoxRepeat_CheckedChanged.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxRepeat;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    /// <summary>
    /// Starts at the current time on first load, takes the stored date in edit mode, and is
    /// disabled while weekly repeat is switched on.
    /// </summary>
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelDaysToRepeat;
    /// <summary>
    /// Hosts a child list box with ID "listBox" that holds the seven weekdays. Its Text, a string
    /// like "Monday; Friday; ", is what ButtonAdd_Click turns into day codes; the list selection
    /// itself is not read on save.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    /// <summary>
    /// Controls whether ASPxTimeEdit1 and ASPxTimeEdit2 are enabled; those two are saved as
    /// timeToRepeat and repeatDuration.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxRepeatX;
    protected DevExpress.Web.ASPxLabel ASPxLabel9;
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel10;
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEdit2;

    /// <summary>
    /// Kept in Session so the loaded table outlives the request. The key is fixed, so two copies of
    /// this page open in one session share and overwrite the same value.
    /// </summary>
    private DataTable dtService
    {
        get
        {
            return (DataTable)Session["dtService"];
        }
        set
        {
            // HttpSessionState.Add replaces any item already stored under the same key, so each
            // set simply overwrites.
            Session.Add("dtService", value);
        }
    }
    /// <summary>
    /// The stored service row as read by BindDetails on the first load. ButtonAdd_Click reads it on
    /// a later postback as the before-values for the change audit, so it must have been set before
    /// an edit is saved.
    /// </summary>
    private DataRow drService
    {
        get
        {
            return (DataRow)Session["drService"];
        }
        set
        {
            Session.Add("drService", value);
        }
    }
    private string nameEmployees
    {
        get
        {
            return (string)Session["nameEmployees"];
        }
        set
        {
            Session.Add("nameEmployees", value);
        }
    }

    /// <summary>
    /// Read from the query string on every request, postbacks included, so edit mode lasts across
    /// the form's round trips. "-1" means a new service and is also the fallback when reading the
    /// query value throws.
    /// </summary>
    public string idService = "-1";

    /// <summary>
    /// Runs on every request: it checks the session, resolves idService and relabels the controls.
    /// Only on the first non-callback GET does it audit the view, fill the weekday list and type
    /// combo, and load the record in edit mode. Any exception in these steps, including one from
    /// BindDetails, is caught at the end and sends the user to SessionEnd.aspx.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A fresh session or a missing AcTrack means the user data and session-backed state
            // used below are unavailable, so the request stops right after the login redirect.
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            try
            {
                // An absent key leaves the default "-1", so the page opens in create mode.
                if (Request.QueryString["idService"] != null)
                {
                    idService = Request.QueryString["idService"].ToString();
                }
            }
            catch (Exception exception)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idService to add data to form: ", exception);
                idService = "-1";
            }

            // Runs before the IsPostBack test so that labels follow the selected language on
            // postbacks as well.
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                // Each trace formats the ViewPage template with the Service word in one language;
                // the four are joined with spaces into a single audit text.
                string trace_pt = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Service", "PT"));
                string trace_eng = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Service", "EN"));
                string trace_fr = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Service", "FR"));
                string trace_es = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Service", "ES"));

                // Passes a fixed event identifier together with the current user id and "Portal"
                // as the source.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", trace_pt + " " + trace_eng + " " + trace_fr + " " + trace_es, AcTrack.Users.IdUser, "Portal");

                // Must run before BindDetails, which selects list items by index 0 to 6 and
                // expects all seven weekdays to exist.
                buildListBox();
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                // Both branches set the date to now and bind the type combo. In edit mode
                // BindDetails then overwrites the date and the selected type with the stored
                // values.
                if (idService != "-1")
                {
                    ASPxDateEditDate.Date = DateTime.Now;
                    ASPxComboBoxType.DataSource = AcTrack.Param.AllAuxTab.GetServiceType();
                    ASPxComboBoxType.TextField = "description";
                    // The combo's value is the idCloudServiceType key. ButtonAdd_Click sends this
                    // key to AddOrUpdateService and compares it with the stored row.
                    ASPxComboBoxType.ValueField = "idCloudServiceType";
                    ASPxComboBoxType.DataBind();

                    BindDetails(idService);
                }
                else
                {
                    ASPxDateEditDate.Date = DateTime.Now;
                    ASPxComboBoxType.DataSource = AcTrack.Param.AllAuxTab.GetServiceType();
                    ASPxComboBoxType.TextField = "description";
                    ASPxComboBoxType.ValueField = "idCloudServiceType";
                    ASPxComboBoxType.DataBind();
                    // In create mode the repeat-time editors follow RepeatX's initial state, the
                    // same rule the CheckedChanged handler applies later.
                    ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
                    ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
                }

            }
        }
        catch
        {
            // Reached for any exception thrown in the block above; the path is relative to this
            // page's folder.
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }
    /// <summary>
    /// Fills the weekday list once. For a new service that is not set to repeat, it also selects
    /// all seven days, writes their names into the dropdown text and locks the dropdown.
    /// </summary>
    private void buildListBox()
    {
        ASPxListBox listBoxControl = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBoxControl != null)
        {
            // The list is rebuilt only when it holds fewer than seven items, so a list that
            // already has the days keeps its current selection.
            if (listBoxControl.Items.Count < 7)
            {
                listBoxControl.Items.Clear();
                System.Data.DataTable dt = new DataTable();
                // Ids are "1" to "7" for Sunday to Saturday, so the item at index i has id i+1.
                // BindDetails and ButtonAdd_Click rely on this same order and numbering.
                dt.Columns.Add("id", typeof(System.String));
                dt.Columns.Add("name", typeof(System.String));
                dt.Rows.Add(1, Resx.Sunday);
                dt.Rows.Add(2, Resx.Monday);
                dt.Rows.Add(3, Resx.Tuesday);
                dt.Rows.Add(4, Resx.Wednesday);
                dt.Rows.Add(5, Resx.Thursday);
                dt.Rows.Add(6, Resx.Friday);
                dt.Rows.Add(7, Resx.Saturday);
                listBoxControl.DataSource = dt;
                listBoxControl.ValueField = "id";
                listBoxControl.TextField = "name";
                listBoxControl.DataBind();
            }
            
            // Reads idService, so Page_Load must set it first; in edit mode the selection is left
            // to BindDetails.
            if (idService == "-1" && !ASPxCheckBoxRepeat.Checked)
            {
                string str = "";
                listBoxControl.Items[0].Selected = true;
                // Each name is followed by "; ", so selecting all seven days gives "Sunday;
                // Monday; ... Saturday; " with a trailing separator.
                str += Resx.Sunday + "; ";
                listBoxControl.Items[1].Selected = true;
                str += Resx.Monday + "; ";
                listBoxControl.Items[2].Selected = true;
                str += Resx.Tuesday + "; ";
                listBoxControl.Items[3].Selected = true;
                str += Resx.Wednesday + "; ";
                listBoxControl.Items[4].Selected = true;
                str += Resx.Thursday + "; ";
                listBoxControl.Items[5].Selected = true;
                str += Resx.Friday + "; ";
                listBoxControl.Items[6].Selected = true;
                str += Resx.Saturday + "; ";
                ASPxDropDownEdit1.Text = str;
                ASPxDropDownEdit1.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Selects all seven days and writes all their names into the dropdown text, so a save after
    /// weekly repeat is switched off stores every day. It does not build the list and so expects
    /// the seven items to exist already; if the list box is not found, the dropdown text becomes
    /// empty.
    /// </summary>
    private void buildListBox2()
    {
        ASPxListBox listBoxControl = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        string str = "";
        if (listBoxControl != null)
        {
            listBoxControl.Items[0].Selected = true;
            str += Resx.Sunday + "; ";
            listBoxControl.Items[1].Selected = true;
            str += Resx.Monday + "; ";
            listBoxControl.Items[2].Selected = true;
            str += Resx.Tuesday + "; ";
            listBoxControl.Items[3].Selected = true;
            str += Resx.Wednesday + "; ";
            listBoxControl.Items[4].Selected = true;
            str += Resx.Thursday + "; ";
            listBoxControl.Items[5].Selected = true;
            str += Resx.Friday + "; ";
            listBoxControl.Items[6].Selected = true;
            str += Resx.Saturday + "; ";
        }
        ASPxDropDownEdit1.Text = str;
    }
    /// <summary>
    /// Builds the weekday list if needed and selects all seven items as the starting choice when
    /// weekly repeat is switched on. Unlike buildListBox2, it leaves ASPxDropDownEdit1.Text
    /// unchanged, and the save reads that text rather than the selection.
    /// </summary>
    private void buildListBox3()
    {
        ASPxListBox listBoxControl = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBoxControl != null)
        {
            if (listBoxControl.Items.Count < 7)
            {
                listBoxControl.Items.Clear();
                System.Data.DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(System.String));
                dt.Columns.Add("name", typeof(System.String));
                dt.Rows.Add(1, Resx.Sunday);
                dt.Rows.Add(2, Resx.Monday);
                dt.Rows.Add(3, Resx.Tuesday);
                dt.Rows.Add(4, Resx.Wednesday);
                dt.Rows.Add(5, Resx.Thursday);
                dt.Rows.Add(6, Resx.Friday);
                dt.Rows.Add(7, Resx.Saturday);
                listBoxControl.DataSource = dt;
                listBoxControl.ValueField = "id";
                listBoxControl.TextField = "name";
                listBoxControl.DataBind();
            }

                
                listBoxControl.Items[0].Selected = true;
                
                listBoxControl.Items[1].Selected = true;
                
                listBoxControl.Items[2].Selected = true;
                
                listBoxControl.Items[3].Selected = true;
                
                listBoxControl.Items[4].Selected = true;
                
                listBoxControl.Items[5].Selected = true;
                
                listBoxControl.Items[6].Selected = true;
                
            
        }
    }
    /// <summary>
    /// Loads one service by id, keeps the table and its first row in session for the save's audit
    /// comparison, and copies each stored field into its control. Optional fields are read inside
    /// their own try blocks, whose catch only writes a debug line. A missing or badly formed value
    /// therefore leaves that control unchanged, and the remaining fields still load.
    /// </summary>
    private void BindDetails(string idServ)
    {
        // Cleared first so that a row from an earlier service in the same session is not kept when
        // this load finds nothing.
        drService = null;
        dtService = AcTrack.Param.AllAuxTab.GetServiceByID(idServ);
        try
        {
            // Rows[0] throws when the id matches no row. The catch only writes a debug line, so
            // drService stays null, the next line's access throws, and Page_Load's catch
            // redirects.
            drService = dtService.Rows[0];
        }
        catch (Exception)
        {
            System.Diagnostics.Debug.WriteLine("--------------------- GETTING SERVICE STATUS-----------------");
        }
        // Setting the value to the id string selects the bound type item with that key.
        ASPxComboBoxType.Value = drService["idCloudServiceType"].ToString();
        ASPxTextBox1.Text = drService["name"].ToString();
        try
        {
            ASPxDateEditDate.Date = Convert.ToDateTime(drService["date"]);
        }
        catch (Exception exception)
        {
            System.Diagnostics.Debug.WriteLine("--------------------- GETTING DATE -----------------");
        }
        try
        {
            ASPxTimeEditDuration.Text = drService["time"].ToString();
        }
        catch (Exception exception)
        {
            System.Diagnostics.Debug.WriteLine("--------------------- GETTING Time -----------------");
        }
        // These conversions are not guarded individually, so a stored value that cannot convert
        // throws out to Page_Load's catch.
        ASPxCheckBoxAtive.Checked = Convert.ToBoolean(drService["active"]);
        ASPxCheckBoxRepeat.Checked = Convert.ToBoolean(drService["repeat"]);
        ASPxSpinEditNumberDays.Value = Convert.ToInt32(drService["numberDaysBack"]);
        ASPxCheckBoxRepeatX.Checked = Convert.ToBoolean(drService["repeatTime"]);
        ASPxCheckBoxProccessEmployeeData.Checked = Convert.ToBoolean(drService["proccessEmployeeData"]);
        try
        {
            ASPxTimeEdit1.Text = drService["timeToRepeat"].ToString();
        }
        catch (Exception exception)
        {
            System.Diagnostics.Debug.WriteLine("--------------------- GETTING timeToRepeat -----------------");
        }
        try
        {
            ASPxTimeEdit2.Text = drService["repeatDuration"].ToString();
        }
        catch (Exception exception)
        {
            System.Diagnostics.Debug.WriteLine("--------------------- GETTING repeatDuration-----------------");
        }

        // Holds the day codes in the form ButtonAdd_Click writes them, such as "2;4;6;".
        string daysToRepeat = drService["daysToRepeat"].ToString();

        ASPxListBox listBoxControl = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        string str = "";

        if (listBoxControl != null)
        {

            // Each code is tested with Contains, and each item is set either selected or
            // unselected so the list matches the stored days exactly. For example, "2;4;6;"
            // selects Monday, Wednesday and Friday and builds the text "Monday; Wednesday; Friday;
            // ".
            if (daysToRepeat.Contains("1"))
            {
                listBoxControl.Items[0].Selected = true;
                str += Resx.Sunday + "; ";
            }else
            {
                listBoxControl.Items[0].Selected = false;
            }
            if (daysToRepeat.Contains("2"))
            {
                listBoxControl.Items[1].Selected = true;
                str += Resx.Monday + "; ";
            }else
            {
                listBoxControl.Items[1].Selected = false;
            }
            if (daysToRepeat.Contains("3"))
            {
                listBoxControl.Items[2].Selected = true;
                str += Resx.Tuesday + "; ";
            }else
            {
                listBoxControl.Items[2].Selected = false;
            }
            if (daysToRepeat.Contains("4"))
            {
                listBoxControl.Items[3].Selected = true;
                str += Resx.Wednesday + "; ";
            }else
            {
                listBoxControl.Items[3].Selected = false;
            }
            if (daysToRepeat.Contains("5"))
            {
                listBoxControl.Items[4].Selected = true;
                str += Resx.Thursday + "; ";
            }else
            {
                listBoxControl.Items[4].Selected = false;
            }
            if (daysToRepeat.Contains("6"))
            {
                listBoxControl.Items[5].Selected = true;
                str += Resx.Friday + "; ";
            }else
            {
                listBoxControl.Items[5].Selected = false;
            }
            if (daysToRepeat.Contains("7"))
            {
                listBoxControl.Items[6].Selected = true;
                str += Resx.Saturday + "; ";
            }else
            {
                listBoxControl.Items[6].Selected = false;
            }
        }

        // Written even when empty, so a service with no stored days shows a blank dropdown.
        ASPxDropDownEdit1.Text = str;
        // The dropdown can be edited only while weekly repeat is on, the same rule
        // ASPxCheckBoxRepeat_CheckedChanged applies.
        if (ASPxCheckBoxRepeat.Checked)
        {
            ASPxDropDownEdit1.Enabled = true;
        }else
        {
            ASPxDropDownEdit1.Enabled = false;
        }



        // The repeat-time editors are enabled only when the stored repeatTime flag is set.
        ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
        ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
    }
    /// <summary>
    /// Applies the selected language first, then sets each caption from Resx. The leading "*" marks
    /// the name and type fields, which ButtonAdd_Click requires.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Service;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = "*" + Resx.Type + ":";
        ASPxLabel3.Text = Resx.Hour + ":";
        ASPxLabel4.Text = Resx.DaysProcessing + ":";
        ASPxLabel5.Text = Resx.Date + ":";

        ASPxCheckBoxRepeat.Text = Resx.Repeat;
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
        ASPxCheckBoxRepeatX.Text = Resx.RepeatX;
        ASPxLabelDaysToRepeat.Text = Resx.DaysToRepeat+":";
        ASPxLabel9.Text = Resx.RepeatTime+":";
        ASPxLabel10.Text = Resx.RepeatDuration+":";

        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }
    /// <summary>
    /// Saves the form as a new or updated service. Validation stops at the first failure and shows
    /// an alert. After the save, the result decides between an update audit that lists changed
    /// fields, a creation audit that lists the entered values, or an error alert.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is refused; a name made of spaces passes.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error");
            return;
        }

        if (ASPxComboBoxType.Value == null)
        {
            ShowAlertBox(Resx.MustSelectTypeService, "Error");
            return;
        }
        // The duplicate check runs against all services loaded into memory; if the call returns
        // null or no rows, no check is made.
        DataTable dt = AcTrack.Param.AllAuxTab.GetAllService();
        if (dt!= null && dt.Rows.Count > 0)
        {
            if (idService == "-1")
            {
                // DataTable.Select uses its own expression syntax, in which a quote inside a
                // string literal is written twice, so Day's End becomes 'Day''s End'. String
                // matching follows the table's CaseSensitive setting.
                DataRow[] rows = dt.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
                if (rows != null && rows.Length != 0)
                {
                    ShowAlertBox(Resx.TheNameForThisServiceAlreadyExists, "Warning");
                    return;
                }
            }
            else
            {
                // In edit mode the service's own row is excluded by idCloudService, so saving
                // without a rename is not reported as a duplicate.
                DataRow[] rows = dt.Select(string.Format("name = '{0}' AND idCloudService <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idService.Replace("'", "''")));
                if (rows != null && rows.Length != 0)
                {
                    ShowAlertBox(Resx.TheNameForThisServiceAlreadyExists, "Warning");
                    return;
                }
            }
        }
        string sName = ASPxTextBox1.Text;
        string sDuration = ASPxTimeEditDuration.Text;
        // Parsed from the editor's text using the current culture.
        DateTime sDate = Convert.ToDateTime(ASPxDateEditDate.Text);
        bool sAtive = ASPxCheckBoxAtive.Checked;
        bool sRepeat = ASPxCheckBoxRepeat.Checked;

        // Day codes come from the dropdown text by searching for each localized weekday name, not
        // from the list selection; the text "Monday; Friday; " gives "2;6;". This depends on the
        // text having been written with the same Resx names that are current now.
        string days="";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Sunday)){ days = days + "1;";}
        if (ASPxDropDownEdit1.Text.Contains(Resx.Monday)){ days = days + "2;";}
        if (ASPxDropDownEdit1.Text.Contains(Resx.Tuesday)){ days = days + "3;";}
        if (ASPxDropDownEdit1.Text.Contains(Resx.Wednesday)){ days = days + "4;";}
        if (ASPxDropDownEdit1.Text.Contains(Resx.Thursday)){ days = days + "5;";}
        if (ASPxDropDownEdit1.Text.Contains(Resx.Friday)){ days = days + "6;";}
        if (ASPxDropDownEdit1.Text.Contains(Resx.Saturday)){ days = days + "7;";}

        // The returned string is checked against "-1": that value takes the error branch, and any
        // other value counts as success.
        string r=AcTrack.Param.AllAuxTab.AddOrUpdateService(idService, ASPxComboBoxType.Value.ToString(), sName, 
            sDuration, sDate, sAtive, sRepeat, days, Convert.ToInt32(ASPxSpinEditNumberDays.Value),
            ASPxCheckBoxRepeatX.Checked, ASPxTimeEdit1.Text, ASPxTimeEdit2.Text,
            ASPxCheckBoxProccessEmployeeData.Checked);

        if (r !="-1")
        {
            // Update path: each field is compared with drService, the row read when the page was
            // first loaded. Each difference adds one ChangedField entry per language, holding the
            // field name, the old value and the new value.
            if (idService != "-1")
            {
                string trace_description = "";
                string trace_pt = "";
                string trace_eng = "";
                string trace_fr = "";
                string trace_es = "";

                if (ASPxComboBoxType.SelectedItem != null)
                {
                    // Compared only when an item is selected. The old type's description is found
                    // by scanning all types; if several rows share the id, the last one wins, and
                    // it stays empty if none match.
                    if (ASPxComboBoxType.SelectedItem.Value.ToString() != drService["idCloudServiceType"].ToString())
                    {
                        string oldType = "";
                        System.Data.DataTable dtType = AcTrack.Param.AllAuxTab.GetServiceType();
                        if (dtType != null && dtType.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtType.Rows.Count; i++)
                            {
                                if (drService["idCloudServiceType"].ToString() == dtType.Rows[i]["idCloudServiceType"].ToString())
                                {
                                    oldType = dtType.Rows[i]["description"].ToString();
                                }
                            }
                        }


                        trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Type", "PT"), oldType, ASPxComboBoxType.SelectedItem.Text);
                        trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Type", "EN"), oldType, ASPxComboBoxType.SelectedItem.Text);
                        trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Type", "FR"), oldType, ASPxComboBoxType.SelectedItem.Text);
                        trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Type", "ES"), oldType, ASPxComboBoxType.SelectedItem.Text);
                    }
                }

                // Plain string inequality, so a rename that changes only letter case is logged as
                // a change.
                if (sName != drService["name"].ToString())
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Name", "PT"), drService["name"].ToString(), sName);
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Name", "EN"), drService["name"].ToString(), sName);
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Name", "FR"), drService["name"].ToString(), sName);
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Name", "ES"), drService["name"].ToString(), sName);
                }
                // The editor text is compared with the stored value's ToString() form, and both
                // are logged as text.
                if (ASPxTimeEditDuration.Text != drService["time"].ToString())
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Hour", "PT"), drService["time"].ToString(), sDuration);
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Hour", "EN"), drService["time"].ToString(), sDuration);
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Hour", "FR"), drService["time"].ToString(), sDuration);
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Hour", "ES"), drService["time"].ToString(), sDuration);
                }
                
                // Compared as DateTime values, then logged with each side's default string form.
                if (sDate != Convert.ToDateTime(drService["date"]))
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Date", "PT"), drService["date"].ToString(), sDate.ToString());
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Date", "EN"), drService["date"].ToString(), sDate.ToString());
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Date", "FR"), drService["date"].ToString(), sDate.ToString());
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Date", "ES"), drService["date"].ToString(), sDate.ToString());
                }
                // Booleans are logged as the untranslated strings True and False in every
                // language.
                if (sAtive != Convert.ToBoolean(drService["active"]))
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("ActiveM", "PT"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("ActiveM", "EN"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("ActiveM", "FR"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("ActiveM", "ES"), Convert.ToBoolean(drService["active"]).ToString(), ASPxCheckBoxAtive.Checked.ToString());
                }
                if (sRepeat != Convert.ToBoolean(drService["repeat"]))
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("Repeat", "PT"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("Repeat", "EN"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("Repeat", "FR"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("Repeat", "ES"), Convert.ToBoolean(drService["repeat"]).ToString(), ASPxCheckBoxRepeat.Checked.ToString());
                }
                // Day codes are compared as strings; stored "2;6;" against a new "2;6;" counts as
                // no change. When they differ, both the old and new code lists are turned into
                // weekday names in each of the four languages.
                if (days != drService["daysToRepeat"].ToString())
                {
                    string Oldnames = drService["daysToRepeat"].ToString();
                    string old_pt = "";
                    string old_eng = "";
                    string old_fr = "";
                    string old_es = "";
                    // Codes 1 to 7 map to Sunday through Saturday, the same numbering buildListBox
                    // uses for its ids.
                    if (Oldnames.Contains("1"))
                    {
                        old_pt += AcTrack.Rm_GetString("Sunday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Sunday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Sunday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Sunday", "ES") + "; ";
                    }

                    if (Oldnames.Contains("2"))
                    {
                        old_pt += AcTrack.Rm_GetString("Monday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Monday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Monday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Monday", "ES") + "; ";
                    }
                    if (Oldnames.Contains("3"))
                    {
                        old_pt += AcTrack.Rm_GetString("Tuesday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Tuesday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Tuesday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Tuesday", "ES") + "; ";
                    }
                    if (Oldnames.Contains("4"))
                    {
                        old_pt += AcTrack.Rm_GetString("Wednesday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Wednesday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Wednesday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Wednesday", "ES") + "; ";
                    }
                    if (Oldnames.Contains("5"))
                    {
                        old_pt += AcTrack.Rm_GetString("Thursday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Thursday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Thursday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Thursday", "ES") + "; ";
                    }
                    if (Oldnames.Contains("6"))
                    {
                        old_pt += AcTrack.Rm_GetString("Friday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Friday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Friday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Friday", "ES") + "; ";
                    }
                    if (Oldnames.Contains("7"))
                    {
                        old_pt += AcTrack.Rm_GetString("Saturday", "PT") + "; ";
                        old_eng += AcTrack.Rm_GetString("Saturday", "EN") + "; ";
                        old_fr += AcTrack.Rm_GetString("Saturday", "FR") + "; ";
                        old_es += AcTrack.Rm_GetString("Saturday", "ES") + "; ";
                    }
                    
                    string new_pt = "";
                    string new_eng = "";
                    string new_fr = "";
                    string new_es = "";
                    if (days.Contains("1"))
                    {
                        new_pt += AcTrack.Rm_GetString("Sunday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Sunday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Sunday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Sunday", "ES") + "; ";
                    }
                    if (days.Contains("2"))
                    {
                        new_pt += AcTrack.Rm_GetString("Monday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Monday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Monday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Monday", "ES") + "; ";
                    }
                    if (days.Contains("3"))
                    {
                        new_pt += AcTrack.Rm_GetString("Tuesday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Tuesday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Tuesday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Tuesday", "ES") + "; ";
                    }
                    if (days.Contains("4"))
                    {
                        new_pt += AcTrack.Rm_GetString("Wednesday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Wednesday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Wednesday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Wednesday", "ES") + "; ";
                    }
                    if (days.Contains("5"))
                    {
                        new_pt += AcTrack.Rm_GetString("Thursday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Thursday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Thursday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Thursday", "ES") + "; ";
                    }
                    if (days.Contains("6"))
                    {
                        new_pt += AcTrack.Rm_GetString("Friday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Friday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Friday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Friday", "ES") + "; ";
                    }
                    if (days.Contains("7"))
                    {
                        new_pt += AcTrack.Rm_GetString("Saturday", "PT") + "; ";
                        new_eng += AcTrack.Rm_GetString("Saturday", "EN") + "; ";
                        new_fr += AcTrack.Rm_GetString("Saturday", "FR") + "; ";
                        new_es += AcTrack.Rm_GetString("Saturday", "ES") + "; ";
                    }

                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("DaysToRepeat", "PT"), old_pt, new_pt);
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("DaysToRepeat", "EN"), old_eng, new_eng);
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("DaysToRepeat", "FR"), old_fr, new_fr);
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("DaysToRepeat", "ES"), old_es, new_es);
                }
                // Compared as integers, so both the spin value and the stored numberDaysBack must
                // convert; the new side is logged as the spin editor's text.
                if (Convert.ToInt32(ASPxSpinEditNumberDays.Value) != Convert.ToInt32(drService["numberDaysBack"]))
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("DaysProcessing", "PT"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("DaysProcessing", "EN"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("DaysProcessing", "FR"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("DaysProcessing", "ES"), drService["numberDaysBack"].ToString(), ASPxSpinEditNumberDays.Text);
                }
                
                // Repeat-time flag changes are logged as True/False in the same way as the other
                // checkboxes.
                if (ASPxCheckBoxRepeatX.Checked != Convert.ToBoolean(drService["repeatTime"]))
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("RepeatX", "PT"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("RepeatX", "EN"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("RepeatX", "FR"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("RepeatX", "ES"), Convert.ToBoolean(drService["repeatTime"]).ToString(), ASPxCheckBoxRepeatX.Checked.ToString());
                }
                if (ASPxTimeEdit1.Text != drService["timeToRepeat"].ToString())
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("RepeatTime", "PT"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("RepeatTime", "EN"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("RepeatTime", "FR"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("RepeatTime", "ES"), drService["timeToRepeat"].ToString(), ASPxTimeEdit1.Text);
                }
                if (ASPxTimeEdit2.Text != drService["repeatDuration"].ToString())
                {
                    trace_pt += String.Format(AcTrack.Rm_GetString("ChangedField", "PT"), AcTrack.Rm_GetString("RepeatDuration", "PT"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                    trace_eng += String.Format(AcTrack.Rm_GetString("ChangedField", "EN"), AcTrack.Rm_GetString("RepeatDuration", "EN"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                    trace_fr += String.Format(AcTrack.Rm_GetString("ChangedField", "FR"), AcTrack.Rm_GetString("RepeatDuration", "FR"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                    trace_es += String.Format(AcTrack.Rm_GetString("ChangedField", "ES"), AcTrack.Rm_GetString("RepeatDuration", "ES"), drService["repeatDuration"].ToString(), ASPxTimeEdit2.Text);
                }
                

                // Each language's list of changes is prefixed with its ServiceChanged text. The
                // audit entry is written even when no field changed, in which case only the prefix
                // remains.
                string trace_pts = AcTrack.Rm_GetString("ServiceChanged", "PT") + " " +trace_pt;
                string trace_engs = AcTrack.Rm_GetString("ServiceChanged", "EN") + " " +trace_eng;
                string trace_frs = AcTrack.Rm_GetString("ServiceChanged", "FR") + " " +trace_fr;
                string trace_ess = AcTrack.Rm_GetString("ServiceChanged", "ES") + " " +trace_es;

                // Uses a fixed identifier distinct from the one passed when the page is viewed.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", trace_pts + " " + trace_engs + " " + trace_frs + " " + trace_ess, AcTrack.Users.IdUser, "Portal");


                ShowAlertBox(Resx.ServiceUpdatedSuccessfully, "Success");
            }
            else
            {
                // Create path: only the options that are checked, namely Active, Repeat and
                // RepeatX, are listed by their localized names.
                string strOld_pt = "";
                string strOld_eng = "";
                string strOld_fr = "";
                string strOld_es = "";

                if (ASPxCheckBoxAtive.Checked)
                {
                    strOld_pt += AcTrack.Rm_GetString("ActiveM", "PT") + "; ";
                    strOld_eng += AcTrack.Rm_GetString("ActiveM", "EN") + "; ";
                    strOld_fr += AcTrack.Rm_GetString("ActiveM", "FR") + "; ";
                    strOld_es += AcTrack.Rm_GetString("ActiveM", "ES") + "; ";
                }
                if (ASPxCheckBoxRepeat.Checked)
                {
                    strOld_pt += AcTrack.Rm_GetString("Repeat", "PT") + "; ";
                    strOld_eng += AcTrack.Rm_GetString("Repeat", "EN") + "; ";
                    strOld_fr += AcTrack.Rm_GetString("Repeat", "FR") + "; ";
                    strOld_es += AcTrack.Rm_GetString("Repeat", "ES") + "; ";
                }
                if (ASPxCheckBoxRepeatX.Checked)
                {
                    strOld_pt += AcTrack.Rm_GetString("RepeatX", "PT") + "; ";
                    strOld_eng += AcTrack.Rm_GetString("RepeatX", "EN") + "; ";
                    strOld_fr += AcTrack.Rm_GetString("RepeatX", "FR") + "; ";
                    strOld_es += AcTrack.Rm_GetString("RepeatX", "ES") + "; ";
                }
                
                // Unlike the update trace, the days are logged as raw codes such as "2;6;", and
                // the date in DateTime's default string form.
                string trace_pts = AcTrack.Rm_GetString("ServiceCreated", "PT") + " " + sName + "; " + ASPxComboBoxType.SelectedItem.Text  + "; " + sDuration + "; " + sDate
                        + "; " + days + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + strOld_pt;
                string trace_engs = AcTrack.Rm_GetString("ServiceCreated", "EN") + " " + sName + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + sDuration + "; " + sDate
                    + "; " + days + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + strOld_eng;
                string trace_frs = AcTrack.Rm_GetString("ServiceCreated", "FR") + " " + sName + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + sDuration + "; " + sDate
                    + "; " + days + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + strOld_fr;
                string trace_ess = AcTrack.Rm_GetString("ServiceCreated", "ES") + " " + sName + "; " + ASPxComboBoxType.SelectedItem.Text + "; " + sDuration + "; " + sDate
                    + "; " + days + "; " + ASPxSpinEditNumberDays.Text + "; " + ASPxTimeEdit1.Text + "; " + ASPxTimeEdit2.Text + "; " + strOld_es;
                // A single audit entry holds all four language versions, separated by spaces.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", trace_pts + " " + trace_engs + " " + trace_frs + " " + trace_ess, AcTrack.Users.IdUser, "Portal");
             ShowAlertBox(Resx.ServiceAddedSuccessfully, "Success");
            }
        }
        else
        {
            // The failure message depends on whether the page was editing or creating.
            if (idService != "-1")
                ShowAlertBox(Resx.ErrorUpdatingService, "Error");
            else
                ShowAlertBox(Resx.ErrorAddingService, "Error");
        }
    }

    /// <summary>
    /// Returns to the service list page without saving anything.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/Service.aspx");
    }

    /// <summary>
    /// Keeps the two repeat-time editors usable only while RepeatX is checked; Page_Load and
    /// BindDetails apply the same rule when the page loads.
    /// </summary>
    protected void ASPxCheckBoxRepeatX_CheckedChanged(object sender, EventArgs e)
    {
        ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
        ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
    }
    /// <summary>
    /// Switching repeat on enables the weekday dropdown with all days selected and disables the
    /// single date. Switching it off selects all seven days again and writes them into the text, so
    /// a save stores "1;2;3;4;5;6;7;", then re-enables the date.
    /// </summary>
    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxRepeat.Checked)
        {
            ASPxDropDownEdit1.Enabled = true;
            buildListBox3();
            ASPxDateEditDate.Enabled = false;
        }
        else
        {
            buildListBox2();
            ASPxDropDownEdit1.Enabled = false;
            ASPxDateEditDate.Enabled = true;
        }
    }
}
