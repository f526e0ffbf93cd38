/*
 * Edits one city record. On the first GET it audits the page view, caches the city list in session
 * and, when an idCity query value is given, loads that city's name into the box. On submit,
 * ButtonAdd_Click rejects an empty or duplicate name, then inserts a new city or renames the
 * existing one, and writes a four-language audit entry after each success. Page_Load must run
 * first on every request, because it restores idCities from the query string.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using DevExpress.Web;
using ClosedXML.Excel;

public partial class AuxiliaryTables_CitiesDetails : BasePage
{
    /// <summary>
    /// "-1" means a new city; any other value is the id taken from the query string. As an instance
    /// field it starts over on every request, so Page_Load sets it again on each one.
    /// </summary>
    public string idCities = "-1";
    /// <summary>
    /// Filled on the first load; ButtonAdd_Click uses it only to decide whether the duplicate-name
    /// check runs.
    /// </summary>
    private DataTable dtCities
    {
        get { return (DataTable)Session["dtCities"]; }
        set { Session.Add("dtCities", value); }
    }
    /// <summary>
    /// Held in session so that a later save postback can still read the name as it was when the
    /// page opened.
    /// </summary>
    private DataTable dtCitiesDetails
    {
        get { return (DataTable)Session["dtCitiesDetails"]; }
        set { Session.Add("dtCitiesDetails", value); }
    }

	/// <summary>
	/// Audits and fills the box only when a row comes back; with no row, the box is left unchanged
	/// and no audit is written.
	/// </summary>
	private void BindDetails(string idCities)
	{

		dtCitiesDetails = AcTrack.Param.AllAuxTab.GetCitiesById(idCities);

		// audits
		if (dtCitiesDetails != null && dtCitiesDetails.Rows.Count > 0)
		{
			// Each language line is the localized Cities label plus the name; the four lines are
			// joined with single spaces into one audit entry.
			string valuePT = string.Format(AcTrack.Rm_GetString("Cities", "PT") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
			string valueEN = string.Format(AcTrack.Rm_GetString("Cities", "EN") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
			string valueFR = string.Format(AcTrack.Rm_GetString("Cities", "FR") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());
			string valueES = string.Format(AcTrack.Rm_GetString("Cities", "ES") + " {0}", dtCitiesDetails.Rows[0]["name"].ToString());

			AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");

			ASPxTextBox1.Text = dtCitiesDetails.Rows[0]["name"].ToString();
		}
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                // This is also read on postbacks, because the save handler runs after Page_Load
                // and needs idCities.
                if (Request.QueryString["idCity"] != null)
                {
                    idCities = Request.QueryString["idCity"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idCity to add data to form: ", ex);
                idCities = "-1";
            }

            //autos de inicializacao da pagina
            loadLanguageResources();

            // This block runs on the first GET only, so a save postback keeps the text the user
            // typed instead of reloading it.
            if (!IsCallback && !IsPostBack)
            {
				string valuePT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Cities", "PT"));
				string valueEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Cities", "EN"));
				string valueFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Cities", "FR"));
				string valueES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Cities", "ES"));

				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");
			
				dtCities = AcTrack.Param.AllAuxTab.GetAllCities();
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                if (idCities != "-1")
                {
                    BindDetails(idCities);
                }
            }
        }
        catch
        {
            // Any exception during loading sends the user to the session-end page.
            Page.Response.Redirect("../SessionEnd.aspx");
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

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {        
        // The check is true only for an exact empty string, so a name made only of spaces passes.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }

		if (dtCities != null && dtCities.Rows.Count > 0)
		{
			if (idCities == "-1")
			{
				// Quotes are doubled to keep the filter valid, so O'Brien becomes name =
				// 'O''Brien'. A new city may not match any name in AcTrack.Param.AllAuxTab.Cities.
				DataRow[] dr = AcTrack.Param.AllAuxTab.Cities.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
				if (dr != null && dr.Length > 0)
				{
					ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheNameForThisCityAlreadyExists, "Warning", "");
					return;
				}
			}
			else
			{
				// When editing, the row being edited is excluded, so saving id 7 as Paris runs
				// name = 'Paris' AND idCity <> '7' and does not clash with itself.
				DataRow[] dr = AcTrack.Param.AllAuxTab.Cities.Select(string.Format("name = '{0}' AND idCity <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idCities.Replace("'", "''")));
				if (dr != null && dr.Length > 0)
				{
					ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheNameForThisCityAlreadyExists, "Warning", "");
					return;
				}
			}
		}

		if (idCities == "-1")
		{
			// AddCity reports failure as -1; any other value counts as saved, and the box is
			// cleared for the next entry.
			if (AcTrack.Param.AllAuxTab.AddCity(ASPxTextBox1.Text) != -1)
			{
				// audit
				string valuePT = AcTrack.Rm_GetString("NewCity", "PT") + " " + ASPxTextBox1.Text;
				string valueEN = AcTrack.Rm_GetString("NewCity", "EN") + " " + ASPxTextBox1.Text;
				string valueFR = AcTrack.Rm_GetString("NewCity", "FR") + " " + ASPxTextBox1.Text;
				string valueES = AcTrack.Rm_GetString("NewCity", "ES") + " " + ASPxTextBox1.Text;
				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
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
			// For ChangeCity, success is 0.
			if (AcTrack.Param.AllAuxTab.ChangeCity(idCities, ASPxTextBox1.Text) == 0)
			{
				//audits
				string valuePT = "";
				string lg = "PT";

				// This compares against the name from BindDetails. If the name did not change,
				// each language line holds only the ChangeCity label and a space. For Lisboa
				// renamed to Lisbon, it adds ChangedField formatted with the Name label, Lisboa
				// and Lisbon.
				if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valuePT += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valuePT = AcTrack.Rm_GetString("ChangeCity", lg) + " " + valuePT;
				string valueEN = "";
				lg = "EN";
				if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valueEN += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valueEN = AcTrack.Rm_GetString("ChangeCity", lg) + " " + valueEN;
				string valueFR = "";
				lg = "FR";
				if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valueFR += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valueFR = AcTrack.Rm_GetString("ChangeCity", lg) + " " + valueFR;
				string valueES = "";
				lg = "ES";
				if (dtCitiesDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
				{
					valueES += string.Format(AcTrack.Rm_GetString("ChangedField", lg), AcTrack.Rm_GetString("Name", lg), dtCitiesDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				valueES = AcTrack.Rm_GetString("ChangeCity", lg) + " " + valueES;
				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");
				//fim
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.ChangedWithASuccess, "Success", "Cities.aspx");
			}
            
			else
			{
				ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
			}
		}
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/Cities.aspx");
    }
}
