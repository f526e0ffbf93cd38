/*
 * Edits one sport team class record: its name, its active flag and, for each weekday, a
 * multi-select list of enabled sport classes. Page_Load checks the session and the sport module,
 * then reads the record id from the query string, where -1 means a new record. On the first
 * request it fills all seven weekday lists from one table of enabled classes and, for an existing
 * record, selects the classes stored for each day. Saving updates or adds the record, then writes
 * link rows that pair the i-th selected class of every day.
 */
using System;
using System.Collections;
using System.Data;
using AccessLogic;
using AccessLogic.AccessEntities;
using AccessUtils;
using DevExpress.Web;

public class SportTeamClassesDetails : BasePage
{
    /// <summary>
    /// Record id kept as a string, with "-1" meaning no record yet. Page_Load sets it again on
    /// every request, postbacks included, so ButtonSave_Click sees the query-string value.
    /// </summary>
    private string idSportTeamClasses;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabelName;
    protected ASPxLabel ASPxLabelErroNome;
    protected ASPxTextBox ASPxTextBoxName;
    protected ASPxLabel ASPxLabelMonday;
    protected ASPxDropDownEdit ASPxDropDownEditMonday;
    protected ASPxLabel ASPxLabelWednesday;
    protected ASPxDropDownEdit ASPxDropDownEditWednesday;
    protected ASPxLabel ASPxLabelFriday;
    protected ASPxDropDownEdit ASPxDropDownEditFriday;
    protected ASPxLabel ASPxLabelSunday;
    protected ASPxDropDownEdit ASPxDropDownEditSunday;
    protected ASPxCheckBox ASPxCheckBoxAtive;
    protected ASPxLabel ASPxLabelTuesday;
    protected ASPxDropDownEdit ASPxDropDownEditTuesday;
    protected ASPxLabel ASPxLabelThursday;
    protected ASPxDropDownEdit ASPxDropDownEditThursday;
    protected ASPxLabel ASPxLabelSaturday;
    protected ASPxDropDownEdit ASPxDropDownEditSaturday;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;
    protected ASPxTextBox ASPxTextBoxHidden;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before anything else because the rest of Page_Load uses AcTrack; a new session or a
        // missing AcTrack sends the user to login and stops.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // Defaults to -1 so that a missing or unreadable query value puts the page in add mode.
        idSportTeamClasses = "-1";
        try
        {
            if (Request.QueryString["idSportTeamClasses"] != null)
            {
                idSportTeamClasses = Request.QueryString["idSportTeamClasses"].ToString();
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idSportTeamClasses to add data to form: ", ex);
            idSportTeamClasses = "-1";
        }

        // Without the sport module only an alert is shown, and no list or field is filled.
        if (!AcTrack.ModuleSport)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        else
        {
            // Runs on every request, postbacks included, so the labels and buttons always carry
            // localized text.
            loadLanguageResources();

            // Lists are filled and the record is bound only on the first plain request. They are
            // not refilled on postback, so the selections posted back are what SaveSportClasses
            // reads.
            if (!IsCallback && !IsPostBack)
            {
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                LoadInitialData();
                try
                {
                    if (idSportTeamClasses != "-1" && idSportTeamClasses != null)
                    {
                        BindDetails(idSportTeamClasses);
                    }
                }
                catch (Exception)
                {
                    // Any failure while binding the record returns to the list page and keeps the
                    // option parameter if it was given.
                    this.Page.Response.Redirect("SportTeamClassesShow.aspx" + ((Request.QueryString["option"] != null) ? "?option=" + Request.QueryString["option"] : ""));
                }
            }
        }
    }

