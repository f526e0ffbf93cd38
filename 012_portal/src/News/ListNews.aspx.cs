using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using ClosedXML.Excel;

public partial class News_ListNews : BasePage
{
    public string delete;
    public string yes;
    public string no;

    protected Panel MainPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected ASPxButton ButtonNew;
    protected UpdatePanel UpdatePanel1;
    protected ASPxGridView ASPxGridView1;

    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    private DataTable dtNews
    {
        get { return (DataTable)Session["dtNews"]; }
        set { Session.Add("dtNews", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            #region User Authorization

            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            #endregion

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                #region Logs
                string strPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Search", "PT") + " " + AcTrack.Rm_GetString("News", "PT"));
                string strEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Search", "EN") + " " + AcTrack.Rm_GetString("News", "EN"));
                string strFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Search", "FR") + " " + AcTrack.Rm_GetString("News", "FR"));
                string strES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Search", "ES") + " " + AcTrack.Rm_GetString("News", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");

                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                #endregion

                LoadInitData();
            }

            if (IsCallback || IsPostBack)
            {
                if (dtNews != null)
                {
                    ASPxGridView1.DataSource = dtNews;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch
        {
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }

    private void LoadInitData()
    {
        dtNews = AcTrack.Param.AllAuxTab.GetAllNews() as DataTable;
        ASPxGridView1.DataSource = dtNews;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // Redirect to AddEditNews page
        this.Page.Response.Redirect("~/News/AddEditNews.aspx");
    }

    protected void ImageListNews_Command(object sender, CommandEventArgs e)
    {
        string idNews = (e.CommandArgument.ToString()).Split(';')[0];
        Response.Redirect("~/News/AddEditNews.aspx?idNews=" + idNews);
    }

    protected void ImageDeleteNews_Command(object sender, CommandEventArgs e)
    {
        string[] arg = e.CommandArgument.ToString().Split(';');
        string confirmValue = Request.Form["confirm_value"];
        string idNewsArg = arg[0];
        string nameArg = arg[1];

        try
        {
            if (confirmValue == Resx.Confirm)
            {
                if (AcTrack.Param.AllAuxTab.DeleteNews(idNewsArg) == 0)
                {
                    ShowAlertBox(Resx.NewsSuccessfullyDeleted, "Success", "");
                    LoadInitData();

                    #region Logs
                    string strPT = string.Format(AcTrack.Rm_GetString("NewsDelete", "PT"), nameArg);
                    string strEN = string.Format(AcTrack.Rm_GetString("NewsDelete", "EN"), nameArg);
                    string strFR = string.Format(AcTrack.Rm_GetString("NewsDelete", "FR"), nameArg);
                    string strES = string.Format(AcTrack.Rm_GetString("NewsDelete", "ES"), nameArg);

                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", strPT + " " + strEN + " " + strFR + " " + strES, AcTrack.Users.IdUser, "Portal");
                    #endregion
                }
                else
                {
                    ShowAlertBox(Resx.ErrorWhileDeletingNews, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete news: " + idNewsArg, ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtNews != null && dtNews.Rows.Count > 0)
            {
                #region Validar Caminhos

                string strServer = Server.MapPath("~");
                if (!strServer.EndsWith("\\"))
                {
                    strServer += "\\";
                }

                string pathExcel = strServer + @"Downloads\Excel";
                string fileDiag = pathExcel + "\\" + Resx.News + "_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileDiag);

                #endregion

                var wb = new XLWorkbook();
                var dt = new DataTable();

                dt.Columns.Add(Resx.Name, typeof(string));

                for (int i = 0; i < dtNews.Rows.Count; i++)
                {
                    dt.Rows.Add(dtNews.Rows[i]["name"].ToString());
                }

                wb.Worksheets.Add(dt, Resx.News);
                wb.SaveAs(fileDiag);

                System.IO.FileInfo fi = new System.IO.FileInfo(fileDiag);
                if (fi.Exists)
                {
                    string LinkPdf = this.DataLayer.PortalUrl + @"Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + LinkPdf + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
