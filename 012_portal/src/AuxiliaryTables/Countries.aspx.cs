using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using DevExpress.Web;

public partial class AuxiliaryTables_Countries : BasePage
{
	public string delete;
	public string yes;
	public string no;

	private DataTable sessionDataTableCostCenter4
	{
		get { return (DataTable)Session["sessionDataTableCostCenter4"]; }
		set { Session.Add("sessionDataTableCostCenter4", value); }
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

			//autos de inicializacao da pagina
			loadLanguageResources();

			if (!IsCallback && !IsPostBack)
			{
				string valuePT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), (AcTrack.Rm_GetString("Search", "PT") + " " + AcTrack.Rm_GetString("Countries", "PT")));
				string valueEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), (AcTrack.Rm_GetString("Search", "EN") + " " + AcTrack.Rm_GetString("Countries", "EN")));
				string valueFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), (AcTrack.Rm_GetString("Search", "FR") + " " + AcTrack.Rm_GetString("Countries", "FR")));
				string valueES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), (AcTrack.Rm_GetString("Search", "ES") + " " + AcTrack.Rm_GetString("Countries", "ES")));

				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");
				SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

				LoadInitData();
			}

			if (IsCallback || IsPostBack)
			{
				if (sessionDataTableCostCenter4 != null)
				{
					ASPxGridView1.DataSource = sessionDataTableCostCenter4;
					ASPxGridView1.DataBind();
				}
			}
		}
		catch
		{
			Page.Response.Redirect("../SessionEnd.aspx");
		}
	}


	private void LoadInitData()
	{
		DataTable dt = AcTrack.Param.AllAuxTab.GetAllCountries();
		DataRow[] drr = dt.Select("idCountry = '45eebe60-f844-40e1-92d5-c1cc1527b450'");
		if (drr.Length > 0) dt.Rows.Remove(drr[0]);

		if (dt != null && dt.Rows.Count > 0)
		{
			sessionDataTableCostCenter4 = dt;

			ASPxGridView1.DataSource = sessionDataTableCostCenter4;
			ASPxGridView1.DataBind();
		}
	}

	protected void ButtonNew_Click(object sender, EventArgs e)
	{
		this.Page.Response.Redirect("~/AuxiliaryTables/CountriesDetails.aspx");
	}

	protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
	{
		string idCountry = e.CommandArgument.ToString();

		Response.Redirect("~/AuxiliaryTables/CountriesDetails.aspx?idCountry=" + idCountry);
	}

	protected void ImageDeleteCountries_Command(object sender, CommandEventArgs e)
	{
		string all = Request.Form["confirm_value"];
		string[] choice = all.Split(',');

		string[] arg = e.CommandArgument.ToString().Split(';');
		try
		{
			if (choice[choice.Length - 1] == AccessLogic.Resources.Localization.Resx.Confirm)
			{
				// audit
				string valuePT = string.Format(AcTrack.Rm_GetString("Country", "PT") + " {0}", arg[1]);
				string valueEN = string.Format(AcTrack.Rm_GetString("Country", "EN") + " {0}", arg[1]);
				string valueFR = string.Format(AcTrack.Rm_GetString("Country", "FR") + " {0}", arg[1]);
				string valueES = string.Format(AcTrack.Rm_GetString("Country", "ES") + " {0}", arg[1]);

				AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", valuePT + " " + valueEN + " " + valueFR + " " + valueES, AcTrack.Users.IdUser, "Portal");

				if (AcTrack.Param.AllAuxTab.DelCountry(arg[0]) == 0)
				{
					ShowAlertBox(AccessLogic.Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");

					DataTable dt = AcTrack.Param.AllAuxTab.GetAllCountries();
					DataRow[] drr = dt.Select("idCountry = '45eebe60-f844-40e1-92d5-c1cc1527b450'");
					if (drr.Length > 0) dt.Rows.Remove(drr[0]);
					if (dt != null)
					{
						sessionDataTableCostCenter4 = dt;

						ASPxGridView1.DataSource = sessionDataTableCostCenter4;
						ASPxGridView1.DataBind();
					}
				}
				else
				{
					ShowAlertBox(AccessLogic.Resources.Localization.Resx.Country + " " + arg[1] + " " + AccessLogic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
				}
			}
		}
		catch (Exception ex)
		{
			AccessUtils.AccessUtils.Log.Error("Error delete cost center: " + arg[0], ex);
		}
	}

	protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
	{
		//cria xls
		try
		{
			if (sessionDataTableCostCenter4 != null && sessionDataTableCostCenter4.Rows.Count > 0)
			{
				string strMapPath = Server.MapPath("~");
				if (!strMapPath.EndsWith("\\")) strMapPath += "\\";

				string strDirectory = strMapPath + "Downloads\\Excel";
				string strFileName = strDirectory + "\\" + AccessLogic.Resources.Localization.Resx.Countries + "_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
				AccessUtils.AccessUtils.Log.Debug("FileName: " + strFileName);

				ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();
				DataTable dtAux = new DataTable();
				dtAux.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string)); //nome;

				for (int i = 0; i < sessionDataTableCostCenter4.Rows.Count; i++)
				{
					dtAux.Rows.Add(new object[] { sessionDataTableCostCenter4.Rows[i]["name"].ToString() });
				}

				wb.Worksheets.Add(dtAux, AccessLogic.Resources.Localization.Resx.Countries);
				wb.SaveAs(strFileName);

				FileInfo source = new FileInfo(strFileName);
				if (source.Exists)
				{
					string strExcelData = DataLayer.PortalUrl + "Downloads/Excel/" + source.Name;
					ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + strExcelData + "','_blank');", true);
				}
			}
		}
		catch (Exception ex)
		{
			AccessUtils.AccessUtils.Log.Error("", ex);
		}
	}
}
