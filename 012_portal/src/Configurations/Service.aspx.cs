using System;
using System.Data;
using DevExpress.Web;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using AccessLogic;
using AccessLogic.Resources.Localization;
using ClosedXML.Excel;

public partial class Configurations_Service : BasePage
{
    public string delete;
    public string yes;
    public string no;
    #region Page_Load

    #region DataTable
    private DataTable dtService
    {
        get { return (DataTable)Session["dtService"]; }
        set { Session.Add("dtService", value); }
    }
    #endregion

    /*"Este evento é submetido quando a página é carregada */
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
            else
            {
            /*Carrega os textos das labels e outros do idioma escolhido*/
                loadLanguageResources();

                /*Evita que o load da página seja recarregado sempre (estabilizar a página)*/
                if (!IsCallback && !IsPostBack)
                {
                    String auditEN = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Consult", "PT") + " " + AcTrack.Rm_GetString("Services", "PT").ToLower());
                    String auditPT = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Consult", "EN") + " " + AcTrack.Rm_GetString("Services", "EN").ToLower());
                    String auditFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Consult", "FR") + " " + AcTrack.Rm_GetString("Services", "FR").ToLower());
                    String auditES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Consult", "ES") + " " + AcTrack.Rm_GetString("Services", "ES").ToLower());
                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", auditEN + " " + auditPT + " " + auditFR + " " + auditES, AcTrack.Users.IdUser, "Portal");
                    SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                    LoadInitData();
                }

                /*Evita dar Bind duas vezes quando é carregado o botoes do Grid*/
                if (IsCallback || IsPostBack)
                {

                    if (dtService != null)
                    {
                        ASPxGridView1.DataSource = dtService;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        }
        catch
        {
            Page.Response.Redirect("../SessionEnd.aspx");
        }
    }
    #endregion

    #region Methods
    /*Função que inicializa as variaveis*/
    private void LoadInitData()
    {
        dtService = AcTrack.Param.AllAuxTab.GetAllService();
        dtService.Columns.Add("activeText", typeof(string));
        dtService.Columns.Add("repeatText", typeof(string));
        dtService.Columns.Add("repeatTimeText", typeof(string));

        for (int i = 0; i < dtService.Rows.Count; i++)
        {
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("1", Resx.Sunday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("2", Resx.Monday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("3", Resx.Tuesday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("4", Resx.Wednesday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("5", Resx.Thursday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("6", Resx.Friday);
            dtService.Rows[i]["daysToRepeat"] = dtService.Rows[i]["daysToRepeat"].ToString().Replace("7", Resx.Saturday);


            if (dtService.Rows[i]["active"].ToString() == "1")
                dtService.Rows[i]["activeText"] = "Sim";
            else
                dtService.Rows[i]["activeText"] = "Não";

            if (dtService.Rows[i]["repeat"].ToString() == "1")
                dtService.Rows[i]["repeatText"] = "Sim";
            else
            {
                dtService.Rows[i]["repeatText"] = "Não";
                dtService.Rows[i]["daysToRepeat"] = "";
            }

            if (Convert.ToBoolean(dtService.Rows[i]["repeatTime"]))
                dtService.Rows[i]["repeatTimeText"] = "Sim";
            else
                dtService.Rows[i]["repeatTimeText"] = "Não";
        }
        ASPxGridView1.DataSource = dtService;
        ASPxGridView1.DataBind();
    }
    #endregion

    protected void ButtonNew_Click(object sender, System.EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/AddService.aspx");
    }

    protected void ImageEditBreakType_Command(object sender, CommandEventArgs e)
    {
        string idService = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddService.aspx?idService=" + idService);
    }

    protected void ImageDeleteDepartment_Command(object sender, CommandEventArgs e)
    {
        string[] confirm_value = Request.Form["confirm_value"].Split(',');
        string[] args = e.CommandArgument.ToString().Split(';');
        try
        {
            string audit = string.Format(AcTrack.Rm_GetString("Service", "PT") + " {0}", args[1]);
            string auditEN = string.Format(AcTrack.Rm_GetString("Service", "EN") + " {0}", args[1]);
            string auditFR = string.Format(AcTrack.Rm_GetString("Service", "FR") + " {0}", args[1]);
            string auditES = string.Format(AcTrack.Rm_GetString("Service", "ES") + " {0}", args[1]);
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", audit + " " + auditEN + " " + auditFR + " " + auditES, AcTrack.Users.IdUser, "Portal");

            if (AcTrack.Param.AllAuxTab.DeleteService(args[0]) >= 0)
            {
                ShowAlertBox(Resx.SuccessfullyDeleteService, "Success", "");
                LoadInitData();
            }
            else
                ShowAlertBox(Resx.ErrorDeleteService, "Error", "");
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete service: " + args[1] + "", ex);
        }
    }

    #region TransformInExcelFile

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtService != null && dtService.Rows.Count > 0)
            {
                // OBTEM DIRETORIO ONDE SERÃO SUBMETIDOS OS FICHEIRO
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\"))
                    path += @"\";

                string dirPath = path + @"Downloads\Excel";
                string filePath = dirPath + @"\" + Resx.Service + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + filePath);

                // CRIA EXCEL
                XLWorkbook wb = new XLWorkbook();
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Hour, typeof(string));
                dt.Columns.Add(Resx.Date, typeof(string));
                dt.Columns.Add(Resx.ActiveF, typeof(string));
                dt.Columns.Add(Resx.Repeat, typeof(string));
                dt.Columns.Add(Resx.DaysToRepeat, typeof(string));
                dt.Columns.Add(Resx.DaysProcessing, typeof(string));
                dt.Columns.Add(Resx.RepeatX, typeof(string));
                dt.Columns.Add(Resx.RepeatTime, typeof(string));
                dt.Columns.Add(Resx.RepeatDuration, typeof(string));

                for (int r = 0; r < dtService.Rows.Count; r++)
                {
                    dt.Rows.Add(dtService.Rows[r]["name"].ToString(), dtService.Rows[r]["time"].ToString(), dtService.Rows[r]["date"].ToString(), dtService.Rows[r]["activeText"].ToString(), dtService.Rows[r]["repeatText"].ToString(), dtService.Rows[r]["daysToRepeat"].ToString(), dtService.Rows[r]["numberDaysBack"].ToString(), dtService.Rows[r]["repeatTimeText"].ToString(), dtService.Rows[r]["timeToRepeat"].ToString(), dtService.Rows[r]["repeatDuration"].ToString());
                }

                wb.Worksheets.Add(dt, Resx.Service);

                // SALVA NO DIRETORIO
                wb.SaveAs(filePath);

                FileInfo file = new FileInfo(filePath);
                if (file.Exists)
                {
                    string url = this.DataLayer.PortalUrl + "Downloads/Excel/" + file.Name;

                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
    #endregion
}
