/*
 * Lists the roles from AcTrack.Roles in a DevExpress grid, without one fixed role id, and exports
 * their names and descriptions to an Excel workbook. On the first request that is neither a
 * postback nor a callback, the page translates its captions, binds the grid and writes a view
 * audit entry in four languages. The new and edit actions redirect to Profile.aspx; edit adds the
 * role id to the query string. The export reloads the roles into _listProfiles, saves a
 * timestamped .xlsx under Downloads\Excel and opens it in a new browser window through a startup
 * script.
 */
using System;
using ClosedXML.Excel;
using DevExpress.Web;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class ListProfile : BasePage
{
    /// <summary>
    /// Role table from the latest LoadListProfiles call. It is not kept between requests, so the
    /// export loads it again before use.
    /// </summary>
    private DataTable _listProfiles;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A null AcTrack means the session has expired. The user is sent to login with this page's
        // path, and nothing else runs.
        if (AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Binding and auditing run on the first load only, so a postback or callback does not log
        // a second view.
        if (!IsCallback && !IsPostBack)
        {
            LoadSettingsResx();

            LoadListProfiles();

            // Each line fills the "ViewPage" template with the "Profiles" string in one language.
            // The four results are joined with spaces into a single audit text.
            var PT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Profiles", "PT"));
            var EN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Profiles", "EN"));
            var FR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Profiles", "FR"));
            var ES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Profiles", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
        }
    }

    private void LoadSettingsResx()
    {
        setLanguageFromSelect();
        ButtonNew.Text = AccessLogic.Resources.Localization.Resx.New;
        Label28.Text = AccessLogic.Resources.Localization.Resx.Profiles;

        // Columns are matched on their Portuguese design-time captions. A column whose caption is
        // not one of these four keeps its caption.
        foreach (GridViewDataColumn column in GridViewEditService.Columns)
        {
            if (column.Caption.ToString().Equals("Nome"))
            {
                column.Caption = AccessLogic.Resources.Localization.Resx.Name;
            }
            else if (column.Caption.ToString().Equals("Descrição"))
            {
                column.Caption = AccessLogic.Resources.Localization.Resx.Description;
            }
            else if (column.Caption.ToString().Equals("Editar"))
            {
                column.Caption = AccessLogic.Resources.Localization.Resx.Edit;
            }
            else if (column.Caption.ToString().Equals("Apagar"))
            {
                column.Caption = AccessLogic.Resources.Localization.Resx.Delete;
            }

        }
    }

    protected void ButtonNew_Click1(object sender, EventArgs e)
    {
        Response.Redirect("~/Profiles/Profile.aspx");
    }

    private void LoadListProfiles()
    {
        _listProfiles = AcTrack.Roles.GetAllRoles();
        if (_listProfiles != null && _listProfiles.Rows.Count > 0)
        {
            // The role with this fixed id is removed before binding, and so also before export. It
            // never appears in the grid or the workbook. Only the first matching row is removed.
            var rows = _listProfiles.Select("idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d'");
            if (rows.Any())
            {
                _listProfiles.Rows.Remove(rows[0]);
            }
            // If GetAllRoles returns null or no rows, the grid is left unbound and keyed rows are
            // not set.
            GridViewEditService.DataSource = _listProfiles;
            GridViewEditService.KeyFieldName = "idRoles";
            GridViewEditService.DataBind();
        }
    }

    protected void ImageEditProfile_Command(object sender, CommandEventArgs e)
    {
        // The argument is read as "id;operation", so "abc;x" gives idRoles "abc". An argument with
        // no ';' leaves commandArgs with one element, and reading index 1 throws.
        string[] commandArgs = e.CommandArgument.ToString().Split(new char[] { ';' });

        string idRoles = commandArgs[0];
        string operation = commandArgs[1];

        Response.Redirect("~/Profiles/Profile.aspx?idRoles=" + idRoles);
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            LoadListProfiles();
            if (_listProfiles != null && _listProfiles.Rows.Count > 0)
            {
                string strPath = Server.MapPath("~");
                // Ensures exactly one separator before "Downloads". For example, a root of C:\site
                // becomes C:\site\Downloads\Excel.
                if (!strPath.EndsWith(@"\")) strPath = strPath + @"\";
                string strPathReports = strPath + @"Downloads\Excel";
                // The file name is the localised "Profiles" text, an underscore, a
                // yyyy-MM-dd_HHmmss timestamp and .xlsx. Two exports within the same second
                // produce the same name.
                string filename = strPathReports + @"\" + AccessLogic.Resources.Localization.Resx.Profiles + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + filename);

                XLWorkbook wb = new XLWorkbook();
                // A separate two-column table headed by localised captions, so the sheet contains
                // only the name and description of each role.
                DataTable dt = new DataTable();

                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Description, typeof(string));

                for (int i = 0; i < _listProfiles.Rows.Count; i++)
                {
                    dt.Rows.Add(new object[] { _listProfiles.Rows[i]["name"].ToString(), _listProfiles.Rows[i]["description"].ToString() });
                }

                wb.Worksheets.Add(dt, AccessLogic.Resources.Localization.Resx.Profiles);
                wb.SaveAs(filename);

                FileInfo myfile = new FileInfo(filename);
                // The open-window script is registered only when the saved file exists. PortalUrl
                // is joined to the relative folder directly, so it is expected to end with '/'.
                if (myfile.Exists)
                {
                    var url = DataLayer.PortalUrl + "Downloads/Excel/" + myfile.Name;

                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }


            }
        }
        catch (Exception ex)
        {
            // Any failure is only logged. The user gets no message and no window opens.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
