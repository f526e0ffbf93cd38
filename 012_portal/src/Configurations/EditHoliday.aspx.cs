using System;
using System.Data;
using System.IO;
using DevExpress.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using AccessUtils;
using AccessLogic;
using AccessLogic.Resources.Localization;
using ClosedXML.Excel;


public partial class Configurations_EditHoliday : BasePage
{
    public string delete;
    public string yes;
    public string no;
    #region Page_Load
    
    #region DataTable
    private DataTable _dtAllHolidays
    {
        get { return (DataTable)Session["dtAllHolidays"]; }
        set { Session.Add("dtAllHolidays", value); }
    }
    private DataTable _dtHolidaysYear
    {
        get { return (DataTable)Session["dtHolidaysYear"]; }
        set { Session.Add("dtHolidaysYear", value); }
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
                    String auditEN = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Search","PT") + " " + AcTrack.Rm_GetString("Holidays","PT"));
                    String auditPT = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Search","EN") + " " +  AcTrack.Rm_GetString("Holidays", "EN"));
                    String auditFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Search","FR") + " " +  AcTrack.Rm_GetString("Holidays", "FR"));
                    String auditES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Search","ES") + " " + AcTrack.Rm_GetString("Holidays", "ES"));
                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", auditEN + " " + auditPT + " " + auditFR + " " + auditES, AcTrack.Users.IdUser, "Portal");
                    SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                    ASPxComboBoxYear.Items.Clear();
                    ASPxComboBoxYear.Items.AddRange(AcTrack.Param.Years);
                    for (int i = 0; i < ASPxComboBoxYear.Items.Count; i++)
                    {
                        if (ASPxComboBoxYear.Items[i].Text.Equals(DateTime.Now.Year.ToString()))
                            ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items[i].Index;
                    }

                    LoadInitData();
                    loadHolidaysYear(DateTime.Now.Year);
                }

                /*Evita dar Bind duas vezes quando é carregado o botoes do Grid*/
                if (IsCallback || IsPostBack)
                {

                    if (_dtHolidaysYear != null)
                    {
                        ASPxGridView1.DataSource = _dtHolidaysYear;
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
    private void LoadInitData()
    {
        _dtAllHolidays = AcTrack.Holidays.GetAllHolidays();

        if (_dtAllHolidays != null)
        {
            _dtAllHolidays.Columns.Add("MonthText", typeof(string));

            for (int i = 0; i < _dtAllHolidays.Rows.Count; i++)
            {
                try 
                {
                    _dtAllHolidays.Rows[i]["MonthText"] = AcTrack.Param.Months[Convert.ToInt32(_dtAllHolidays.Rows[i]["month"]) - 1].ToString();
                }
                catch (Exception) {}
            }
        }
    }

    #endregion

    protected void ButtonNew_Click(object sender, System.EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/AddHoliday.aspx");
    }

    protected void ImageEditHoliday_Command(object sender, CommandEventArgs e)
    {
        string idHoliday = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddHoliday.aspx?idHoliday=" + idHoliday);
    }

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadHolidaysYear(ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10));
    }
    #region loadHolidaysYear
    private void loadHolidaysYear(int year)
    {
        try
        {
            if (_dtHolidaysYear == null)
                _dtHolidaysYear = _dtAllHolidays.Copy();

            _dtHolidaysYear.Clear();

            string expression = String.Format("fixed = {0} OR year = {1}", true, year);

            DataRow[] rows = _dtAllHolidays.Select(expression);

            _dtHolidaysYear = ConvertDataRowToTable(rows);

            ASPxGridView1.DataSource = _dtHolidaysYear;
            ASPxGridView1.DataBind();
        }
        catch (Exception) {}
    }

    private DataTable ConvertDataRowToTable(DataRow[] ar)
    {
        try
        {
            DataTable tbl = _dtAllHolidays.Clone();
            foreach (var row in ar) 
            {
                tbl.ImportRow(row);
            }
            return tbl;
        }
        catch (Exception) 
        {
            return null;
        }
    }
    #endregion

    protected void ImageDeleteHoliday_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string[] confirm_value = Request.Form["confirm_value"].Split(',');
            string[] args = e.CommandArgument.ToString().Split(';');
            if (confirm_value[confirm_value.Length - 1] == Resx.Confirm)
            {
                string audit = string.Format(AcTrack.Rm_GetString("Holiday","PT") + " {0}", args[1]);
                string auditEN = string.Format(AcTrack.Rm_GetString("Holiday", "EN") + " {0}", args[1]);
                string auditFR = string.Format(AcTrack.Rm_GetString("Holiday", "FR") + " {0}", args[1]);
                string auditES = string.Format(AcTrack.Rm_GetString("Holiday", "ES") + " {0}", args[1]);
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", audit + " " + auditEN + " " + auditFR + " " +auditES, AcTrack.Users.IdUser, "Portal");
                
                if (AcTrack.Holidays.DelHolidays(args[0]) == 0)
                {
                    ShowAlertBox(Resx.HolidaySuccessfullyDeleted, "Success", "");
                    LoadInitData();
                    loadHolidaysYear(ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10));
                }
                else
                {
                    ShowAlertBox(Resx.ErrorDeletingHoliday, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            ShowAlertBox(Resx.ErrorDeletingHoliday, "Error", "");
            AccessUtils.AccessUtils.Log.Error("Error delete holiday: " + ex.Message + "", ex);
        }
    }

    #region TransformInExcelFile

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (_dtHolidaysYear != null && _dtHolidaysYear.Rows.Count > 0)
            {
                // OBTEM DIRETORIO ONDE SERÃO SUBMETIDOS OS FICHEIRO
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\"))
                    path += @"\";

                string dirPath = path + @"Downloads\Excel";
                string filePath = dirPath + @"\" + Resx.Holidays + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + filePath);

                // CRIA EXCEL
                XLWorkbook wb = new XLWorkbook();
                DataTable dt = new DataTable();

                dt.Columns.Add(Resx.Day, typeof(string));
                dt.Columns.Add(Resx.Month, typeof(string));
                dt.Columns.Add(Resx.Name, typeof(string));

                for (int r = 0; r < _dtHolidaysYear.Rows.Count; r++)
                {
                    dt.Rows.Add(_dtHolidaysYear.Rows[r]["day"].ToString(), _dtHolidaysYear.Rows[r]["MonthText"].ToString(), _dtHolidaysYear.Rows[r]["name"].ToString());
                }

                wb.Worksheets.Add(dt, Resx.Holidays);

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
