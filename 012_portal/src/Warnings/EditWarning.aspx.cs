using AccessLogic.Resources.Localization;
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils = AccessUtils.AccessUtils;

public partial class Warnings_EditWarning : BasePage
{
    public string delete, yes, no;

    private DataTable DtDefaultEmployeeWarningsEdit
    {
        get { return (DataTable)(Session["DtDefaultEmployeeWarningsEdit"]); }
        set { Session.Add("DtDefaultEmployeeWarningsEdit", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || (AcTrack == null))
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            // Log user activity on UserAudit
            string msg_pt = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ListOfWarnings", "PT"));
            string msg_EN = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ListOfWarnings", "EN"));
            string msg_FR = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ListOfWarnings", "FR"));
            string msg_ES = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ListOfWarnings", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", msg_pt + " " + msg_EN + " " + msg_FR + " " + msg_ES, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            InitData();
        }
        if (IsPostBack || IsCallback)
        {
            ASPxGridViewWarnings.DataSource = DtDefaultEmployeeWarningsEdit;
            ASPxGridViewWarnings.DataBind();
        }
    }

    private void InitData()
    {
        LoadWarnings();
    }

    private void LoadWarnings()
    {
        DataTable warnings = AcTrack.Param.AllAuxTab.GetAllWarnings();

        if (warnings != null)
        {
            DtDefaultEmployeeWarningsEdit = warnings;
            ASPxGridViewWarnings.DataSource = DtDefaultEmployeeWarningsEdit;
            ASPxGridViewWarnings.DataBind();
        }
    }

    protected void ImageButtonDelete_Command(object sender, CommandEventArgs e)
    {

        string[] arg = e.CommandArgument.ToString().Split(';');
        string id = arg[0];
        string title = arg[1];
        string description = arg[2];

        if (id == "0")
        { return; }

        string[] pars = Request.Form["confirm_value"].Split(',');
        if (pars[pars.Length - 1] == Resx.Confirm)
        {
            if (AcTrack.Param.AllAuxTab.DeleteWarnings(id) >= 0)
            {
                ShowAlertBox(Resx.WarningDeletedSuccessfully, "Success");

                LoadWarnings();

                string msgpt = String.Format((AcTrack.Rm_GetString("WarningDelete", "PT")), title, description);
                string msgEN = String.Format((AcTrack.Rm_GetString("WarningDelete", "EN")), title, description);
                string msgFR = String.Format((AcTrack.Rm_GetString("WarningDelete", "FR")), title, description);
                string msgES = String.Format((AcTrack.Rm_GetString("WarningDelete", "ES")), title, description);
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", msgpt + " " + msgEN + " " + msgFR + " " + msgES, AcTrack.Users.IdUser, "Portal");
            }
            else
            {
                ShowAlertBox(Resx.ErrorDeletingWarning, "Error");
            }
        }
    }

    protected void ImageButtonView_Command(object sender, CommandEventArgs e)
    {
        string[] arg = e.CommandArgument.ToString().Split(';');
        string id = arg[0];

        Response.Redirect("~/Warnings/AddWarning.aspx?idWarning=" + id);
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Warnings/AddWarning.aspx");
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (DtDefaultEmployeeWarningsEdit != null && DtDefaultEmployeeWarningsEdit.Rows.Count > 0)
            {
                string root = Server.MapPath("~");

                if (!root.EndsWith("\\"))
                    root = root + "\\";

                String path = root + "Downloads\\Excel";

                string fileName = path + "\\" + Resx.QuickAnnouncements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Utils.Log.Debug("FileName: " + fileName);
                var wb = new XLWorkbook();

                DataTable dt = new DataTable();

                dt.Columns.Add(Resx.Title, typeof(string));
                dt.Columns.Add(Resx.Date, typeof(string));
                for (int i = 0; i < DtDefaultEmployeeWarningsEdit.Rows.Count; i++)
                {
                    dt.Rows.Add(DtDefaultEmployeeWarningsEdit.Rows[i]["title"].ToString(), DtDefaultEmployeeWarningsEdit.Rows[i]["publishDate"].ToString());
                }

                wb.Worksheets.Add(dt, Resx.QuickAnnouncements);
                wb.SaveAs(fileName);
                FileInfo fil = new FileInfo(fileName);

                if (fil.Exists)
                {
                    String url = DataLayer.PortalUrl + "Downloads/Excel/" + fil.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Utils.Log.Error("", ex);
        }
    }
}