    private void LoadInitialData()
    {
        // One query serves all seven lists. Each list gets its own Copy so no two lists are bound
        // to the same DataTable instance.
        DtSportClasses = AcTrack.Visitors.GetAllSportClassesEnabled();

        LoadListBox((ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), DtSportClasses.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), DtSportClasses.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), DtSportClasses.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), DtSportClasses.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), DtSportClasses.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), DtSportClasses.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), DtSportClasses.Copy());
    }

    private void LoadListBox(ASPxListBox listBox, DataTable dtSportClasses)
    {
        // Clears the items first so that binding again does not add duplicates. ValueField is the
        // value BindListBox compares against the stored ids and the value GetSchedulesCollection
        // saves.
        listBox.Items.Clear();
        ((ASPxDataWebControl)listBox).DataSource = dtSportClasses;
        ((ASPxListEdit)listBox).ValueField = "idSportClasses";
        ((ASPxListEdit)listBox).TextField = "name";
        listBox.DataBind();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = AccessLogic.Resources.Localization.Resx.TeamClasses;
        ASPxLabelName.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";
        ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Back;
        ASPxCheckBoxAtive.Text = AccessLogic.Resources.Localization.Resx.ActiveM;
    }

    private void BindDetails(string id)
    {
        // Reads the record through the field, which holds the same id as the parameter at its only
        // call. If no row comes back, the form stays blank.
        DataTable dt = AcTrack.Visitors.GetSportTeamClassesByID(idSportTeamClasses);
        if (dt != null && dt.Rows.Count > 0)
        {
            // Each link row holds at most one class id per weekday column, and any column may be
            // null. The hashtables gather the distinct ids for each day; only their keys are used.
            // For example, rows (mon=5, tue=null) and (mon=7, tue=5) give hMon keys 5 and 7 and
            // hTue key 5.
            DataTable dtSportTeamClassesSportClasses = AcTrack.Visitors.GetAllSportTeamClassesSportClasses(idSportTeamClasses);

            Hashtable hMon = new Hashtable();
            Hashtable hTue = new Hashtable();
            Hashtable hWed = new Hashtable();
            Hashtable hThu = new Hashtable();
            Hashtable hFri = new Hashtable();
            Hashtable hSat = new Hashtable();
            Hashtable hSun = new Hashtable();
            foreach (DataRow row in dtSportTeamClassesSportClasses.Rows)
            {
                if (row["mon"] != DBNull.Value && !hMon.ContainsKey(row["mon"].ToString()))
                {
                    hMon.Add(row["mon"].ToString(), idSportTeamClasses);
                }
                if (row["tue"] != DBNull.Value && !hTue.ContainsKey(row["tue"].ToString()))
                {
                    hTue.Add(row["tue"].ToString(), idSportTeamClasses);
                }
                if (row["wed"] != DBNull.Value && !hWed.ContainsKey(row["wed"].ToString()))
                {
                    hWed.Add(row["wed"].ToString(), idSportTeamClasses);
                }
                if (row["thu"] != DBNull.Value && !hThu.ContainsKey(row["thu"].ToString()))
                {
                    hThu.Add(row["thu"].ToString(), idSportTeamClasses);
                }
                if (row["fri"] != DBNull.Value && !hFri.ContainsKey(row["fri"].ToString()))
                {
                    hFri.Add(row["fri"].ToString(), idSportTeamClasses);
                }
                if (row["sat"] != DBNull.Value && !hSat.ContainsKey(row["sat"].ToString()))
                {
                    hSat.Add(row["sat"].ToString(), idSportTeamClasses);
                }
                if (row["sun"] != DBNull.Value && !hSun.ContainsKey(row["sun"].ToString()))
                {
                    hSun.Add(row["sun"].ToString(), idSportTeamClasses);
                }
            }
            ASPxTextBoxName.Text = dt.Rows[0]["name"].ToString();
            // Convert.ToBoolean throws on a DBNull enable value. The catch in Page_Load then
            // redirects to the list page.
            ASPxCheckBoxAtive.Checked = Convert.ToBoolean(dt.Rows[0]["enable"]);

            // Each drop-down's visible text is the ';'-joined names that BindListBox selected.
            ASPxDropDownEditMonday.Text = BindListBox((ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), hMon);
            ASPxDropDownEditTuesday.Text = BindListBox((ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), hTue);
            ASPxDropDownEditWednesday.Text = BindListBox((ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), hWed);
            ASPxDropDownEditThursday.Text = BindListBox((ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), hThu);
            ASPxDropDownEditFriday.Text = BindListBox((ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), hFri);
            ASPxDropDownEditSaturday.Text = BindListBox((ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), hSat);
            ASPxDropDownEditSunday.Text = BindListBox((ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), hSun);
        }
    }

    /// <summary>
    /// Walks every item in the list, selects it when its Value is a key in schedule and deselects
    /// it otherwise. It returns the selected names, each followed by ';', for example "A;B;", or an
    /// empty string when nothing matches.
    /// </summary>
    private string BindListBox(ASPxListBox listBox, Hashtable schedule)
    {
        string text = "";
        for (int i = 0; i < listBox.Items.Count; i++)
        {
            if (schedule.ContainsKey(listBox.Items[i].Value))
            {
                listBox.Items[i].Selected = true;
                text = text + listBox.Items[i].Text + ";";
            }
            else
            {
                listBox.Items[i].Selected = false;
            }
        }
        return text;
    }

    protected override void OnInit(EventArgs e)
    {
        // Load is wired before base.OnInit, so Page_Load runs when the page raises its Load event.
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    // schedules
    private void SaveSportClasses(string id)
    {
        // Gathers the selected class values for each day, in list order.
        SchedulesCollection mCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), DayOfWeek.Monday);
        SchedulesCollection tuCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), DayOfWeek.Tuesday);
        SchedulesCollection wCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), DayOfWeek.Wednesday);
        SchedulesCollection thCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), DayOfWeek.Thursday);
        SchedulesCollection fCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), DayOfWeek.Friday);
        SchedulesCollection saCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), DayOfWeek.Saturday);
        SchedulesCollection sCol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), DayOfWeek.Sunday);

        // maxCount is the largest selection count of any day, and one link row is written per
        // index. For example, Monday with 3 selections, Wednesday with 1 and the other days with
        // none gives maxCount 3.
        int maxCount = mCol.Count;
        if (tuCol.Count > maxCount)
        {
            maxCount = tuCol.Count;
        }
        if (wCol.Count > maxCount)
        {
            maxCount = wCol.Count;
        }
        if (thCol.Count > maxCount)
        {
            maxCount = thCol.Count;
        }
        if (fCol.Count > maxCount)
        {
            maxCount = fCol.Count;
        }
        if (saCol.Count > maxCount)
        {
            maxCount = saCol.Count;
        }
        if (sCol.Count > maxCount)
        {
            maxCount = sCol.Count;
        }

        // In that example, row 0 carries Monday[0] and Wednesday[0], while rows 1 and 2 carry only
        // Monday[1] and Monday[2], with every other day "NULL".
        for (int i = 0; i < maxCount; i++)
        {
            // The literal text "NULL" is what is passed for a day that has no class at this index.
            String idAccessSchedulesMonday = "NULL";
            String idAccessSchedulesTuesday = "NULL";
            String idAccessSchedulesWednesday = "NULL";
            String idAccessSchedulesThursday = "NULL";
            String idAccessSchedulesFriday = "NULL";
            String idAccessSchedulesSaturday = "NULL";
            String idAccessSchedulesSunday = "NULL";

            if (mCol != null && mCol.Count > i)
            {
                idAccessSchedulesMonday = mCol[i].IdAccessSchedules.ToString();
            }
            if (tuCol != null && tuCol.Count > i)
            {
                idAccessSchedulesTuesday = tuCol[i].IdAccessSchedules.ToString();
            }
            if (wCol != null && wCol.Count > i)
            {
                idAccessSchedulesWednesday = wCol[i].IdAccessSchedules.ToString();
            }
            if (thCol != null && thCol.Count > i)
            {
                idAccessSchedulesThursday = thCol[i].IdAccessSchedules.ToString();
            }
            if (fCol != null && fCol.Count > i)
            {
                idAccessSchedulesFriday = fCol[i].IdAccessSchedules.ToString();
            }
            if (saCol != null && saCol.Count > i)
            {
                idAccessSchedulesSaturday = saCol[i].IdAccessSchedules.ToString();
            }
            if (sCol != null && sCol.Count > i)
            {
                idAccessSchedulesSunday = sCol[i].IdAccessSchedules.ToString();
            }

            // The arguments start with Sunday, then run Monday through Saturday, and that order
            // differs from the order in which the collections are built.
            AcTrack.Visitors.AddSportTeamClassesSportClasses(id, idAccessSchedulesSunday,
                idAccessSchedulesMonday, idAccessSchedulesTuesday, idAccessSchedulesWednesday,
                idAccessSchedulesThursday, idAccessSchedulesFriday, idAccessSchedulesSaturday);
        }
    }

    /// <summary>
    /// Wraps each selected item in a Schedules object whose only set property is IdAccessSchedules,
    /// taken from the item's value. When nothing is selected it returns an empty collection, so
    /// that day adds nothing to maxCount.
    /// </summary>
    private SchedulesCollection GetSchedulesCollection(ASPxListBox listBox, DayOfWeek day)
    {
        SchedulesCollection scheduleCol = new SchedulesCollection();
        foreach (ListEditItem i in listBox.SelectedItems)
        {
            AccessLogic.AccessEntities.Schedules s = new AccessLogic.AccessEntities.Schedules(DataLayer);
            s.IdAccessSchedules = i.Value.ToString();
            scheduleCol.Add(s);
        }
        return scheduleCol;
    }

    // click
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // An empty name shows an alert and stops before any write. A name made only of spaces
        // passes this check.
        if (ASPxTextBoxName.Text.ToString() == string.Empty)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheNameIsNotFilled, "Error", "");
            return;
        }

        // In add mode the id returned by AddSportTeamClasses replaces -1, so the link rows are
        // written against the new record.
        if (idSportTeamClasses != "-1")
        {
            AcTrack.Visitors.UpdateSportTeamClasses(idSportTeamClasses, "", ASPxTextBoxName.Text, ASPxCheckBoxAtive.Checked);
        }
        else
        {
            idSportTeamClasses = AcTrack.Visitors.AddSportTeamClasses("", ASPxTextBoxName.Text, ASPxCheckBoxAtive.Checked);
        }

        SaveSportClasses(idSportTeamClasses);

        // After the success alert the user is sent to the list page, without the option parameter.
        ShowAlertBox(AccessLogic.Resources.Localization.Resx.WeeklyScheduleCreatedSuccessfully, "Success", "SportTeamClassesShow.aspx");
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Keeps the option query parameter, if present, when returning to the list page.
        this.Page.Response.Redirect("SportTeamClassesShow.aspx" + ((Request.QueryString["option"] != null) ? "?option=" + Request.QueryString["option"] : ""));
    }
}
