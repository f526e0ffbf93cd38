/*
 * Lists visitors in a DevExpress grid, lets the user activate or deactivate them, opens the detail
 * form for editing or creating a visitor, and exports numbers and names to Excel. Page_Load first
 * checks the session and module access, then on the first request fills the grid through
 * RefreshGridView. RefreshGridView stores the query result in the session table dtFilterVisitors,
 * and every later request rebinds the grid from that copy. The activate and deactivate handlers
 * change a visitor and then reload the table, and the export reads the same session rows.
 */
using AccessLogic.BusinessLogic;
using static AccessUtils.AccessUtils;
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web.UI;

public partial class VisitorsList : BasePage
{


    #region ViewState    

    /// <summary>
    /// Despite the region name, this is stored in Session under "dtFilterVisitors", so it survives
    /// postbacks and callbacks. It stays null until RefreshGridView has run in the session.
    /// </summary>
    private DataTable dtFilterVisitors
    {
        get { return (DataTable)Session["dtFilterVisitors"]; }
        set { Session.Add("dtFilterVisitors", value); }
    }

    #endregion

    /// <summary>
    /// InitializeComponent runs before base.OnInit so that Page_Load is attached before the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
        // A new session or a missing AcTrack redirects to login with the current path, and the
        // return stops the code below, which dereferences AcTrack.
        if (Session.IsNewSession || AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The "sport" query value decides which module gates the page: true requires ModuleSport,
        // while absent or false requires ModuleVisitors. Convert.ToBoolean throws FormatException
        // for text other than true or false, such as "1".
        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        loadLanguageResources();

        // This runs only on the first plain request, because callbacks and postbacks reuse the
        // session table.
        if (!IsCallback && !IsPostBack)
        {

            // ButtonNew is hidden unless the user's role list contains this exact identifier.
            if (!AcTrack.Users.FunctionsRoles.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b764"))
            {
                ButtonNew.Visible = false;
            }

            // Salvar LOG
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);


            // Preenche o datasource
            RefreshGridView();
        }

        // The grid needs its data source again on every request, including callbacks for paging or
        // sorting. On the first request this binds a second time, right after RefreshGridView. An
        // empty table is skipped here.
        if (dtFilterVisitors != null && dtFilterVisitors.Rows.Count != 0)
        {
            ASPxGridView1.DataSource = dtFilterVisitors;
            ASPxGridView1.KeyFieldName = "idVisitors";
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Ativa o Registro que esta desativado
    /// </summary>
    protected void ImageButtonEnable_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Only the first ';'-separated part of CommandArgument is the id, so "42;x" gives "42";
        // text without ';' is used whole.
        string idVisitors = e.CommandArgument.ToString().Split(';')[0];
        int ret = AcTrack.Visitors.ActiveInactiveVisitor(idVisitors, true);

        // A negative result means failure. The early return skips the refresh, so the grid keeps
        // its old rows.
        if (ret >= 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.VisitorActivated, "Success", "");
        }
        else
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.AnErrorOccurredWhenRegisteringInTheDatabaseTryAgain, "Error", "");
            return;
        }

        RefreshGridView();
    }

    /// <summary>
    /// Desativa o registro caso esed esteja Ativo
    /// </summary>
    protected void ImageButtonDisable_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string idVisitors = e.CommandArgument.ToString().Split(';')[0];
        int ret = AcTrack.Visitors.ActiveInactiveVisitor(idVisitors, false);
        if (ret >= 0)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.VisitorDeactivated, "Success", "");
        }
        else
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.AnErrorOccurredWhenRegisteringInTheDatabaseTryAgain, "Error", "");
            return;
        }
        RefreshGridView();
    }

    private void RefreshGridView()
    {
        // The checkbox state is the only varying argument. The result is kept in session so that
        // Page_Load and the Excel export use the same rows.
        dtFilterVisitors = AcTrack.Visitors.GetVisitors("-3", ASPxCheckBoxDisable.Checked, "-3", false, true);

        ASPxGridView1.DataSource = dtFilterVisitors;
        ASPxGridView1.KeyFieldName = "idVisitors";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Edição dos visitantes
    /// </summary>
    protected void ImageEditUsers_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Unlike enable and disable, edit passes the whole CommandArgument unsplit as the query
        // id.
        string idVisitors = e.CommandArgument.ToString();
        Response.Redirect("~/Visitors/VisitorsDetails.aspx?idVisitors=" + idVisitors);
    }


    /// <summary>
    /// Novo visitante
    /// </summary>
    protected void ButtonNew_Click(object sender, System.EventArgs e)
    {

        this.Page.Response.Redirect("~/Visitors/VisitorsDetails.aspx");
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {

        // Only data rows have template controls. The row's id is copied into a "rowId" attribute
        // on the edit button of the "edit" column.
        if (e.RowType == GridViewRowType.Data)
        {
            ASPxGridView grid = sender as ASPxGridView;
            string idVisitors = grid.GetRowValues(e.VisibleIndex, new string[] { "idVisitors" }).ToString();
            GridViewDataColumn dataColumn = grid.Columns["edit"] as GridViewDataColumn;
            System.Web.UI.WebControls.ImageButton imageButton = grid.FindRowCellTemplateControl(e.VisibleIndex, dataColumn, "ImageEditUsers") as System.Web.UI.WebControls.ImageButton;
            imageButton.Attributes.Add("rowId", idVisitors);
        }
    }


    protected void ASPxCheckBoxDisable_CheckedChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {

        System.Web.UI.WebControls.ImageButton imageButtonEnable = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (DevExpress.Web.GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonEnable");
        System.Web.UI.WebControls.ImageButton imageButtonDisable = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (DevExpress.Web.GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonDisable");

        // Rows without the btEnableDisable template return null here, so the method leaves before
        // touching either button.
        if(imageButtonEnable == null || imageButtonDisable == null) 
        { 
            return;
        }
        
        if (e.RowType != GridViewRowType.Data)
        {
            return;
        }

        // Visibility follows the checkbox, not each row's own state: when it is checked, every row
        // shows only Enable; otherwise every row shows only Disable.
        if (ASPxCheckBoxDisable.Checked)
        {
            imageButtonEnable.Visible = true;
            imageButtonDisable.Visible = false;
        }
        else
        {
            imageButtonEnable.Visible = false;
            imageButtonDisable.Visible = true;
        }

    }

    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            // With no session rows the export silently does nothing.
            if (dtFilterVisitors != null && dtFilterVisitors.Rows.Count > 0)
            {

                // The target is "<site root>\Downloads\Excel\<Visitors
                // resource>_yyyy-MM-dd_HHmmss.xlsx". The trailing-backslash check avoids a doubled
                // or missing separator.
                var _path = Server.MapPath("~");

                if (!_path.EndsWith("\\"))
                {
                    _path += "\\";
                }
                _path += "Downloads\\Excel";

                string filename = _path + "\\";


                filename += AccessLogic.Resources.Localization.Resx.Visitors + "_";
                // File names are unique only to the second, so two exports in the same second
                // target the same file.
                filename += DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + filename);

                // Create a new workbook
                var wb = new XLWorkbook();

                // ClosedXML - https://github.com/ClosedXML/ClosedXML/wiki/Adding-a-DataTable-to-a-Worksheet

                var dt = new DataTable();
                // Number is typed Int32, so the string values added below are converted by the
                // DataTable. A non-numeric number throws and is only logged by the catch.
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(Int32));
                dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(String));

                for (int i = 0; i < dtFilterVisitors.Rows.Count; i++)
                {
                    dt.Rows.Add(dtFilterVisitors.Rows[i]["number"].ToString(), dtFilterVisitors.Rows[i]["name"].ToString());
                }

                // Add a DataTable as a worksheet
                wb.Worksheets.Add(dt, AccessLogic.Resources.Localization.Resx.Visitors);

                // Save the excel file
                wb.SaveAs(filename);

                // The window opens only if the file was written. The URL mirrors the
                // Downloads/Excel folder under PortalUrl.
                var fileinfo = new FileInfo(filename);
                if (fileinfo.Exists)
                {
                    var url = this.DataLayer.PortalUrl + "Downloads/Excel/" + fileinfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure is only logged, and the user gets no alert.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
