/*
 * Builds an employee movements report for a date range chosen by a logged-in user, with employees
 * picked from a tree inside a dropdown. On the first non-postback load the page writes an audit
 * entry in four languages and a visit log, sets the date range to the current month so far, and
 * creates an empty movements table kept in session. When the generate button is clicked, the
 * table's rows are cleared and refilled, one query per selected employee, with computed text
 * columns added to each row. The filled table is handed to an XtraReport, which is also stored in
 * session so that every later request can rebind it to the viewer.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using AccessLogic;
using AccessUtils;


public class EmployeesListAllMovs : BasePage
{



    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not a wired control field; Page_Load finds it inside the ddNodes dropdown template the first
    /// time it is needed on each page instance.
    /// </summary>
    private ASPxTreeList TreeDeps;

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelStart;
    protected ASPxDateEdit ASPxDateEditStart;
    protected ASPxLabel ASPxLabelEnd;
    protected ASPxDateEdit ASPxDateEditEnd;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    #region Methods

    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is attached before the Load event
    /// is raised.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    #endregion

    /// <summary>
    /// Movements table stored in session under "dtMovs". It reads back as null until InitData has
    /// run in this session, and each set replaces the stored table.
    /// </summary>
    private DataTable dtMovs
    {
        get
        {
            return (DataTable)Session["dtMovs"];
        }
        set
        {
            Session.Add("dtMovs", value);
        }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // An expired session, or no AcTrack, sends the user to the login page with the current
        // path.
        if (Session.IsNewSession || AcTrack==null){
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
        else{
            if (TreeDeps == null){
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The tree is rebound on every request, postbacks and callbacks included, so its nodes
            // are there when the click handler reads the selection.
            TreeDeps.DataSource = DtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // First GET only: audit, log, clear any stored report, set the default dates and build
            // an empty table.
            if (!IsCallback && !IsPostBack){
                
                TreeDeps.ExpandAll();

                // Each message puts the report name into the "ViewPage" template in one language;
                // the four are joined with spaces into a single audit text.
                string messagePT = string.Format(AcTrack.Rm_GetString(@"ViewPage", "PT"), AcTrack.Rm_GetString(@"ReportSummaryEmployees", "PT"));

                string messageEN = string.Format(AcTrack.Rm_GetString(@"ViewPage", "EN"), AcTrack.Rm_GetString(@"ReportSummaryEmployees", "EN"));

                string messageFR = string.Format(AcTrack.Rm_GetString(@"ViewPage", "FR"), AcTrack.Rm_GetString(@"ReportSummaryEmployees", "FR"));

                string messageES = string.Format(AcTrack.Rm_GetString(@"ViewPage", "ES"), AcTrack.Rm_GetString(@"ReportSummaryEmployees", "ES"));

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", messagePT + " " + messageEN + " " + messageFR + " " + messageES, AcTrack.Users.IdUser, "Portal");

                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                Session["EmployeesListAllMovs"] = null;
                // The range defaults from day 1 of the current month to now; loaded on day 17, it
                // runs from day 1 to day 17 of that month.
                ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ASPxDateEditEnd.Date = DateTime.Now;
                InitData();
            }
            // Runs on every request. The report is null after a first load, so the viewer stays
            // empty until a report has been generated.
            ReportViewer1.Report = Session["EmployeesListAllMovs"] as XtraReport;
            ReportViewer1.DataBind();
        }
    }

    /// <summary>
    /// Sets the language first, then the labels. Each toolbar item is matched by the text of its
    /// ItemKind and cast to its button, label or combo type; in the SaveFormat combo, the "txt" and
    /// "png" entries are renamed.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resources.Localization.Resx.Movements;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxLabelStart.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabelEnd.Text = Resources.Localization.Resx.EndDate + ":";

        ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
		{
           if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search")){
               ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.FirstPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.PreviousPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.NextPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.LastPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.ExportReportAndWriteToDisk;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow")){
                ((DevExpress.XtraReports.Web.ReportToolbarButton)(ReportToolbar1.Items[i])).ToolTip = Resources.Localization.Resx.ExportReportAndPresentItInANewWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int j = 0; j < ((DevExpress.XtraReports.Web.ReportToolbarComboBox)(ReportToolbar1.Items[i])).Elements.Count; j++)
                {
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)(ReportToolbar1.Items[i])).Elements[j].Value.Equals("txt"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)(ReportToolbar1.Items[i])).Elements[j].Text = Resources.Localization.Resx.Text;
                    }
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)(ReportToolbar1.Items[i])).Elements[j].Value.Equals("png"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)(ReportToolbar1.Items[i])).Elements[j].Text = Resources.Localization.Resx.Image;
                    }
                }
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel")){
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)(ReportToolbar1.Items[i])).Text = Resources.Localization.Resx.Page;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel")){
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)(ReportToolbar1.Items[i])).Text = Resources.Localization.Resx.Of;
            }
		}


    }

    /// <summary>
    /// Queries a fixed id over an instant-long interval only to get the result's columns, then
    /// clears the rows and appends four computed columns. Their order matters: AddEmployeeMovements
    /// fills rows by position.
    /// </summary>
    private void InitData()
    {
        dtMovs = AcTrack.EmployeeMoviments.GetEmployeeALLMovimentsFrominterval("2f890c23-f934-4b95-ad6d-8a7cbda52b22", DateTime.Now, DateTime.Now);
        dtMovs.Rows.Clear();
        dtMovs.Columns.Add("extraInfo", typeof(string));
        dtMovs.Columns.Add("date1", typeof(DateTime));
        dtMovs.Columns.Add("date2", typeof(DateTime));
        dtMovs.Columns.Add("movimentDirection", typeof(string));
    }

    /// <summary>
    /// Appends the movements of one employee to dtMovs. Any exception is logged and swallowed, and
    /// rows added before the failure stay in the table.
    /// </summary>
    private void AddEmployeeMovements(string idEmployee)
    {
        try{
            
            // The end day is widened to its last second: an end date of day 10 becomes day 10
            // 00:00, plus one day, minus one second, which is 23:59:59 on day 10.
            DataTable dtMovsLocal = AcTrack.EmployeeMoviments.GetEmployeeALLMovimentsFrominterval(idEmployee, ASPxDateEditStart.Date.Date, ASPxDateEditEnd.Date.Date.AddDays(1).AddSeconds(-1));

            if (dtMovsLocal != null)
            {
                
                for (int i = 0; i < dtMovsLocal.Rows.Count; i++)
                {
                    string _accept=string.Empty;
                    // The "ignored" flag becomes the text "Ignorado" or "Aceite".
                    if (Convert.ToBoolean(dtMovsLocal.Rows[i]["ignored"])){
                        _accept= "Ignorado";
                    }
                    else{
                        _accept = "Aceite";
                    }
                    string _time = Convert.ToDateTime(dtMovsLocal.Rows[i]["date"]).ToString("HH:mm:ss");
                    string _date= Convert.ToDateTime(dtMovsLocal.Rows[i]["date"]).ToString("dd-MM-yyyy");
                    string _mov_dir_text = "";
                    // The default is replaced by the row's value. An id that matches none of the
                    // three known ids keeps its value but gets an empty direction text.
                    string _mov_dir_Id = "6140760b-0c4b-46d3-9cf9-4b00e8ffb793";
                    try{
                        
                        _mov_dir_Id = dtMovsLocal.Rows[i]["idMovimentsDirection"].ToString();
                        if (_mov_dir_Id == "6140760b-0c4b-46d3-9cf9-4b00e8ffb793"){
                            _mov_dir_text = "Entrada/Saída";
                        }
                        else if (_mov_dir_Id == "9e2bd17b-a423-48be-b412-8d1b898cd3df"){
                            _mov_dir_text = "Entrada";
                        }
                        else if (_mov_dir_Id == "d4a7affe-5bb3-421f-a164-9165291a737f"){
                            _mov_dir_text = "Saída";
                        }
                    }
                    catch{
                        _mov_dir_text = "";
                    }
                    string _del_name = dtMovsLocal.Rows[i]["deviceName"].ToString();
                    // Stays -1 when doorID is missing or not numeric, and only a positive id leads
                    // to a door lookup.
                    int _doorID = -1;
                    try
                    {
                        _doorID = Convert.ToInt32(dtMovsLocal.Rows[i]["doorID"]);
                    }
                    catch
                    {

                    }
                    if (_doorID > 0)
                    {
                        string idDevices = dtMovsLocal.Rows[i]["idDevices"].ToString();
                        // Looks up the door by device and door number. Device "Gate" with door 2
                        // gives "Gate - <doorName>" when found, or "Gate - 2" when not.
                        DataTable dt_doors = AcTrack.Devs.GetInbioDoorName(idDevices, _doorID);
                        if (dt_doors != null && dt_doors.Rows.Count > 0)
                        {
                            _del_name = _del_name + " - " + dt_doors.Rows[0]["doorName"].ToString();
                        }
                        else
                        {
                            _del_name = _del_name + " - " + _doorID;
                        }
                    }
                    
                    // Values are matched to columns by position. The first 22 follow the schema
                    // from InitData's query, and the last four go into extraInfo, date1, date2 and
                    // movimentDirection, in that order.
                    dtMovs.Rows.Add(new object[] { dtMovsLocal.Rows[i]["idEmployees"], dtMovsLocal.Rows[i]["number"], dtMovsLocal.Rows[i]["name"], dtMovsLocal.Rows[i]["depName"], dtMovsLocal.Rows[i]["idMoviments"], dtMovsLocal.Rows[i]["idEmployee"], dtMovsLocal.Rows[i]["day"], dtMovsLocal.Rows[i]["month"], dtMovsLocal.Rows[i]["year"], dtMovsLocal.Rows[i]["date"], dtMovsLocal.Rows[i]["movimentType"], _mov_dir_Id, dtMovsLocal.Rows[i]["mtName"], dtMovsLocal.Rows[i]["device"], _del_name, string.Empty, dtMovsLocal.Rows[i]["ignored"], dtMovsLocal.Rows[i]["idDoor"], dtMovsLocal.Rows[i]["doorID"], dtMovsLocal.Rows[i]["idDevices"], dtMovsLocal.Rows[i]["eventType"], dtMovsLocal.Rows[i]["workCode"], _accept, _time, _date, _mov_dir_text });
                }
            }
        }
        catch (Exception ex){
            AccessUtils.AccessUtils.Log.Error("RepEmployessListAllMovs: error getting information about employee: " + idEmployee, ex);
        }
        
    }

    /// <summary>
    /// Scans dtMovs row by row, comparing the "idEmployee" column as a string; an empty table gives
    /// false.
    /// </summary>
    private bool containIdEMployee(string idEmployee)
    {
        for (int i = 0; i < dtMovs.Rows.Count; i++)
        {
            if (dtMovs.Rows[i]["idEmployee"].ToString() == idEmployee)
                return true;
        }
        return false;
    }

    /// <summary>
    /// With no rows, or no table, it hides the viewer and toolbar and shows an info alert.
    /// Otherwise it builds the report from the table and the selected dates, shows it, and stores
    /// it in session for later requests.
    /// </summary>
    private void GenerateReport()
    {
        if(dtMovs==null || dtMovs.Rows.Count==0){
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        AccessLogic.Reporting.EmplNotTratedMovsXtraReport xReport = new AccessLogic.Reporting.EmplNotTratedMovsXtraReport(AcTrack);
        xReport.addData(dtMovs, ASPxDateEditStart.Date, ASPxDateEditEnd.Date);
        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = xReport;
        Session["EmployeesListAllMovs"] = xReport;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // A start date later than the end date is rejected before any data is touched.
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date){
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        try {
            // Rows are cleared first, so each click replaces the previous results rather than
            // adding to them.
            dtMovs.Rows.Clear();
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes()){
                // Only node keys found in LoggedEmployeeEmployees are queried; any other selected
                // node is skipped. The key is quoted inside the filter expression.
                DataRow[] resultados = LoggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                if(resultados.Length>0){
                    AddEmployeeMovements(node.Key); 
                }
            }
            
            // No rows were found: the stored and displayed report are cleared, and GenerateReport
            // then shows the no-data alert.
            if(dtMovs.Rows.Count==0){
                Session["EmployeesListAllMovs"] = null;
                ReportViewer1.Report = null;
                GenerateReport();
                return;
            }
            GenerateReport();
        }
        catch (Exception ex){
            // Any failure is logged with an empty message, and the user sees no alert.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    /// <summary>
    /// Returns base.Master cast to MasterPage.
    /// </summary>
    public MasterPage Master
    {
        get
        {
            return ((MasterPage)(base.Master));
        }
    }
}
