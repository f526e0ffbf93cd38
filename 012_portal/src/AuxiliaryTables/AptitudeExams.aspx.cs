using System;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using AccessLogic;
using AccessLogic.Resources;
using AccessLogic.Resources.Localization;
using System.Web.UI;
using DevExpress.Web.Data;
using AccessUtils;
using ClosedXML.Excel;

public partial class AuxiliaryTables_AptitudeExams : BasePage
{
    #region Variáveis globais
    public string delete;
    public string yes;
    public string no;
    #endregion

    #region session

    private DataTable sessionDataTableCostCenter6
    {

        get { return (DataTable)(Session["sessionDataTableCostCenter6"]); }
        set { Session.Add("sessionDataTableCostCenter6", value); }

    }

    #endregion

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //SEM ESTA VALIDAÇÃO ELE DA HTTP.utilizador dá erro no excel
            if (this.Session.IsNewSession || AcTrack == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
                return;
            }

            this.loadLanguageResources();

            if (!this.IsCallback && !this.IsPostBack)
            {
                string msg = string.Format(this.AcTrack.Rm_GetString("ViewPage", "PT"), this.AcTrack.Rm_GetString("Search", "PT") + " " + this.AcTrack.Rm_GetString("AptitudeExams", "PT"));
                string msg2 = string.Format(this.AcTrack.Rm_GetString("ViewPage", "EN"), this.AcTrack.Rm_GetString("Search", "EN") + " " + this.AcTrack.Rm_GetString("AptitudeExams", "EN"));
                string msg3 = string.Format(this.AcTrack.Rm_GetString("ViewPage", "FR"), this.AcTrack.Rm_GetString("Search", "FR") + " " + this.AcTrack.Rm_GetString("AptitudeExams", "FR"));
                string msg4 = string.Format(this.AcTrack.Rm_GetString("ViewPage", "ES"), this.AcTrack.Rm_GetString("Search", "ES") + " " + this.AcTrack.Rm_GetString("AptitudeExams", "ES"));
                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", msg + " " + msg2 + " " + msg3 + " " + msg4, this.AcTrack.Users.IdUser, "Portal");
                this.SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                this.LoadInitData();

            }

            // Reload data on callback event or if not view, to keep rows expanded.
            if (this.IsCallback || this.IsPostBack)
            {
                // Load grid data from session.
                if (this.sessionDataTableCostCenter6 != null)
                {
                    this.ASPxGridView1.DataSource = this.sessionDataTableCostCenter6;
                    this.ASPxGridView1.DataBind();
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

        DataTable dtAptitudeExamsData = AcTrack.Employees.getAllAptitudeExams();

        if (dtAptitudeExamsData != null && dtAptitudeExamsData.Rows.Count > 0)
        {
            this.sessionDataTableCostCenter6 = dtAptitudeExamsData;
            this.ASPxGridView1.DataSource = this.sessionDataTableCostCenter6;
            this.ASPxGridView1.DataBind();
        }

    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/AptitudeExamsDetails.aspx");

    }

    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {

        string idAptitudeExams = e.CommandArgument.ToString();
        Response.Redirect("~/AuxiliaryTables/AptitudeExamsDetails.aspx?idAptitudeExams=" + idAptitudeExams);
    }

    protected void ImageDeleteAptitudeExams_Command(object sender, CommandEventArgs e)
    {

        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        string[] val_id_name = e.CommandArgument.ToString().Split(';');
        try
        {

            if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
            {
                string msg = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "PT") + " {0}", val_id_name[1]);
                string msg2 = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "EN") + " {0}", val_id_name[1]);
                string msg3 = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "FR") + " {0}", val_id_name[1]);
                string msg4 = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "ES") + " {0}", val_id_name[1]);
                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", msg + " " + msg2 + " " + msg3 + " " + msg4, this.AcTrack.Users.IdUser, "Portal");


                if (AcTrack.Employees.delAptitudeExams(val_id_name[0]) == 0)
                {
                    this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
                    DataTable dtAptitudeExamsData = AcTrack.Employees.getAllAptitudeExams();

                    if (dtAptitudeExamsData != null)
                    {

                        this.sessionDataTableCostCenter6 = dtAptitudeExamsData;
                        this.ASPxGridView1.DataSource = this.sessionDataTableCostCenter6;
                        this.ASPxGridView1.DataBind();
                    }

                }
                else
                {
                    this.ShowAlertBox("Ficha de aptidão " + val_id_name[1] + " " + AccessLogic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");

                }
            }

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete cost center: " + val_id_name[0], ex);
        }

    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (sessionDataTableCostCenter6 != null && sessionDataTableCostCenter6.Rows.Count > 0)
            {
                string appPath = Server.MapPath("~");

                if (!appPath.EndsWith("\\"))
                {
                    appPath += "\\";
                }

                 string nameFile = appPath + @"Downloads\Excel" + @"\Ficha de aptidão" + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

       
                AccessUtils.AccessUtils.Log.Debug("FileName: " + nameFile);

           

                var workbook = new ClosedXML.Excel.XLWorkbook();

                DataTable dtCenterCost = new DataTable();
                dtCenterCost.Columns.Add(Resx.Name, typeof(System.String));
                
                for (int i = 0; i < sessionDataTableCostCenter6.Rows.Count; i++)
                {
                    dtCenterCost.Rows.Add(sessionDataTableCostCenter6.Rows[i]["name"].ToString());
                }
                workbook.Worksheets.Add(dtCenterCost, "Ficha de aptidão");
                workbook.SaveAs(nameFile);
                
                FileInfo file = new FileInfo(nameFile);
                if (file.Exists)
                {
                   
                    string path = this.DataLayer.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + path + "','_blank');", true);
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
