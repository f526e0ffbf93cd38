using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic.Resources.Localization;
using AccessUtils;
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.Rendering;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

public partial class AccessScheduleShow : BasePage
{
    public string delete;
    public string yes;
    public string no;

    //list for the gridview.
    System.Data.DataTable sched = new System.Data.DataTable();

    private System.Data.DataTable sessionSchedules
    {
        get { return (System.Data.DataTable) this.Session["sessionSchedules"]; }
        set { this.Session.Add("sessionSchedules", value); }
    }

    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: esta chamada é necessária pelo Designer ASP.NET
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Método necessário para suporte ao Designer - não modifique
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (this.Session.IsNewSession || this.AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Verifica se o módulo está ativo
        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors && Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1")
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            String log_ptpt = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ConsultPlanDaily", "PT"));

            String log_enus = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ConsultPlanDaily", "EN"));

            String log_frfr = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ConsultPlanDaily", "FR"));

            String log_eses = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ConsultPlanDaily", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", log_ptpt + " " + log_enus + " " + log_frfr + " " + log_eses, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;
            this.ASPxGridView1.KeyFieldName = "idAccessSchedules";
            this.ASPxGridView1.DataSource = GetTable();
            this.ASPxGridView1.DataBind();
        }
        //If it is not the first time the page is loaded or if there is a callback it rebinds the gridview.
        if (IsCallback || IsPostBack)
        {
            this.ASPxGridView1.DataSource = sessionSchedules;
            this.ASPxGridView1.DataBind();
        }
    }

    /********************************************* BIND DA TABELA **********************************************/
    /***********************************************************************************************************/
    // Método que serve para obter a informação da base de dados.
    private System.Data.DataTable GetTable()
    {
        sched = AcTrack.Schedules.GetAllAccessSchedules();

        if (sched.Rows.Count > 0)
            sched.PrimaryKey = new System.Data.DataColumn[] { sched.Columns["idAccessSchedules"] };

        sessionSchedules = sched;

        return sched;
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != DevExpress.Web.GridViewRowType.Data) return;
        ASPxGridView grid = sender as ASPxGridView;
        Image enable = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        Image disable = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");
        if (enable != null && disable != null)
        {
            if (((bool)grid.GetRowValues(e.VisibleIndex, new string[] { "enable" })) == true)
            {
                enable.Visible = true;
                disable.Visible = false;
            }

            else
            {
                enable.Visible = false;
                disable.Visible = true;
            }
        }
    }

    protected void ImageEdit_Command(object sender, CommandEventArgs e)
    {
        string id = e.CommandArgument.ToString();

        Response.Redirect("~/Schedules/AccessScheduleDetails.aspx?idAccessSchedules=" + id + (Request.QueryString["option"] != null ? "&option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Command(object sender, CommandEventArgs e)
    {
        string[] confirm = Request.Form["confirm_value"].Split(',');
        string[] args = e.CommandArgument.ToString().Split(new char[] { ';' });
        try
        {
            if (confirm[confirm.Length - 1] == AccessLogic.Resources.Localization.Resx.Confirm)
            {
                String log_ptpt = string.Format(AcTrack.Rm_GetString("DailyPlan0", "PT"), args[1]);

                String log_enus = string.Format(AcTrack.Rm_GetString("DailyPlan0", "EN"), args[1]);

                String log_frfr = string.Format(AcTrack.Rm_GetString("DailyPlan0", "FR"), args[1]);

                String log_eses = string.Format(AcTrack.Rm_GetString("DailyPlan0", "ES"), args[1]);
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", log_ptpt + " " + log_enus + " " + log_frfr + " " + log_eses, AcTrack.Users.IdUser, "Portal");

                int result = -1;

                try
                {
                    result = AcTrack.Schedules.DeleteAccessSchedule(args[0]);
                }
                catch (Exception ex)
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error", "");
                    AccessUtils.AccessUtils.Log.Error("Error del schedule!", ex);
                    return;
                }

                if (result >= 0)
                {
                    this.ASPxGridView1.KeyFieldName = "idAccessSchedules";
                    this.ASPxGridView1.DataSource = GetTable();
                    this.ASPxGridView1.DataBind();
                }

                else
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete schedule: " + args[0], ex);
        }
    }

    // Exportar .PDF, .XLS
    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        }
    }

    // Adicionar novo schedule
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Schedules/AccessScheduleDetails.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }
    protected void ImageDeleteSchedule_Click(object sender, EventArgs e)
    {
    }
    #region Excel Export Button
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (sessionSchedules != null && sessionSchedules.Rows.Count > 0)
            {
                string sWebRootFolder = Server.MapPath("~");
                if (!sWebRootFolder.EndsWith("\\"))
                    sWebRootFolder = sWebRootFolder + "\\";

                string sFolderFilePath = sWebRootFolder + @"Downloads\Excel";

                string fileName = sFolderFilePath + @"\" + AccessLogic.Resources.Localization.Resx.DailyPlans + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + @".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);
                var wb = new XLWorkbook();
                System.Data.DataTable dataTableWithHeadersOnFirstRow = new System.Data.DataTable();

                dataTableWithHeadersOnFirstRow.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                dataTableWithHeadersOnFirstRow.Columns.Add(AccessLogic.Resources.Localization.Resx.DailyWorkHours, typeof(string));
                dataTableWithHeadersOnFirstRow.Columns.Add(AccessLogic.Resources.Localization.Resx.EntryHour, typeof(string));
                dataTableWithHeadersOnFirstRow.Columns.Add(AccessLogic.Resources.Localization.Resx.ExitHour, typeof(string));
                dataTableWithHeadersOnFirstRow.Columns.Add(AccessLogic.Resources.Localization.Resx.Free, typeof(string));
                for (int i = 0; i < sessionSchedules.Rows.Count; i++)
                {
                    string[] minwh = sessionSchedules.Rows[i]["minWorkHours"].ToString().Split();
                    string[] entryH = sessionSchedules.Rows[i]["entryHour"].ToString().Split();
                    string[] exitH = sessionSchedules.Rows[i]["exitHour"].ToString().Split();
                    string isento = "";
                    if (sessionSchedules.Rows[i]["isento"].ToString() == "False")
                    {
                        isento = AccessLogic.Resources.Localization.Resx.No;
                    }
                    else
                    {
                        isento = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    dataTableWithHeadersOnFirstRow.Rows.Add(sessionSchedules.Rows[i]["name"].ToString(), minwh[1],entryH[1],exitH[1],isento);
                }
                wb.Worksheets.Add(dataTableWithHeadersOnFirstRow, AccessLogic.Resources.Localization.Resx.DailyPlans);
                wb.SaveAs(fileName);
                
                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {
                    string sUrlFilePath = this.DataLayer.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + sUrlFilePath + "','_blank');", true);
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
