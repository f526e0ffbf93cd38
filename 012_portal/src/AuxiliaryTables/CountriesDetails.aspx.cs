/*
 * Edits one country record. On the first GET it audits the page view and, when an idCountry query
 * value is given, loads that country's name into the box. On submit, ButtonAdd_Click rejects an
 * empty or duplicate name, then adds or renames the country. After either write succeeds, it
 * reloads the shared AcTrack.Param.AllAuxTab.Countries table so that later duplicate checks see
 * the change, and it writes a four-language audit entry. Page_Load must run before the click
 * handler on each request, because it restores idCountries from the query string.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using DevExpress.Web;

using ClosedXML.Excel;

public partial class AuxiliaryTables_CountriesDetails : BasePage
{
    /// <summary>
    /// "-1" marks a new country; any other value is the query-string id. The field is set again on
    /// every request, postbacks included.
    /// </summary>
    public string idCountries = "-1";
    /// <summary>
    /// Held in session so that the rename audit on a later postback can compare against the name
    /// shown when the page opened.
    /// </summary>
    private DataTable dtCountriesDetails
    {
        get { return (DataTable)Session["dtCountriesDetails"]; }
        set { Session.Add("dtCountriesDetails", value); }
    }

	/// <summary>
	/// Only a returned row triggers the audit and fills the box; with no row, nothing is written
	/// and the box stays as it was.
	/// </summary>
	private void BindDetails(string idCountries)
	{
		dtCountriesDetails = AcTrack.Param.AllAuxTab.GetCountryById(idCountries);

		// audits
		if (dtCountriesDetails != null && dtCountriesDetails.Rows.Count > 0)
		{
			// The localized Countries label is followed by the name. The four language lines are
			// joined with spaces into one audit text.
			string valuePT = string.Format(AcTrack.Rm_GetString("Countries", "PT") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());
			string valueEN = string.Format(AcTrack.Rm_GetString("Countries", "EN") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());
			string valueFR = string.Format(AcTrack.Rm_GetString("Countries", "FR") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());
			string valueES = string.Format(AcTrack.Rm_GetString("Countries", "ES") + " {0}", dtCountriesDetails.Rows[0]["name"].ToString());

			AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");

			ASPxTextBox1.Text = dtCountriesDetails.Rows[0]["name"].ToString();
		}
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Without a live session or tracking object nothing can be looked up or audited, so
            // the user is sent to login with the current path.
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                // This is read on every request, because the save handler depends on idCountries
                // and runs after Page_Load.
                if (Request.QueryString["idCountry"] != null)
                {
					idCountries = Request.QueryString["idCountry"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idCountry to add data to form: ", ex);
                idCountries = "-1";
            }

            //autos de inicializacao da pagina
            loadLanguageResources();

			// This block runs on the first GET only, so a save postback does not overwrite the
			// text being submitted.
			if (!IsCallback && !IsPostBack)
			{
				string valuePT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Countries", "PT"));
				string valueEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Countries", "EN"));
				string valueFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Countries", "FR"));
				string valueES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Countries", "ES"));

				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");

				SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

				if (idCountries != "-1")
				{
					BindDetails(idCountries);
				}
			}
        }
        catch
        {
            // Any exception raised while loading ends at the session-end page.
            Page.Response.Redirect("../SessionEnd.aspx");
        }        
    }


    private void loadLanguageResources()
    {        
        setLanguageFromSelect();

        Label28.Text = AccessLogic.Resources.Localization.Resx.Countries;     
        ASPxLabel1.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";    
        
        ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {        
        // Only an exact empty string is rejected; whitespace passes.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

		// The check is skipped when the shared table is null or empty.
		if (AcTrack.Param.AllAuxTab.Countries != null && AcTrack.Param.AllAuxTab.Countries.Rows.Count > 0)
        {
            if (idCountries == "-1")
            {
                // Quotes are doubled inside the filter, so O'Neil becomes name = 'O''Neil'. A new
                // name must not exist anywhere in the table.
                DataRow[] dr = AcTrack.Param.AllAuxTab.Countries.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
                if (dr != null && dr.Length > 0)
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheNameForThisCountryAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                // The edited row is excluded: renaming id 3 to Spain runs name = 'Spain' AND
                // idCountry <> '3', so saving its own name unchanged does not clash.
                DataRow[] dr = AcTrack.Param.AllAuxTab.Countries.Select(string.Format("name = '{0}' AND idCountry <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idCountries.Replace("'", "''")));
                if (dr != null && dr.Length > 0)
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheNameForThisCountryAlreadyExists, "Warning", "");
                    return;
                }
            }
        }

		if (idCountries == "-1")
		{
			// AddCountry reports failure as -1; any other value counts as saved.
			if (AcTrack.Param.AllAuxTab.AddCountry(ASPxTextBox1.Text) != -1)
			{
				// The table is reloaded right after the insert so that submitting the same name
				// again is caught by the duplicate check.
				AcTrack.Param.AllAuxTab.Countries = AcTrack.Param.AllAuxTab.GetAllCountries();

				// audit
				string valuePT = AcTrack.Rm_GetString("NewCountry", "PT") + " " + ASPxTextBox1.Text;
				string valueEN = AcTrack.Rm_GetString("NewCountry", "EN") + " " + ASPxTextBox1.Text;
				string valueFR = AcTrack.Rm_GetString("NewCountry", "FR") + " " + ASPxTextBox1.Text;
				string valueES = AcTrack.Rm_GetString("NewCountry", "ES") + " " + ASPxTextBox1.Text;
				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
				// The box is cleared so another country can be entered on the same page.
				ASPxTextBox1.Text = "";
			}
			else
			{
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorAddingData, "Error", "");
				return;
			}
		}
		else
		{
			if (AcTrack.Param.AllAuxTab.ChangeCountry(idCountries, ASPxTextBox1.Text) == 0)
			{
				// ChangeCountry reports success as 0. The table is reloaded here for the same
				// reason as after an insert.
				AcTrack.Param.AllAuxTab.Countries = AcTrack.Param.AllAuxTab.GetAllCountries();
				//audits
				string valuePT = "";
				string lg = "PT";

				// This needs the row that BindDetails stored in session. If Italia becomes Italy,
				// each language line gets ChangedField formatted with the Name label, Italia and
				// Italy; if the name did not change, only the ChangeCountry label and a space
				// remain.
				if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valuePT += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valuePT = AcTrack.Rm_GetString("ChangeCountry", lg) + " " + valuePT;
				string valueEN = "";
				lg = "EN";
				if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valueEN += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valueEN = AcTrack.Rm_GetString("ChangeCountry", lg) + " " + valueEN;
				string valueFR = "";
				lg = "FR";
				if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valueFR += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valueFR = AcTrack.Rm_GetString("ChangeCountry", lg) + " " + valueFR;
				string valueES = "";
				lg = "ES";
				if (dtCountriesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valueES += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCountriesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valueES = AcTrack.Rm_GetString("ChangeCountry", lg) + " " + valueES;
				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");
				//fim
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.ChangedWithASuccess, "Success", "Countries.aspx");
			}
    
			else
			{
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
			}
		}
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // This leaves without saving and goes back to the country list.
        this.Page.Response.Redirect("~/AuxiliaryTables/Countries.aspx");
    }
}
