/*
 * Serves a form page that both creates and edits one news item, choosing the mode from the idNews
 * query value, where a missing value or "-1" means add. The first non-postback load writes an
 * audit entry, fills the type combo from the news type list and, when editing, copies the stored
 * item into the controls. Both tables are kept in Session so later postbacks can reuse them
 * without reloading. On save, ButtonAdd_Click checks name and type, then calls AddNews or
 * ChangeNews. The edit path builds a per-field change description in four languages from the
 * session copy of the stored row, and audits it only after the change succeeds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using AccessLogic;

public class News_AddEditNews : BasePage
{
    /// <summary>
    /// Controls declared by the page markup; the code below only sets their text, values and data
    /// sources.
    /// </summary>
    protected Panel MainPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel1;
    protected ASPxTextBox ASPxTextBoxName;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEditStart;
    protected ASPxLabel ASPxLabelType;
    protected ASPxComboBox ASPxComboBoxType;
    protected ASPxLabel ASPxLabel4;
    protected ASPxDateEdit ASPxDateEditStop;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;
    protected ASPxLabel ASPxLabelNewsBody;
    protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor DemoHtmlEditor;
    /// <summary>
    /// Holds the id of the item being edited, or "-1" for a new one. It is not kept in view state;
    /// Page_Load sets it again from the query string on every request, including postbacks, before
    /// the click handler reads it.
    /// </summary>
    public string idNews = "-1";

    /// <summary>
    /// Stored row of the item being edited, kept in Session by BindDetails so the save postback can
    /// compare old and new values. The same key serves every page in the session, so the last item
    /// loaded is the one compared against.
    /// </summary>
    private DataTable dtNews
    {
        get { return (DataTable)Session["dtNews"]; }
        set { Session.Add("dtNews", value); }
    }
    /// <summary>
    /// Type list loaded on first view. The edit path reads it again on postback to turn the old
    /// type id back into a display name.
    /// </summary>
    private DataTable dtNewsType
    {
        get { return (DataTable)Session["dtNewsType"]; }
        set { Session.Add("dtNewsType", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            #region User Authorization

            // A new session or a missing AcTrack means the user context is gone, so the user is
            // sent to login with the current local path and the rest of the load is skipped.
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            #endregion

            try
            {
                // Read on every request, so the save postback still knows whether it is adding or
                // editing. A failure here falls back to add mode rather than aborting the page.
                if (Request.QueryString["idNews"] != null)
                {
                    idNews = Request.QueryString["idNews"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idNews to add data to form: ", ex);
                idNews = "-1";
            }

            // Runs on postbacks as well as the first load, so the label and button texts follow
            // the currently selected language.
            loadLanguageResources();

            // Data binding happens only on the first GET. On postbacks the controls keep their own
            // posted values, and the session tables stay as loaded here.
            if (!IsCallback && !IsPostBack)
            {
                #region Logs
                string strPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("News", "PT"));
                string strEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("News", "EN"));
                string strFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("News", "FR"));
                string strES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("News", "ES"));
                // The audit text joins the four language versions in the order PT, EN, FR, ES,
                // separated by spaces; every audit call in this page uses the same pattern.
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");

                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                #endregion

                // ValueField makes the combo's Value the idNewsType column, which is what
                // BindDetails sets and what AddNews and ChangeNews receive as text.
                dtNewsType = AcTrack.Param.AllAuxTab.GetNewsType();
                ASPxComboBoxType.DataSource = dtNewsType;
                ASPxComboBoxType.ValueField = "idNewsType";
                ASPxComboBoxType.TextField = "name";
                ASPxComboBoxType.DataBind();

                // Both dates default to now for a new item; BindDetails overwrites them when
                // editing.
                ASPxDateEditStart.Date = DateTime.Now;
                ASPxDateEditStop.Date = DateTime.Now;

                if (idNews != "-1")
                {
                    BindDetails(idNews);
                }
            }
        }
        catch
        {
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }

    /// <summary>
    /// If the lookup returns no rows, the controls keep their defaults and dtNews still holds the
    /// empty result. The edit save path then indexes Rows[0] of that result.
    /// </summary>
    private void BindDetails(string idNews)
    {
        dtNews = AcTrack.Param.AllAuxTab.GetNewsDetails(idNews);
        if (dtNews != null && dtNews.Rows.Count > 0)
        {
            #region Logs
            string strPT = string.Format(AcTrack.Rm_GetString("News", "PT"), dtNews.Rows[0]["name"].ToString());
            string strEN = string.Format(AcTrack.Rm_GetString("News", "EN"), dtNews.Rows[0]["name"].ToString());
            string strFR = string.Format(AcTrack.Rm_GetString("News", "FR"), dtNews.Rows[0]["name"].ToString());
            string strES = string.Format(AcTrack.Rm_GetString("News", "ES"), dtNews.Rows[0]["name"].ToString());
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");
            #endregion

            ASPxTextBoxName.Text = dtNews.Rows[0]["name"].ToString();
            DemoHtmlEditor.Html = dtNews.Rows[0]["description"].ToString();
            // Convert.ToDateTime needs the start and stop columns to hold dates; a DBNull value
            // throws and is caught by Page_Load's handler.
            ASPxDateEditStart.Date = Convert.ToDateTime(dtNews.Rows[0]["start"]);
            ASPxDateEditStop.Date = Convert.ToDateTime(dtNews.Rows[0]["stop"]);
            // Set as text so that it matches the combo's idNewsType values.
            ASPxComboBoxType.Value = dtNews.Rows[0]["idNewsType"].ToString();
        }
    }

    private void loadLanguageResources()
    {
        // Sets the language first, so the Resx strings read below come from the chosen culture.
        setLanguageFromSelect();
        Label28.Text = Resx.News;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabelType.Text = Resx.Type + ":";
        ASPxLabel4.Text = Resx.EndDate + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Back;
        ASPxLabelNewsBody.Text = Resx.NewsBody + ":";
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        #region verificar campos obrigatórios

        // Only an exactly empty name is rejected; a name made only of spaces passes this check.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        if (ASPxComboBoxType.Value == null)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }

        #endregion

        // In add mode the stop date is widened to the last second of its day. A stop picked as day
        // D is sent as D at 23:59:59, so the item stays active through that whole day, while the
        // start is cut to midnight.
        if (idNews == "-1")
        {
            #region adicionar novas noticias
            // AddNews returns a string, and "-1" signals failure. Any other value counts as
            // success.
            if (AcTrack.Param.AllAuxTab.AddNews(
                ASPxTextBoxName.Text,
                DemoHtmlEditor.Html,
                ASPxComboBoxType.Value.ToString(),
                ASPxDateEditStart.Date.Date,
                ASPxDateEditStop.Date.Date.AddDays(1).AddSeconds(-1))
                != "-1")
            {
                #region Logs
                
                // The audit text lists name, HTML body, both dates as displayed and the type's
                // display text, separated by " ; ".
                string strPT = AcTrack.Rm_GetString("NewsCreated", "PT")
                    + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; "
                    + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text;

                string strEN = AcTrack.Rm_GetString("NewsCreated", "EN")
                    + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; "
                    + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text;
     
                string strFR = AcTrack.Rm_GetString("NewsCreated", "FR")
                    + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; "
                    + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text;

                string strES = AcTrack.Rm_GetString("NewsCreated", "ES")
                    + " " + ASPxTextBoxName.Text + " ; " + DemoHtmlEditor.Html + " ; " + ASPxDateEditStart.Text + " ; "
                    + ASPxDateEditStop.Text + " ; " + ASPxComboBoxType.SelectedItem.Text;

                 AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");
                #endregion

                ShowAlertBox(Resx.NewsAddedSuccessfully, "Success", "");

                // After a successful add, only name and body are cleared; dates and type stay, so
                // a similar item can be entered next without leaving the page.
                ASPxTextBoxName.Text = "";
                DemoHtmlEditor.Html = "";
                return;
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingNews, "Error", "");
            }
            #endregion
        }
        else
        {
            #region alterar noticias

            #region obter campos que foram alterados

            #region PT
            // The four regions below build the same change list for PT, EN, FR and ES. Each one
            // appends one localized ChangedField line per differing field, filled with the field
            // label, the old value and the new value.
            string ff = "";
            string str = "PT";

            if (dtNews.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ff += string.Format(AcTrack.Rm_GetString("ChangedField", str),
                   AcTrack.Rm_GetString("Name", str),
                   dtNews.Rows[0]["name"].ToString(),
                   ASPxTextBoxName.Text);
            }

            if (dtNews.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ff += string.Format(AcTrack.Rm_GetString("ChangedField", str),
                   AcTrack.Rm_GetString("Description", str),
                   dtNews.Rows[0]["description"].ToString(),
                   DemoHtmlEditor.Html);
            }

            // Dates are compared as text, the stored value's ToString against the editor's
            // displayed Text. A difference in format alone is therefore reported as a change.
            if (dtNews.Rows[0]["start"].ToString() != ASPxDateEditStart.Text)
            {
                ff += string.Format(AcTrack.Rm_GetString("ChangedField", str),
                   AcTrack.Rm_GetString("StartDate", str),
                   dtNews.Rows[0]["start"].ToString(),
                  ASPxDateEditStart.Text);
            }

            if (dtNews.Rows[0]["stop"].ToString() != ASPxDateEditStop.Text)
            {
                ff += string.Format(AcTrack.Rm_GetString("ChangedField", str),
                    AcTrack.Rm_GetString("EndDate", str),
                    dtNews.Rows[0]["stop"].ToString(),
                    ASPxDateEditStop.Text);
            }

            // The old type name comes from the type table loaded on first view. dr[0] assumes the
            // stored type id is still in that list.
            if (dtNews.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] dr = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNews.Rows[0]["idNewsType"]));
                ff += string.Format(AcTrack.Rm_GetString("ChangedField", str),
                    AcTrack.Rm_GetString("Type", str),
                    dr[0]["name"].ToString(),
                    ASPxComboBoxType.SelectedItem.Text);
            }
            #endregion

            #region EN
           // Same checks as the PT region with EN resources; a change to these conditions must be
           // made in all four regions.
           string ff2 = "";
            string str2 = "EN";

            if (dtNews.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ff2 += string.Format(AcTrack.Rm_GetString("ChangedField", str2),
                   AcTrack.Rm_GetString("Name", str2),
                   dtNews.Rows[0]["name"].ToString(),
                   ASPxTextBoxName.Text);
            }

            if (dtNews.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ff2 += string.Format(AcTrack.Rm_GetString("ChangedField", str2),
                   AcTrack.Rm_GetString("Description", str2),
                   dtNews.Rows[0]["description"].ToString(),
                   DemoHtmlEditor.Html);
            }

            if (dtNews.Rows[0]["start"].ToString() != ASPxDateEditStart.Text)
            {
                ff2 += string.Format(AcTrack.Rm_GetString("ChangedField", str2),
                   AcTrack.Rm_GetString("StartDate", str2),
                   dtNews.Rows[0]["start"].ToString(),
                  ASPxDateEditStart.Text);
            }

            if (dtNews.Rows[0]["stop"].ToString() != ASPxDateEditStop.Text)
            {
                ff2 += string.Format(AcTrack.Rm_GetString("ChangedField", str2),
                    AcTrack.Rm_GetString("EndDate", str2),
                    dtNews.Rows[0]["stop"].ToString(),
                    ASPxDateEditStop.Text);
            }

            if (dtNews.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] dr = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNews.Rows[0]["idNewsType"]));
                ff2 += string.Format(AcTrack.Rm_GetString("ChangedField", str2),
                    AcTrack.Rm_GetString("Type", str2),
                    dr[0]["name"].ToString(),
                    ASPxComboBoxType.SelectedItem.Text);
            }
            #endregion

            #region FR
            // Same checks again for FR.
            string ff3 = "";
            string str3 = "FR";

            if (dtNews.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ff3 += string.Format(AcTrack.Rm_GetString("ChangedField", str3),
                   AcTrack.Rm_GetString("Name", str3),
                   dtNews.Rows[0]["name"].ToString(),
                   ASPxTextBoxName.Text);
            }

            if (dtNews.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ff3 += string.Format(AcTrack.Rm_GetString("ChangedField", str3),
                   AcTrack.Rm_GetString("Description", str3),
                   dtNews.Rows[0]["description"].ToString(),
                   DemoHtmlEditor.Html);
            }

            if (dtNews.Rows[0]["start"].ToString() != ASPxDateEditStart.Text)
            {
                ff3 += string.Format(AcTrack.Rm_GetString("ChangedField", str3),
                   AcTrack.Rm_GetString("StartDate", str3),
                   dtNews.Rows[0]["start"].ToString(),
                  ASPxDateEditStart.Text);
            }

            if (dtNews.Rows[0]["stop"].ToString() != ASPxDateEditStop.Text)
            {
                ff3 += string.Format(AcTrack.Rm_GetString("ChangedField", str3),
                    AcTrack.Rm_GetString("EndDate", str3),
                    dtNews.Rows[0]["stop"].ToString(),
                    ASPxDateEditStop.Text);
            }

            if (dtNews.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] dr = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNews.Rows[0]["idNewsType"]));
                ff3 += string.Format(AcTrack.Rm_GetString("ChangedField", str3),
                    AcTrack.Rm_GetString("Type", str3),
                    dr[0]["name"].ToString(),
                    ASPxComboBoxType.SelectedItem.Text);
            }
            #endregion

            #region ES
            // Same checks again for ES.
            string ff4 = "";
            string str4 = "ES";

            if (dtNews.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                ff4 += string.Format(AcTrack.Rm_GetString("ChangedField", str4),
                   AcTrack.Rm_GetString("Name", str4),
                   dtNews.Rows[0]["name"].ToString(),
                   ASPxTextBoxName.Text);
            }

            if (dtNews.Rows[0]["description"].ToString() != DemoHtmlEditor.Html)
            {
                ff4 += string.Format(AcTrack.Rm_GetString("ChangedField", str4),
                   AcTrack.Rm_GetString("Description", str4),
                   dtNews.Rows[0]["description"].ToString(),
                   DemoHtmlEditor.Html);
            }

            if (dtNews.Rows[0]["start"].ToString() != ASPxDateEditStart.Text)
            {
                ff4 += string.Format(AcTrack.Rm_GetString("ChangedField", str4),
                   AcTrack.Rm_GetString("StartDate", str4),
                   dtNews.Rows[0]["start"].ToString(),
                  ASPxDateEditStart.Text);
            }

            if (dtNews.Rows[0]["stop"].ToString() != ASPxDateEditStop.Text)
            {
                ff4 += string.Format(AcTrack.Rm_GetString("ChangedField", str4),
                    AcTrack.Rm_GetString("EndDate", str4),
                    dtNews.Rows[0]["stop"].ToString(),
                    ASPxDateEditStop.Text);
            }

            if (dtNews.Rows[0]["idNewsType"].ToString() != ASPxComboBoxType.Value.ToString())
            {
                DataRow[] dr = dtNewsType.Select(string.Format("idNewsType = '{0}'", dtNews.Rows[0]["idNewsType"]));
                ff4 += string.Format(AcTrack.Rm_GetString("ChangedField", str4),
                    AcTrack.Rm_GetString("Type", str4),
                    dr[0]["name"].ToString(),
                    ASPxComboBoxType.SelectedItem.Text);
            }
            #endregion

            #endregion

            #region Logs
            // If nothing differs, each string is just the NewsChanged text plus a trailing space.
            string strPT = AcTrack.Rm_GetString("NewsChanged", str) + " " + ff;
            string strEN = AcTrack.Rm_GetString("NewsChanged", str2) + " " + ff2;
            string strFR = AcTrack.Rm_GetString("NewsChanged", str3) + " " + ff3;
            string strES = AcTrack.Rm_GetString("NewsChanged", str4) + " " + ff4;
            #endregion

            // ChangeNews returns 0 on success. The stop date is widened to 23:59:59 of its day, as
            // in the add path, and the audit is written only after this call succeeds.
            if (AcTrack.Param.AllAuxTab.ChangeNews(idNews,
                ASPxTextBoxName.Text,
                DemoHtmlEditor.Html,
                ASPxComboBoxType.Value.ToString(),
                ASPxDateEditStart.Date.Date,
                ASPxDateEditStop.Date.Date.AddDays(1).AddSeconds(-1)) == 0)
            {
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");
                // Passes the list page as the third argument, where the add path passes an empty
                // string.
                ShowAlertBox(Resx.NewsChangedSuccessfully, "Success", "ListNews.aspx");
                return;
            }
            else
            {
                ShowAlertBox(Resx.ErrorWhileChangingNews, "Error", "");
            }
            #endregion
        }
    }

    /// <summary>
    /// Uses an application-root path, while the load error path uses a path relative to this page's
    /// folder.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Redirect to News List page
        this.Page.Response.Redirect("~/News/ListNews.aspx");
    }
}
