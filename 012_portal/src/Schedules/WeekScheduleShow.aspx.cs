using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AccessLogic;
using AccessLogic.API;
using Device.Connection.Models;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Client;
using DataLayer;
using DataLayer.AccessCredentialManagement.VirtualCards;
using AccessUtils;
using DevExpress.Web;



public partial class WeekScheduleShow : BasePage
{
    public string delete;
    public string yes;
    public string no;

    private System.Data.DataTable sched = new System.Data.DataTable();

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }

        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport) { ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl); return; }
        }
        else if (!AcTrack.ModuleVisitors && Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1") { ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl); return; }



        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            string description1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ConsultPlanDaily", "PT"));
            string description2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ConsultPlanDaily", "EN"));
            string description3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ConsultPlanDaily", "FR"));
            string description4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ConsultPlanDaily", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", description1 + " " + description2 + " " + description3 + " " + description4, AcTrack.Users.IdUser, "Portal");



            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            ASPxGridView1.KeyFieldName = "idTimeZones";
            ASPxGridView1.DataSource = GetTable();
            ASPxGridView1.DataBind();
        }

        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = sessionSchedules;
            ASPxGridView1.DataBind();
        }
    }

    private System.Data.DataTable GetTable()
    {
        sched = AcTrack.AccessTimeZone.DB_GetTimeZones(true);
        if (sched.Rows.Count > 0)
        {
            sched.PrimaryKey = new System.Data.DataColumn[] { sched.Columns["idTimeZones"] };
        }
        sessionSchedules = sched;
        return sched;
    }

    private System.Data.DataTable sessionSchedules
    {
        get { return (System.Data.DataTable)Session["sessionSchedules"]; }
        set { Session.Add("sessionSchedules", value); }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType == DevExpress.Web.GridViewRowType.Data)
        {
            ASPxGridView view = sender as ASPxGridView;
 
            System.Web.UI.WebControls.Image ImageEnable = (System.Web.UI.WebControls.Image)view.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageEnable");
            System.Web.UI.WebControls.Image ImageDisable = (System.Web.UI.WebControls.Image)view.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageDisable");
            if (ImageEnable != null && ImageDisable != null)
            {
                if ((bool)view.GetRowValues(e.VisibleIndex, "active"))
                {
                    ImageEnable.Visible = true;
                    ImageDisable.Visible = false;
                }
                else
                {
                    ImageEnable.Visible = false;
                    ImageDisable.Visible = true;
                }
            }
        }
    }

    protected void ImageEdit_Command(object sender, CommandEventArgs e)
    {
        string id = e.CommandArgument.ToString();
        Response.Redirect("~/Schedules/WeekScheduleDetails.aspx?idTimeZones=" + id + (Request.QueryString["option"] != null ? "&option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Command(object sender, CommandEventArgs e)
    {
        string[] result = Request.Form["confirm_value"].Split(',');
        string[] arg = e.CommandArgument.ToString().Split(new char[] { ';' });
        try
        {
            if (result[result.Length - 1] == AccessLogic.Resources.Localization.Resx.Confirm)
            {
                //Log de delete do schedule
                string description1 = string.Format(AcTrack.Rm_GetString("DailyPlan0", "PT"), arg[1]);
                string description2 = string.Format(AcTrack.Rm_GetString("DailyPlan0", "EN"), arg[1]);
                string description3 = string.Format(AcTrack.Rm_GetString("DailyPlan0", "FR"), arg[1]);
                string description4 = string.Format(AcTrack.Rm_GetString("DailyPlan0", "ES"), arg[1]);
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", description1 + " " + description2 + " " + description3 + " " + description4, AcTrack.Users.IdUser, "Portal");

                int result2 = -1;

                try
                {
                    result2 = AcTrack.AccessTimeZone.DeleteTimeZones(arg[0]);
                }
                catch (Exception exception)
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error", "");
                    AccessUtils.AccessUtils.Log.Error("Error del schedule!", exception);
                    return;
                }

                if (result2 >= 0)
                {
                    ASPxGridView1.KeyFieldName = "idTimeZones";
                    ASPxGridView1.DataSource = GetTable();
                    ASPxGridView1.DataBind();
                }
                else
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, "Error", "");
                }
            }
        }
        catch (Exception f)
        {
            AccessUtils.AccessUtils.Log.Error("Error delete schedule: " + arg[0], f);
        }
    }

    public MasterPage Master
    {
        get
        {
            return ((MasterPage)(base.Master));
        }
    }

    protected void ASPxGridViewExporter1_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", (float)7);
        if (e.RowType == DevExpress.Web.GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Schedules/WeekScheduleDetails.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }

    protected void ImageDeleteSchedule_Click(object sender, EventArgs e) { }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (sessionSchedules != null && sessionSchedules.Rows.Count > 0)
            {
                string root = Server.MapPath("~");
                if (!root.EndsWith(@"\"))
                    root += @"\";

                string pathDocs = root + "Downloads" + @"\" + "Excel";
                string pathDocsFileName = pathDocs + @"\" + AccessLogic.Resources.Localization.Resx.DailyPlans + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + pathDocsFileName);

                ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();

                DataTable dtExcel = new DataTable();
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.DailyWorkHours, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.EntryHour, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.ExitHour, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Free, typeof(string));

                for (int i = 0; i < sessionSchedules.Rows.Count; i++)
                {
                    string[] minWorkHours = sessionSchedules.Rows[i]["minWorkHours"].ToString().Split(null);
                    string[] entryHour = sessionSchedules.Rows[i]["entryHour"].ToString().Split(null);
                    string[] exitHour = sessionSchedules.Rows[i]["exitHour"].ToString().Split(null);
                    string free = "";

                    if (sessionSchedules.Rows[i]["isento"].ToString() == "False")
                    {
                        free = AccessLogic.Resources.Localization.Resx.No;
                    }
                    else
                    {
                        free = AccessLogic.Resources.Localization.Resx.Yes;
                    }

                    dtExcel.Rows.Add(sessionSchedules.Rows[i]["name"].ToString(), minWorkHours[1], entryHour[1], exitHour[1], free);
                }

                wb.Worksheets.Add(dtExcel, AccessLogic.Resources.Localization.Resx.DailyPlans);

                wb.SaveAs(pathDocsFileName);

                FileInfo fi = new FileInfo(pathDocsFileName);

                if (fi.Exists)
                {
                    string urlDocs = DataLayer.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlDocs + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
