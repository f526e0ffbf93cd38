using AccessLogic.Resources.Localization;
using AccessUtils;
using DataLayer;
using DevExpress.Export;
using DevExpress.Web;
using System;
using System.Drawing;
using System.IO;
using System.Web.UI;

public partial class SportClassesShow : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    public string delete;
    public string yes;
    public string no;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    #region Web Forms Designer Code


    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Forms Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion


    public MasterPage Master
    {
        get { return (MasterPage)this.Page.Master; }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        ////Verify ModuleSport
        if (!AcTrack.ModuleSport)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            #region Audit
            string test = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ConsultPlanDaily", "PT"));
            string viewEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ConsultPlanDaily", "EN"));
            string viewFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ConsultPlanDaily", "FR"));
            string viewES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ConsultPlanDaily", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", test + " " + viewEN + " " + viewFR + " " + viewES, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
            #endregion Audit

            GetTable();
        }

        if (IsCallback || IsPostBack)
        {
            this.ASPxGridView1.DataSource = DtSportClasses;
            this.ASPxGridView1.DataBind();
        }
    }

    private void GetTable()
    {
        DtSportClasses = AcTrack.Visitors.GetAllSportClasses();

        ASPxGridView1.KeyFieldName = "idSportClasses";
        ASPxGridView1.DataSource = DtSportClasses;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != GridViewRowType.Data)
            return;

        ASPxGridView data = sender as ASPxGridView;
        System.Web.UI.WebControls.Image enableImage = (System.Web.UI.WebControls.Image)data.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        System.Web.UI.WebControls.Image disableImage = (System.Web.UI.WebControls.Image)data.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");

        if (enableImage != null && disableImage != null)
        {
            if ((bool)data.GetRowValues(e.VisibleIndex, "enable"))
            {
                enableImage.Visible = true;
                disableImage.Visible = false;
            }
            else
            {
                enableImage.Visible = false;
                disableImage.Visible = true;
            }
        }
    }

    protected void ImageEdit_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string idSPortClasses = e.CommandArgument.ToString();

        Response.Redirect("~/Sport/SportClassesDetails.aspx?idSportClasses=" + idSPortClasses + (Request.QueryString["option"] != null ? "&option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string[] conf = Request.Form["confirm_value"].Split(new char[] { ',' });
        string[] args = e.CommandArgument.ToString().Split(new char[] { ';' });

        try
        {
            if (conf[conf.Length - 1] == Resx.Confirm)
            {
                #region Audit

                string operationPT = string.Format(AcTrack.Rm_GetString("DailyPlan0", "PT"), args[1]);
                string operationEN = string.Format(AcTrack.Rm_GetString("DailyPlan0", "EN"), args[1]);
                string operationFR = string.Format(AcTrack.Rm_GetString("DailyPlan0", "FR"), args[1]);
                string operationES = string.Format(AcTrack.Rm_GetString("DailyPlan0", "ES"), args[1]);

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", operationPT + " " + operationEN + " " + operationFR + " " + operationES, AcTrack.Users.IdUser, "Portal");

                #endregion Audit

                ShowAlertBox(Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error");
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete schedule: " + args[0], ex);
        }
    }

    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }

    }

    #region New

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Sport/SportClassesDetails.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }

    #endregion

    protected void ImageDeleteSchedule_Click(object sender, EventArgs e)
    {
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (DtSportClasses == null || DtSportClasses.Rows.Count <= 0)
            {
                return;
            }

            var diretory = Server.MapPath("~");
            if (!diretory.EndsWith(@"\"))
                diretory += @"\";

            var directoryTemp = diretory + @"Downloads\Excel";
            string fileName = directoryTemp + @"\" + Resx.DailyPlans + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

            AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);

            ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();
            System.Data.DataTable dt = new System.Data.DataTable();

            #region Sport Classes

            dt.Columns.Add(Resx.Name, typeof(string));

            dt.Columns.Add(Resx.DailyWorkHours, typeof(string));
            dt.Columns.Add(Resx.EntryHour, typeof(string));
            dt.Columns.Add(Resx.ExitHour, typeof(string));

            dt.Columns.Add(Resx.Free, typeof(string));


            for (int i = 0; i < DtSportClasses.Rows.Count; i++)
            {
                string[] minWorkHours = DtSportClasses.Rows[i]["minWorkHours"].ToString().Split();
                string[] entryHour = DtSportClasses.Rows[i]["entryHour"].ToString().Split();
                string[] exitHour = DtSportClasses.Rows[i]["exitHour"].ToString().Split();

                string nucleo = "";
                if (DtSportClasses.Rows[i]["isento"].ToString() == "False")
                    nucleo = Resx.No;
                else
                    nucleo = Resx.Yes;

                dt.Rows.Add(DtSportClasses.Rows[i]["name"].ToString(), minWorkHours[1], entryHour[1],
                    exitHour[1], nucleo);
            }
            wb.Worksheets.Add(dt, Resx.DailyPlans);
            #endregion Sport Classes

            wb.SaveAs(fileName);

            FileInfo file = new FileInfo(fileName);
            if (file.Exists)
            {
                var redirect = DataLayer.PortalUrl + "Downloads/" + "Excel" + "/" + file.Name;
                ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + redirect + "','_blank');", true);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
