using AccessLogic;
using AccessUtils;
using ClosedXML.Excel;
using DataLayer;
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.XtraPrinting;
using Resources;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Controls;

public partial class GroupsShow : BasePage
{
    public string delete;
    public string yes;
    public string no;

    #region startup
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    #region Variables
    private DataTable sched = new DataTable();

    private DataTable sessionSchedules
    {
        get
        {
            return (DataTable)Session["sessionSchedules"];
        }
        set
        {
            Session.Add("sessionSchedules", value);
        }
    }
    #endregion

    #region PageLoad

    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || this.AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!this.AcTrack.ModuleSport)
            {
                this.ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }
        }
        else if (!this.AcTrack.ModuleVisitors)
        {
            if (Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1")
            {
                this.ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", this.HomeUrl);
                return;
            }
        }

        this.loadLanguageResources();
        if (this.IsCallback == false)
        {
            if (this.IsPostBack == false)
            {
                string m_viewPT = String.Format(this.AcTrack.Rm_GetString("ViewPage", "PT"), this.AcTrack.Rm_GetString("ConsultPlanDaily", "PT"));
                string m_viewEN = String.Format(this.AcTrack.Rm_GetString("ViewPage", "EN"), this.AcTrack.Rm_GetString("ConsultPlanDaily", "EN"));
                string m_viewFR = String.Format(this.AcTrack.Rm_GetString("ViewPage", "FR"), this.AcTrack.Rm_GetString("ConsultPlanDaily", "FR"));
                string m_viewES = String.Format(this.AcTrack.Rm_GetString("ViewPage", "ES"), this.AcTrack.Rm_GetString("ConsultPlanDaily", "ES"));

                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", m_viewPT + " " + m_viewEN + " " + m_viewFR + " " + m_viewES, this.AcTrack.Users.IdUser, "Portal");
                SaveLog(this.AcTrack.Users.IdUser, this.AcTrack.Users.Login, this.AccountID, this.Request.Url.AbsolutePath);

                Session["dt"] = null;
                ASPxGridView1.KeyFieldName = "idGroups";
                ASPxGridView1.DataSource = GetTable();
                ASPxGridView1.DataBind();
            }
        }

        if (IsCallback == true || IsPostBack == true)
        {
            ASPxGridView1.DataSource = sessionSchedules;
            ASPxGridView1.DataBind();
        }
    }

    #endregion

    private DataTable GetTable()
    {
        sched = this.AcTrack.Groups.GetAllGroups();

        if (sched.Rows.Count > 0)
        {
            sched.PrimaryKey = new DataColumn[] { sched.Columns["idGroups"] };
        }
        sessionSchedules = sched;
        return sched;
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != GridViewRowType.Data) return;

        ASPxGridView grid = sender as ASPxGridView;

        System.Web.UI.WebControls.Image imageEnable = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
        System.Web.UI.WebControls.Image imageDisable = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");

        if (imageEnable != null && imageDisable != null)
        {
            bool enable = (bool)grid.GetRowValues(e.VisibleIndex, "enable");
            if (enable == true)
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
        string idGroups = e.CommandArgument.ToString();
        Response.Redirect("~/Schedules/GroupsDetails.aspx?idGroups=" + idGroups + (Request.QueryString["option"] != null ? "&option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Command(object sender, CommandEventArgs e)
    {
        string[] confirmarray = Request.Form["confirm_value"].Split(',');

        string[] confirmed = e.CommandArgument.ToString().Split(';');
        try
        {
            if (confirmarray[confirmarray.Length - 1] == Resources.Localization.Resx.Confirm)
            {
                string m_PT = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "PT"), confirmed[1]);
                string m_EN = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "EN"), confirmed[1]);
                string m_FR = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "FR"), confirmed[1]);
                string m_ES = String.Format(this.AcTrack.Rm_GetString("DailyPlan0", "ES"), confirmed[1]);

                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", m_PT + " " + m_EN + " " + m_FR + " " + m_ES, this.AcTrack.Users.IdUser, "Portal");

                int rowsEffected = -1;
                try
                {
                    rowsEffected = this.AcTrack.Groups.DeleteGroup(confirmed[0]);
                }
                catch (Exception ex)
                {
                    ShowAlertBox(Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error");
                    AccessUtils.AccessUtils.Log.Error("Error del schedule!", ex);
                    return;
                }
                if (rowsEffected >= 0)
                {
                    ASPxGridView1.KeyFieldName = "idGroups";
                    ASPxGridView1.DataSource = GetTable();
                    ASPxGridView1.DataBind();
                }
                else
                {
                    ShowAlertBox(Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error");
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete schedule: " + confirmed[0], ex);
        }
    }

    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Group)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    #region Buttons


    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Schedules/GroupsDetails.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }
    protected void ImageDeleteSchedule_Click(object sender, EventArgs e)
    {

    }
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (sessionSchedules != null && sessionSchedules.Rows.Count > 0)
            {
                string sRoot = Server.MapPath("~");
                if (!sRoot.EndsWith(@"\"))
                { sRoot += @"\"; }
                string sDir = sRoot + @"Downloads\Excel";
                string fileName = sDir + "\\" + Resources.Localization.Resx.DailyPlans + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);

                XLWorkbook wb = new XLWorkbook();

                DataTable dataTable = new DataTable();
                dataTable.Columns.Add(Resources.Localization.Resx.Name, typeof(string));
                dataTable.Columns.Add(Resources.Localization.Resx.DailyWorkHours, typeof(string));
                dataTable.Columns.Add(Resources.Localization.Resx.EntryHour, typeof(string));
                dataTable.Columns.Add(Resources.Localization.Resx.ExitHour, typeof(string));
                dataTable.Columns.Add(Resources.Localization.Resx.Free, typeof(string));


                for (int i = 0; i < sessionSchedules.Rows.Count; i++)
                {
                    string[] minWorkH = sessionSchedules.Rows[i]["minWorkHours"].ToString().Split(null);
                    string[] entryH = sessionSchedules.Rows[i]["entryHour"].ToString().Split(null);
                    string[] exitH = sessionSchedules.Rows[i]["exitHour"].ToString().Split(null);

                    string msgIsento = "";
                    if (sessionSchedules.Rows[i]["isento"].ToString() == "False")
                    {
                        msgIsento = Resources.Localization.Resx.No;
                    }
                    else
                    {
                        msgIsento = Resources.Localization.Resx.Yes;
                    }
                    dataTable.Rows.Add(sessionSchedules.Rows[i]["name"].ToString(), minWorkH[1], entryH[1], exitH[1], msgIsento);
                }
                wb.Worksheets.Add(dataTable, Resources.Localization.Resx.DailyPlans);
                wb.SaveAs(fileName);

                FileInfo f = new FileInfo(fileName);
                if (f.Exists)
                {
                    string openTarget = this.DataLayer.PortalUrl + @"Downloads/Excel/" + f.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + openTarget + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
    #endregion

    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
}
