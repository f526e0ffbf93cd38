/*
 * Provides the create and edit form for a single city, keyed by the idCity query parameter. When
 * that parameter is absent the form creates a record, and when present it edits one. On the first
 * GET, LoadDetailsOfCities caches the record under the session key
 * "Users.SessionTableDetailsCities" and fills txtName. ButtonAdd_Click reads the id again from the
 * query string and calls AddCity or ChangeCityById, each of which must return 0 to count as
 * success. In edit mode it builds the audit text from the cached original name and the typed one.
 */
using System;
using System.Data;
using System.Web.UI;
using AccessLogic;
using AccessLogic.Resources;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Data.Filtering;

public partial class AuxiliaryTables_CitiesDetails : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.Session.IsNewSession || this.AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
            return;
        }

        // Unlike the other pages, the language resources are set only on the first GET. The record
        // is also loaded only then, so postbacks keep the text the user typed.
        if (!Page.IsPostBack)
        {
            loadLanguageResources();
            if (Request.QueryString["idCity"] != null)
                LoadDetailsOfCities(Request.QueryString["idCity"]);
        }
    }


    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = AccessLogic.Resources.Localization.Resx.Cities;
        ASPxLabel1.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";
        ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Return;
    }

    protected void LoadDetailsOfCities(string idCity)
    {
        DataTable dt = AcTrack.Param.AllAuxTab.GetCityById(idCity);

        if (dt != null && dt.Rows.Count > 0)
        {
            // Caches the original record so the save handler can compare the old name with the new
            // one after postbacks.
            Session.Add("Users.SessionTableDetailsCities", dt);

            txtName.Text = dt.Rows[0]["name"].ToString();

            string msg = string.Format(AcTrack.Rm_GetString("City", "PT") + " {0}", dt.Rows[0]["name"].ToString());
            string msg2 = string.Format(AcTrack.Rm_GetString("City", "EN") + " {0}", dt.Rows[0]["name"].ToString());
            string msg3 = string.Format(AcTrack.Rm_GetString("City", "FR") + " {0}", dt.Rows[0]["name"].ToString());
            string msg4 = string.Format(AcTrack.Rm_GetString("City", "ES") + " {0}", dt.Rows[0]["name"].ToString());
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", msg + " " + msg2 + " " + msg3 + " " + msg4, AcTrack.Users.IdUser, "Portal");
            
        }

        
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected.
        if (txtName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfName, "Error", "");
            return;
        }

        // A null id selects create mode. Only the matching one of the two return values below is
        // assigned, and both start at -1.
        string idCity = Request.QueryString["idCity"];

        int retValue = -1;
        int retValue2 = -1;
        if (idCity == null)
            retValue = AcTrack.Param.AllAuxTab.AddCity(txtName.Text);
        else
            retValue2 = AcTrack.Param.AllAuxTab.ChangeCityById(idCity, txtName.Text);

        // Success requires a return of exactly 0 from AddCity. On success the text box is not
        // cleared and no redirect target is passed.
        if (retValue == 0 && idCity == null)
        {
            string msg = string.Format(AcTrack.Rm_GetString("NewCity", "PT") + " {0}", txtName.Text);
            string msg2 = string.Format(AcTrack.Rm_GetString("NewCity", "EN") + " {0}", txtName.Text);
            string msg3 = string.Format(AcTrack.Rm_GetString("NewCity", "FR") + " {0}", txtName.Text);
            string msg4 = string.Format(AcTrack.Rm_GetString("NewCity", "ES") + " {0}", txtName.Text);
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", msg + " " + msg2 + " " + msg3 + " " + msg4, AcTrack.Users.IdUser, "Portal");

            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ChangedWithASuccess, "Success", "");

        }
        else if (retValue2 == 0 && idCity != null)
        {

            // Each language block adds a ChangedField fragment only when the cached name differs
            // from the typed one. For example, "X" changed to "Y" yields ChangedField formatted
            // with Resx.Name, "X" and "Y". Here the field label comes from Resx in the current
            // language, not from Rm_GetString in each block's language.
            string alterData = "";

            string lang = "PT";
            if (this.Session["Users.SessionTableDetailsCities"] != null && ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString() != this.txtName.Text)
            {
                alterData += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AccessLogic.Resources.Localization.Resx.Name,
                    ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), this.txtName.Text);

            }
            // This line reads the cached row without the null check above. It needs
            // LoadDetailsOfCities to have stored a non-empty table earlier in the session.
            string msg = string.Format(AcTrack.Rm_GetString("ChangeCity", "PT") + " {0} {1}", ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), alterData);

            string alterData2 = "";

            lang = "EN";
            if (this.Session["Users.SessionTableDetailsCities"] != null && ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString() != this.txtName.Text)
            {
                alterData2 += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AccessLogic.Resources.Localization.Resx.Name,
                    ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), this.txtName.Text);

            }
            string msg2 = string.Format(AcTrack.Rm_GetString("ChangeCity", "EN") + " {0} {1}", ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), alterData2);

            string alterData3 = "";

            lang = "FR";
            if (this.Session["Users.SessionTableDetailsCities"] != null && ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString() != this.txtName.Text)
            {
                alterData3 += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AccessLogic.Resources.Localization.Resx.Name,
                    ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), this.txtName.Text);

            }
            string msg3 = string.Format(AcTrack.Rm_GetString("ChangeCity", "FR") + " {0} {1}", ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), alterData3);

            string alterData4 = "";

            lang = "ES";
            if (this.Session["Users.SessionTableDetailsCities"] != null && ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString() != this.txtName.Text)
            {
                alterData4 += String.Format(AcTrack.Rm_GetString("ChangedField", lang), AccessLogic.Resources.Localization.Resx.Name,
                    ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), this.txtName.Text);

            }
            string msg4 = string.Format(AcTrack.Rm_GetString("ChangeCity", "ES") + " {0} {1}", ((DataTable)this.Session["Users.SessionTableDetailsCities"]).Rows[0]["name"].ToString(), alterData4);

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", msg + " " + msg2 + " " + msg3 + " " + msg4, AcTrack.Users.IdUser, "Portal");
            // On success after an edit, the third argument sends the user back to Cities.aspx.
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ChangedWithASuccess, "Success", "Cities.aspx");

        }
        else
        {
            // Reached when the called method returned something other than 0.
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
        }


    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Auxiliarytables/Cities.aspx");
    }
}
