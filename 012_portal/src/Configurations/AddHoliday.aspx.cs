/*
 * Serves a page that adds a new holiday or, when the query string carries idHoliday, edits an
 * existing one. Page_Load checks the session, reads the id, localizes the labels and, on first
 * render only, writes audit and access logs, sets the date picker to today and fills the form from
 * the stored holiday. BindDetails keeps the loaded row in session as dtHoliday. ButtonAdd_Click
 * later reads that row back to list the old and new values in the change audit. A holiday marked
 * fixed is saved with year 0.
 */
using access.track_portal.App_Code;
using AccessLogic.BLL;
using AccessLogic.Resources.Localization;
using AccessUtils;
using DataLayer.Controllers;
using DataLayer.Entities;
using DevExpress.Web;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Configurations_AddHoliday : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabelDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDate;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxFilter;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;

    /// <summary>
    /// Holds "-1" for add mode or the id from the query string for edit mode; the field starts at
    /// "-1" on every request, so Page_Load must set it again before the save handler runs.
    /// </summary>
    public string idHoliday = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A new session or a missing AcTrack means no logged-in context, so the page sends the
            // user to login with this path and stops.
            if (Session.IsNewSession || AcTrack == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                // Read on postbacks too, so a save from an edit URL still takes the ChangeHolidays
                // branch.
                if (Request.QueryString["idHoliday"] != null)
                {
                    idHoliday = Request.QueryString["idHoliday"].ToString();
                }
            }
            catch (Exception ex)
            {
                // On a failed read the page falls back to add mode.
                AccessUtils.AccessUtils.Log.Error("Error getting idHoliday to add data to form: ", ex);
                idHoliday = "-1";
            }

            // Runs on every request, postbacks included, so labels and buttons are set each time
            // the page is built.
            loadLanguageResources();
            // Audit, access log and form filling happen only on the first GET, so a save postback
            // keeps what the user typed.
            if (!this.IsCallback && !this.IsPostBack)
            {


                // The audit text holds the same message in four languages, joined with spaces into
                // one entry.
                string textPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Holidays", "PT"));
                string textEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Holidays", "EN"));
                string textFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Holidays", "FR"));
                string textES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Holidays", "ES"));

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", textPT + " " + textEN + " " + textFR + " " + textES, AcTrack.Users.IdUser, "Portal");


                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, HttpContext.Current.Request.Url.AbsolutePath);

                // LoadData sets today first, and BindDetails then overwrites the date when an
                // existing holiday is being edited.
                LoadData();

                if (idHoliday != "-1") { BindDetails(idHoliday); }
            }
        }
        catch
        {
            // Any exception in the block above, including a failed lookup or date build in
            // BindDetails, ends at the session-end page.
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }

    private void BindDetails(string idHoliday)
    {
        // Stored in session because the save postback needs this row to work out which fields
        // changed.
        dtHoliday = AcTrack.Holidays.GetHolidaysByID(idHoliday);
        if (dtHoliday != null && dtHoliday.Rows.Count > 0)
        {

            string textPT = string.Format(AcTrack.Rm_GetString("Holiday", "PT") + " {0}", dtHoliday.Rows[0]["name"].ToString());
            string textEN = string.Format(AcTrack.Rm_GetString("Holiday", "EN") + " {0}", dtHoliday.Rows[0]["name"].ToString());
            string textFR = string.Format(AcTrack.Rm_GetString("Holiday", "FR") + " {0}", dtHoliday.Rows[0]["name"].ToString());
            string textES = string.Format(AcTrack.Rm_GetString("Holiday", "ES") + " {0}", dtHoliday.Rows[0]["name"].ToString());


            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", textPT + " " + textEN + " " + textFR + " " + textES, AcTrack.Users.IdUser, "Portal");

            // A stored year of 0 marks a recurring holiday and is shown in the current year. For
            // example, day 25, month 12, year 0 becomes 25 December of this year. An invalid day
            // or month throws and reaches the outer catch.
            var date = new DateTime(Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString()) == 0 ? DateTime.Now.Year : Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString())
                , Convert.ToInt32(dtHoliday.Rows[0]["month"].ToString()), Convert.ToInt32(dtHoliday.Rows[0]["day"].ToString()));


            ASPxDate.Date = date;
            ASPxCheckBoxFilter.Checked = Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]);
            ASPxTextBoxName.Text = dtHoliday.Rows[0]["name"].ToString();
            ASPxTextBoxDescription.Text = dtHoliday.Rows[0]["description"].ToString();
        }
    }

    private DataTable sessionDataTableProfiles
    {
        get
        {
            return (DataTable)Session["sessionDataTableProfiles"];
        }
        set
        {
            Session.Add("sessionDataTableProfiles", value);
        }
    }
    /// <summary>
    /// Session-backed with a fixed key, so each session holds one holiday row, the one bound last;
    /// ButtonAdd_Click reads it in edit mode.
    /// </summary>
    private DataTable dtHoliday
    {
        get
        {
            return (DataTable)Session["dtHoliday"];
        }
        set
        {
            Session.Add("dtHoliday", value);
        }
    }


    /// <summary>
    /// Applies the selected language, then fills every visible caption from the resource class.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.Holidays;
        ASPxLabelDate.Text = Resx.Date + ":";
        ASPxLabel4.Text = Resx.Name + ":";
        ASPxCheckBoxFilter.Text = Resx.Fixed;
        ASPxLabel2.Text = Resx.Description + ":";
        ButtonBack.Text = Resx.Return;
        ButtonSave.Text = Resx.Save;
    }


    /// <summary>
    /// Default for add mode, which shows today's date in the picker.
    /// </summary>
    private void LoadData()
    {
        ASPxDate.Date = DateTime.Now;
    }


    /// <summary>
    /// Saves the form. It adds a holiday when idHoliday is "-1" and changes the stored one
    /// otherwise. Each success writes an audit entry and shows an alert; each failure shows only an
    /// error alert.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {

        // When checked, the holiday is fixed, and year 0 is sent instead of the picker's year.
        var filterDay = ASPxCheckBoxFilter.Checked;

        var name = ASPxTextBoxName.Text;
        var Description = ASPxTextBoxDescription.Text;

        if (idHoliday == "-1")
        {
            // For example, a fixed holiday picked as 1 May 2030 is sent as day 1, month 5, year 0.
            // Any result other than -1 counts as success.
            if (AcTrack.Holidays.AddHolidays(ASPxDate.Date.Day, ASPxDate.Date.Month, filterDay == true ? 0 : ASPxDate.Date.Year,
             filterDay, ASPxTextBoxName.Text, ASPxTextBoxDescription.Text) != -1)
            {
                // The two audit texts differ only by the localized "Fixed" marker at the end of
                // each language part.
                if (ASPxCheckBoxFilter.Checked)
                {
                    string textPT = AcTrack.Rm_GetString("NewHoliday", "PT") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + AcTrack.Rm_GetString("Fixed", "PT");
                    string textEN = AcTrack.Rm_GetString("NewHoliday", "EN") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + AcTrack.Rm_GetString("Fixed", "EN");
                    string textFR = AcTrack.Rm_GetString("NewHoliday", "FR") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + AcTrack.Rm_GetString("Fixed", "FR");
                    string textES = AcTrack.Rm_GetString("NewHoliday", "ES") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text + " ; " + AcTrack.Rm_GetString("Fixed", "ES");

                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", textPT + " " + textEN + " " + textFR + " " + textES, AcTrack.Users.IdUser, "Portal");
                }
                else
                {

                    string textPT = AcTrack.Rm_GetString("NewHoliday", "PT") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text;
                    string textEN = AcTrack.Rm_GetString("NewHoliday", "EN") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text;
                    string textFR = AcTrack.Rm_GetString("NewHoliday", "FR") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text;
                    string textES = AcTrack.Rm_GetString("NewHoliday", "ES") + " " + ASPxTextBoxName.Text + " ; " + ASPxDate.Text + " ; " + ASPxTextBoxDescription.Text;


                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", textPT + " " + textEN + " " + textFR + " " + textES, AcTrack.Users.IdUser, "Portal");
                }

                // Name and description are cleared, while date and checkbox stay, so another
                // holiday can be entered at once.
                ShowAlertBox(Resx.HolidaySuccessfullyAdded, "Success");
                ASPxTextBoxName.Text = "";
                ASPxTextBoxDescription.Text = "";
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingHoliday, "Error");
            }
        }
        else
        {
            // Unlike the add call, only a return value of 0 counts as success here.
            if (AcTrack.Holidays.ChangeHolidays(idHoliday
                , ASPxDate.Date.Day, ASPxDate.Date.Month, filterDay == true ? 0 : ASPxDate.Date.Year
             , filterDay, ASPxTextBoxName.Text, ASPxTextBoxDescription.Text) == 0)
            {

                // Rebuilds the old date the same way as BindDetails, mapping year 0 to the current
                // year. A fixed holiday left unchanged therefore compares equal to the picker's
                // current-year date. It reads dtHoliday from session, which BindDetails filled on
                // the first load.
                var OldDate = new DateTime(Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString()) == 0 ? DateTime.Now.Year : Convert.ToInt32(dtHoliday.Rows[0]["year"].ToString())
                    , Convert.ToInt32(dtHoliday.Rows[0]["month"].ToString()), Convert.ToInt32(dtHoliday.Rows[0]["day"].ToString()));

                string textPT = "";
                var ptRm = "PT";
                // ChangedField is formatted with three values: the localized field label, the old
                // value and the new value. Only fields that differ add a piece, so if nothing
                // changed, only the prefix remains.
                if (OldDate != ASPxDate.Date) { textPT += string.Format(AcTrack.Rm_GetString("ChangedField", ptRm), AcTrack.Rm_GetString("Date", ptRm), OldDate, ASPxDate.Date); }
                if (dtHoliday.Rows[0]["name"].ToString() != name) { textPT += string.Format(AcTrack.Rm_GetString("ChangedField", ptRm), AcTrack.Rm_GetString("Name", ptRm), dtHoliday.Rows[0]["name"].ToString(), name); }
                if (dtHoliday.Rows[0]["description"].ToString() != Description) { textPT += string.Format(AcTrack.Rm_GetString("ChangedField", ptRm), AcTrack.Rm_GetString("Description", ptRm), dtHoliday.Rows[0]["description"].ToString(), Description); }
                if ((Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)) { textPT += string.Format(AcTrack.Rm_GetString("ChangedField", ptRm), AcTrack.Rm_GetString("Fixed", ptRm), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString()); }
                // The "ChangeHoliday" prefix goes in front after the field pieces are built. The
                // same steps repeat below for EN, FR and ES.
                textPT = AcTrack.Rm_GetString("ChangeHoliday", ptRm) + " " + textPT;
                string textEN = "";
                var enRm = "EN";
                if (OldDate != ASPxDate.Date) { textEN += string.Format(AcTrack.Rm_GetString("ChangedField", enRm), AcTrack.Rm_GetString("Date", enRm), OldDate, ASPxDate.Date); }
                if (dtHoliday.Rows[0]["name"].ToString() != name) { textEN += string.Format(AcTrack.Rm_GetString("ChangedField", enRm), AcTrack.Rm_GetString("Name", enRm), dtHoliday.Rows[0]["name"].ToString(), name); }
                if (dtHoliday.Rows[0]["description"].ToString() != Description) { textEN += string.Format(AcTrack.Rm_GetString("ChangedField", enRm), AcTrack.Rm_GetString("Description", enRm), dtHoliday.Rows[0]["description"].ToString(), Description); }
                if ((Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)) { textEN += string.Format(AcTrack.Rm_GetString("ChangedField", enRm), AcTrack.Rm_GetString("Fixed", enRm), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString()); }
                textEN = AcTrack.Rm_GetString("ChangeHoliday", enRm) + " " + textEN;
                string textFR = "";
                var frRm = "FR";
                if (OldDate != ASPxDate.Date) { textFR += string.Format(AcTrack.Rm_GetString("ChangedField", frRm), AcTrack.Rm_GetString("Date", frRm), OldDate, ASPxDate.Date); }
                if (dtHoliday.Rows[0]["name"].ToString() != name) { textFR += string.Format(AcTrack.Rm_GetString("ChangedField", frRm), AcTrack.Rm_GetString("Name", frRm), dtHoliday.Rows[0]["name"].ToString(), name); }
                if (dtHoliday.Rows[0]["description"].ToString() != Description) { textFR += string.Format(AcTrack.Rm_GetString("ChangedField", frRm), AcTrack.Rm_GetString("Description", frRm), dtHoliday.Rows[0]["description"].ToString(), Description); }
                if ((Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)) { textFR += string.Format(AcTrack.Rm_GetString("ChangedField", frRm), AcTrack.Rm_GetString("Fixed", frRm), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString()); }
                textFR = AcTrack.Rm_GetString("ChangeHoliday", frRm) + " " + textFR;
                string textES = "";
                var esRm = "ES";
                if (OldDate != ASPxDate.Date) { textES += string.Format(AcTrack.Rm_GetString("ChangedField", esRm), AcTrack.Rm_GetString("Date", esRm), OldDate, ASPxDate.Date); }
                if (dtHoliday.Rows[0]["name"].ToString() != name) { textES += string.Format(AcTrack.Rm_GetString("ChangedField", esRm), AcTrack.Rm_GetString("Name", esRm), dtHoliday.Rows[0]["name"].ToString(), name); }
                if (dtHoliday.Rows[0]["description"].ToString() != Description) { textES += string.Format(AcTrack.Rm_GetString("ChangedField", esRm), AcTrack.Rm_GetString("Description", esRm), dtHoliday.Rows[0]["description"].ToString(), Description); }
                if ((Convert.ToBoolean(dtHoliday.Rows[0]["fixed"]) != ASPxCheckBoxFilter.Checked)) { textES += string.Format(AcTrack.Rm_GetString("ChangedField", esRm), AcTrack.Rm_GetString("Fixed", esRm), dtHoliday.Rows[0]["fixed"].ToString(), ASPxCheckBoxFilter.Checked.ToString()); }
                textES = AcTrack.Rm_GetString("ChangeHoliday", esRm) + " " + textES;

                // One audit entry holds the change lists for all four languages.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", textPT + " " + textEN + " " + textFR + " " + textES, AcTrack.Users.IdUser, "Portal");


                // Returns right after the success alert and passes the holiday list page as a
                // third argument, which the failed edit alert does not do.
                ShowAlertBox(Resx.SuccessfullyModifiedHoliday, "Success", "EditHoliday.aspx");
                return;
            }
            else
            {
                ShowAlertBox(Resx.ErrorModifiedHoliday, "Error");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Goes back to the holiday list without saving.
        this.Page.Response.Redirect("~/Configurations/EditHoliday.aspx");
    }
}
