using System;
using System.Data;
using DevExpress.Web;
using System.Drawing;
using AccessLogic;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using ClosedXML.Excel;

public partial class SportTeamClassesShow : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    public string delete;
    public string yes;
    public string no;
    protected Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected ASPxButton ButtonNew;
    protected UpdatePanel UpdatePanel1;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired",Request.Url.LocalPath);
            return;
        }

        if (!AcTrack.ModuleSport)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            string viewPagePT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ConsultPlanDaily", "PT"));
            string viewPageEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ConsultPlanDaily", "EN"));
            string viewPageFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ConsultPlanDaily", "FR"));
            string viewPageES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ConsultPlanDaily", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", viewPagePT + " " + viewPageEN + " " + viewPageFR + " " + viewPageES, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            GetTable();
        }

        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = DtSportTeamClasses;
            ASPxGridView1.DataBind();
        }

    }

    private void GetTable()
    {
        DtSportTeamClasses = AcTrack.Visitors.GetAllSportTeamClasses();

        ASPxGridView1.KeyFieldName = "idSportTeamClasses";
        ASPxGridView1.DataSource = DtSportTeamClasses;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != GridViewRowType.Data) return;

        ASPxGridView gridView = sender as ASPxGridView;
        System.Web.UI.WebControls.Image imageEnable = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        System.Web.UI.WebControls.Image imageDisable = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");

        if (imageEnable != null && imageDisable != null)
        {
            if ((bool)((ASPxGridView)sender).GetRowValues(e.VisibleIndex, new string[] { "enable" }))
            {
                imageEnable.Visible = true;
                imageDisable.Visible = false;
            }
            else
            {
                imageEnable.Visible = false;
                imageDisable.Visible = true;
            }
        }
    }

    protected void ImageEdit_Command(object sender, CommandEventArgs e)
    {
        string commandArg = e.CommandArgument.ToString();
        Response.Redirect("~/Sport/SportTeamClassesDetails.aspx?idSportTeamClasses=" + commandArg + ((Request.QueryString["option"] != null) ? "&option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Command(object sender, CommandEventArgs e)
    {
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        String[] arg = e.CommandArgument.ToString().Split(';');
        try
        {
            if (confirmValue[confirmValue.Length - 1] == AccessLogic.Resources.Localization.Resx.Confirm)
            {
                int res = -1;
                if (res >= 0)
                {
                    GetTable();
                }
                else
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete schedule: " + arg[0], ex);
        }
    }

    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Sport/SportTeamClassesDetails.aspx" + ((Request.QueryString["option"] != null) ? "?option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Click(object sender, EventArgs e)
    {

    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (DtSportTeamClasses != null && DtSportTeamClasses.Rows.Count > 0)
            {
                String temporaryFolder = Server.MapPath("~");

                if (!temporaryFolder.EndsWith("\\"))
                {
                    temporaryFolder += "\\";
                }

                temporaryFolder += "Downloads\\Excel";
                string fileName = temporaryFolder + "\\" + AccessLogic.Resources.Localization.Resx.DailyPlans + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);

                var workbook = new XLWorkbook();
                DataTable dtExcel = new DataTable();
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(String));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.DailyWorkHours, typeof(String));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.EntryHour, typeof(String));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.ExitHour, typeof(String));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Free, typeof(String));
                for (int i = 0; i < DtSportTeamClasses.Rows.Count; i++)
                {
                    string[] temp = DtSportTeamClasses.Rows[i]["minWorkHours"].ToString().Split(null);
                    string stempWork = temp[1];
                    string[] temp1 = DtSportTeamClasses.Rows[i]["entryHour"].ToString().Split(null);
                    string stempEntry = temp1[1];
                    string[] temp2 = DtSportTeamClasses.Rows[i]["exitHour"].ToString().Split(null);
                    string stempExit = temp2[1];
                    string free = "";
                    if (DtSportTeamClasses.Rows[i]["isento"].ToString() == "False")
                    {
                        free = AccessLogic.Resources.Localization.Resx.No;
                    }
                    else
                    {
                        free = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    dtExcel.Rows.Add(DtSportTeamClasses.Rows[i]["name"].ToString(), stempWork, stempEntry, stempExit, free);
                }

                workbook.Worksheets.Add(dtExcel, AccessLogic.Resources.Localization.Resx.DailyPlans);
                workbook.SaveAs(fileName);

                FileInfo myFile = new FileInfo(fileName);
                if (myFile.Exists)
                {
                    String sUrl = DataLayer.PortalUrl + "Downloads/Excel/" + myFile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + sUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    public new MasterPage Master
    {
        get
        {
            return (MasterPage)((BasePage)this).Master;
        }
    }

}
