using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using AccessLogic.Reporting;
using AccessUtils;
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using System.Web.UI;
using AccessLogic.Resources.Localization;
using AccessLogic;

public class EmployeesDetails : BasePage
{
    protected global::System.Web.UI.WebControls.Label lblAccountType;
    protected global::System.Web.UI.WebControls.TextBox txtLName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected global::System.Web.UI.WebControls.TextBox txtAddress1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    private ASPxTreeList TreeDeps;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Panel MainPanel;
    protected global::System.Web.UI.WebControls.Panel GridPanel;
    protected global::System.Web.UI.WebControls.Image ImageTitle;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxButton ASPxButtonReport;
    protected ReportToolbar ReportToolbar1;
    protected ReportViewer ReportViewer1;

    private DataTable dtAllEmployeesDetails
    {
        get { return (DataTable)Session["dtAllEmployeesDetails"]; }
        set
        {
            Session.Remove("dtAllEmployeesDetails");
            Session.Add("dtAllEmployeesDetails", value);
        }
    }

    private DataTable emplToShow
    {
        get { return (DataTable)Session["emplToShow"]; }
        set
        {
            Session.Remove("emplToShow");
            Session.Add("emplToShow", value);
        }
    }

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
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += new EventHandler(Page_Load);
    }
    #endregion


    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string messageViewPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string messageViewEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string messageViewFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string messageViewES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", messageViewPT + " " + messageViewEN + " " + messageViewFR + " " + messageViewES, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
            
            Session["EmployeesDetails"] = null;
            dtAllEmployeesDetails = AcTrack.Employees.GetAllEmployeesDetails(AcTrack.Users.IdUser, false);
        }

        ReportViewer1.Report = Session["EmployeesDetails"] as XtraReport;
        ReportViewer1.DataBind();
    }


    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.ReportSummaryEmployees;
        
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;

        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.FirstPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PreviousPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.NextPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.LastPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip =Resx.ExportReportAndWriteToDisk;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndPresentItInANewWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat")) { 
                for (int j = 0; j < ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count;j++) {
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
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Page;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Of; 
            }           
        }
    }


    private void GenerateReport()
    {
        if (emplToShow == null || emplToShow.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        EmployeesDetailXtraReport report1 = new EmployeesDetailXtraReport(AcTrack);

        report1.addData(emplToShow, new Dictionary<string, bool>(), new ArrayList());
        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = report1;
        Session["EmployeesDetails"] = report1;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            emplToShow = dtAllEmployeesDetails.Clone();
            emplToShow.Rows.Clear();

            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                string nodeKey = node.Key == null ? null : node.Key.Replace("'", "''");
                DataRow[] emplRow = dtAllEmployeesDetails.Select("idEmployees = '" + nodeKey + "'");
                if (emplRow.Length > 0)
                {
                    emplToShow.Rows.Add(emplRow[0].ItemArray);
                }
            }
            if (emplToShow == null || emplToShow.Rows.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Error", "");
                return;
            }
            GenerateReport();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ReportViewer thisViewer = (ReportViewer)sender;
        // Remove a report from the viewer.
        thisViewer.Report = null;
    }

    public new MasterPage Master
    {
        get { return (MasterPage)(object)base.Master; }
    }
}
