using System;
using System.Web.UI;
using System.Data;
using AccessUtils;
using AccessLogic.Resources.Localization;
using AccessLogic.Reporting;
using System.Collections;
using DevExpress.Web;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;

public partial class ReportVisitorsAccess : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabelStart;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
    protected DevExpress.Web.ASPxLabel ASPxLabelEnd;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEnd;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    private System.Data.DataTable dtReportVisitorsAccess
    {
        get { return (System.Data.DataTable)Session["dtReportVisitorsAccess"]; }
        set { Session.Add("dtReportVisitorsAccess", value); }
    }

    private DataTable dtVisitors
    {
        get { return (DataTable)Session["dtVisitors"]; }
        set { Session.Add("dtVisitors", value); }
    }


    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: Esta llamada es requerida por el Diseñador de Web Forms de ASP.NET.
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Método necesario para admitir el Diseñador. No se puede modificar
    /// el contenido de este método con el editor de código.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        //Translate to selected language
        loadLanguageResources();

        if(Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else
        {
            if (!AcTrack.ModuleVisitors)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }

        if (!IsCallback && !IsPostBack)
        {
            //Save Log
            string module = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string module1 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string module2 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string module3 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859",
                                      module + " " + module1 + " " + module2 + " " + module3,
                                      AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["ReportVisitorsAccess"] = null;

            ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = DateTime.Now;

            InitData();

        }
        ReportViewer1.Report = Session["ReportVisitorsAccess"] as XtraReport;
        ReportViewer1.DataBind();



    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        this.Label28.Text =Resx.GuestAccess;
        this.ASPxLabel1.Text = AccessLogic.Resources.Localization.Resx.Visitors + ":";
        this.ASPxLabelStart.Text = Resx.StartDate+":";
        this.ASPxLabelEnd.Text = Resx.EndDate+":";
        this.ASPxButtonReport.Text = Resx.GenerateReport;
        

        for (int i = 0; i < this.ReportToolbar1.Items.Count; i++)
        {
            //SEARCH BUTTON
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ShowSearchWindow;
            }
            //PRINT REPORT
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintReport;
            }
            //PRINT CUR PAGE
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintCurrentPage;
            }
            //PAGE FIRST
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.FirstPage;
            }
            //PAGE PREV
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PreviousPage;
            }
            //PAGE NEXT
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.NextPage;
            }
            //PAGE LAST
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.LastPage;
            }
            //EXPORT DOC
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndWriteToDisk;
            }
            //EXPORT OPEN
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndPresentItInANewWindow;
            }
            //EXPORT COMBO
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int j = 0; j < ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                {
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                    {
                        ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Text;
                    }
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                    {
                        ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Image;
                    }
                }
            }
            //PAGE STATUS
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Page;
            }
            //PAGE OF
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Of;
            }
            
        }
    }

    private void InitData()
    {
        dtReportVisitorsAccess = new DataTable();
        dtReportVisitorsAccess.Columns.Add("dateDevice", typeof(string));
        dtReportVisitorsAccess.Columns.Add("Access", typeof(string));
        dtReportVisitorsAccess.Columns.Add("nameDevice", typeof(string));
        dtReportVisitorsAccess.Columns.Add("locationDevice", typeof(string));
        dtReportVisitorsAccess.Columns.Add("company", typeof(string));
        dtReportVisitorsAccess.Columns.Add("name", typeof(string));
        dtReportVisitorsAccess.Columns.Add("number", typeof(int));
        dtReportVisitorsAccess.Columns.Add("idCardRequisition", typeof(string));
        dtReportVisitorsAccess.Columns.Add("infoString", typeof(string));
        
        dtVisitors = AcTrack.Visitors.GetVisitors("-3", false, "-3", false, false);

        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        listBox.Items.Clear();
        listBox.DataSource = dtVisitors;
        listBox.ValueField = "idVisitors";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    private DataRow GetEmployeeInfo(string idTemp)
    {
        DataRow[] dr = LoggedEmployeeEmployees.Select("idEmployees = '" + idTemp + "'");
        if (dr == null) { return null; }
        if (dr.Length == 0) { return null; }
        return dr[0];
    }

    private void filldatatable(string TypeMovement, string Date, string device, string Location, string VisitorName, int number,string company, string infoString)
    {
        DataRow dr = dtReportVisitorsAccess.NewRow();
        dr["dateDevice"] = Date;
        dr["Access"] = TypeMovement;
        dr["nameDevice"] = device;
        dr["locationDevice"] = Location;
        dr["company"] = company;
        dr["number"] = number;
        dr["name"] = VisitorName;
        dr["infoString"] = infoString;
        dtReportVisitorsAccess.Rows.Add(dr);
    }

    private void GenerateReport()
    {
        if (dtReportVisitorsAccess == null || dtReportVisitorsAccess.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        AcessVisitorsDeviceReport accvisdevrep = new AcessVisitorsDeviceReport(AcTrack);
        accvisdevrep.addReportData(dtReportVisitorsAccess, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date));

        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = accvisdevrep;
        Session["ReportVisitorsAccess"] = accvisdevrep;
    }


    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        try
        {
            var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
                return;
            }


            dtReportVisitorsAccess.Rows.Clear();

            string idsVisitors = "";
            ArrayList arrVisitors = new ArrayList();

            foreach (ListEditItem listItem in listBox.SelectedItems)
            {
                idsVisitors += idsVisitors == "" ? string.Format(@"'{0}'", listItem.Value) : string.Format(", '{0}'", listItem.Value);
                arrVisitors.Add(listItem.Value.ToString());
            }

            if(arrVisitors.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Error", "");
                return;
            }

            DateTime initialdate = this.ASPxDateEditStart.Date.Date;
            DateTime finaldate = this.ASPxDateEditEnd.Date.Date.AddDays(1).AddSeconds(-1);




            DataTable dtRegistersIDS = AcTrack.VisitorMoviments.GetMovimentVisitorsFromPeriod(idsVisitors, initialdate, finaldate);

            if (dtRegistersIDS != null && dtRegistersIDS.Rows.Count > 0)
            {
                foreach (string idVisitor in arrVisitors)
                {

                    DataRow[] movimentsRegister = dtRegistersIDS.Select("idVisitors = '" + idVisitor + "'");
                    
                    if (movimentsRegister == null || movimentsRegister.Length == 0)
                    {
                        continue;
                    }
                    foreach (DataRow drEvent in movimentsRegister)
                    {
                        
                        var movementType = drEvent["movimentType"].ToString();
                        string TypeMovement;
                        if (movementType == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        {
                            TypeMovement = "Autorizado";
                        }
                        else
                        {
                            TypeMovement = "Negado";
                        }

                        string Location = drEvent["location"].ToString();
                        string Date = drEvent["date"].ToString();
                        string IdVisitors = drEvent["name"].ToString();
                        string device = drEvent["deviceName"].ToString();
                        string empresa = CryptorEngine.Decrypt(drEvent["company"].ToString());
                        int number = Convert.ToInt32( drEvent["number"].ToString());

                        int doorID;
                        try
                        {
                            doorID = Convert.ToInt32(drEvent["doorID"]);
                        }
                        catch
                        {
                            doorID = -1;
                        }

                        if (doorID > 0)
                        {
                            string deviceUniqueID = drEvent["device"].ToString();
                            var doorsDT = AcTrack.Devs.GetInbioDoorName(deviceUniqueID, doorID);
                            
                            
                            if (doorsDT != null && doorsDT.Rows.Count > 0)
                            {
                                device =  device + " - " + doorsDT.Rows[0]["doorName"].ToString();
                            }
                            else
                            {
                                device = device + " - " + doorID;
                            }
                            
                        }
                        

                        filldatatable(TypeMovement, Date, device, Location, IdVisitors, number, empresa,drEvent["infoString"].ToString());


                    }

                }

            }

            GenerateReport();




        }

        catch (Exception exc)
        {
            AccessUtils.AccessUtils.Log.Error("", exc);
        }


    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

}
