using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessUtils;
using AccessLogic;
using AccessLogic.Resources.Localization;

public partial class ReportCountPeopleByAccessZone : BasePage
{
    private DataTable dtReportCountPeopleByAccessZone
    {
        get { return (DataTable)Session["dtReportCountPeopleByAccessZone"]; }
        set { Session.Add("dtReportCountPeopleByAccessZone", value); }
    }

    private DataTable _dtDevices
    {
        get => (DataTable)Session["dtDevices"];
        set => Session.Add("dtDevices", value);
    }

    #region Page events
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }



        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            var sPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"),
                                      AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            var sEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"),
                                      AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            var sFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"),
                                      AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            var sES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"),
                                      AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859",
                                    sPT + " " + sEN + " " + sFR + " " + sES
                        , AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            Session["ReportCountPeopleByAccessZone"] = null;

            ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = DateTime.Now;

            InitData();
        }

        ReportViewer1.Report = Session["ReportCountPeopleByAccessZone"] as DevExpress.XtraReports.UI.XtraReport;
        ReportViewer1.DataBind();
    }
    #endregion


    #region Private Methods
    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();

        Label28.Text = Resx.CountByZone;
        ASPxLabelStart.Text = Resx.StartDate + ":";
        ASPxLabelEnd.Text = Resx.EndDate + ":";

        ASPxButtonReport.Text = Resx.GenerateReport;

        #region Report

        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.FirstPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PreviousPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.NextPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.LastPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndWriteToDisk;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndPresentItInANewWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                for (int j = 0; j < ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                {
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Text;
                    }
                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = Resx.Image;
                    }
                }
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Page;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Of;
            }
        }
        #endregion
    }

    private void InitData()
    {
        dtReportCountPeopleByAccessZone = new DataTable();


        if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            DtAccessZones = AcTrack.Zones.GetAllAccessZonesEnabled();
        }
        else
        {
            DtAccessZones = AcTrack.Zones.getAccessZonesByUsers(AcTrack.Users.IdUser);
        }

        ASPxComboBoxAccessZones.DataSource = DtAccessZones;
        ASPxComboBoxAccessZones.ValueField = "idAccessZones";
        ASPxComboBoxAccessZones.TextField = "name";
        ASPxComboBoxAccessZones.DataBind();
    }

    private void GenerateReport()
    {
        if (dtReportCountPeopleByAccessZone == null || dtReportCountPeopleByAccessZone.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;

            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        AccessLogic.Reporting.XtraReportCountPeople xtraReportCountPeople = new AccessLogic.Reporting.XtraReportCountPeople(AcTrack, Resx.Zone);
        xtraReportCountPeople.addReportData(dtReportCountPeopleByAccessZone,
            AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date)
            , Resx.Zone);

        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;
        ReportViewer1.Report = xtraReportCountPeople;
        Session["ReportCountPeopleByAccessZone"] = xtraReportCountPeople;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        if (ASPxComboBoxAccessZones.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher uma zona", "Error");
            return;
        }

        try
        {
            dtReportCountPeopleByAccessZone = new DataTable();

            for (DateTime date = ASPxDateEditStart.Date.Date; date < ASPxDateEditEnd.Date.Date.AddDays(1); date = date.AddDays(1))
            {
                string deviceDescription = Resx.All;

                DataTable dtResult;
                if (ASPxComboBoxAccessZones.SelectedItem.Value.ToString() == "00000000-0000-0000-0000-000000000000")
                {
                    dtResult = AcTrack.Devs.GetChartByHourCountPeople("", "", date, Convert.ToInt32(ASPxRadioButtonList.Value));
                }
                else
                {
                    string IdsDevice = "";
                    deviceDescription = ASPxComboBoxAccessZones.Text;
                    DataTable dtDevice = AcTrack.Zones.GetAllAccessZonesDevices(ASPxComboBoxAccessZones.SelectedItem.Value.ToString());

                    if (dtDevice != null && dtDevice.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtDevice.Rows.Count; i++)
                        {
                            if (IdsDevice != "")
                            {
                                IdsDevice += ", ";
                            }
                            IdsDevice += String.Format("'{0}'", dtDevice.Rows[i]["idDevices"].ToString());
                        }
                    }
                    else
                    {
                        return;
                    }


                    dtResult = AcTrack.Devs.GetChartByHourCountPeople("", IdsDevice, date, Convert.ToInt32(ASPxRadioButtonList.Value));
                }

                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    dtResult.Rows[i]["device"] = deviceDescription;

                    if (dtReportCountPeopleByAccessZone.Rows.Count == 0)
                    {
                        dtReportCountPeopleByAccessZone = dtResult.Copy();
                    }
                    else
                    {
                        foreach (DataRow newRow in dtResult.Rows)
                        {
                            dtReportCountPeopleByAccessZone.Rows.Add(newRow.ItemArray);
                        }
                    }
                }
            }

            if (dtReportCountPeopleByAccessZone.Rows.Count > 0)
            {
                DataRow newTotalRow = dtReportCountPeopleByAccessZone.NewRow();
                newTotalRow["device"] = Resx.Total;
                newTotalRow["date"] = "";
                newTotalRow["0"] = 0;
                newTotalRow["1"] = 0;
                newTotalRow["2"] = 0;
                newTotalRow["3"] = 0;
                newTotalRow["4"] = 0;
                newTotalRow["5"] = 0;
                newTotalRow["6"] = 0;
                newTotalRow["7"] = 0;
                newTotalRow["8"] = 0;
                newTotalRow["9"] = 0;
                newTotalRow["10"] = 0;
                newTotalRow["11"] = 0;
                newTotalRow["12"] = 0;
                newTotalRow["13"] = 0;
                newTotalRow["14"] = 0;
                newTotalRow["15"] = 0;
                newTotalRow["16"] = 0;
                newTotalRow["17"] = 0;
                newTotalRow["18"] = 0;
                newTotalRow["19"] = 0;
                newTotalRow["20"] = 0;
                newTotalRow["21"] = 0;
                newTotalRow["22"] = 0;
                newTotalRow["23"] = 0;
                newTotalRow["total"] = 0;

                foreach (DataRow row in dtReportCountPeopleByAccessZone.Rows)
                {
                    newTotalRow["0"] = Convert.ToInt32(newTotalRow["0"]) + Convert.ToInt32(row["0"]);
                    newTotalRow["1"] = Convert.ToInt32(newTotalRow["1"]) + Convert.ToInt32(row["1"]);
                    newTotalRow["2"] = Convert.ToInt32(newTotalRow["2"]) + Convert.ToInt32(row["2"]);
                    newTotalRow["3"] = Convert.ToInt32(newTotalRow["3"]) + Convert.ToInt32(row["3"]);
                    newTotalRow["4"] = Convert.ToInt32(newTotalRow["4"]) + Convert.ToInt32(row["4"]);
                    newTotalRow["5"] = Convert.ToInt32(newTotalRow["5"]) + Convert.ToInt32(row["5"]);
                    newTotalRow["6"] = Convert.ToInt32(newTotalRow["6"]) + Convert.ToInt32(row["6"]);
                    newTotalRow["7"] = Convert.ToInt32(newTotalRow["7"]) + Convert.ToInt32(row["7"]);
                    newTotalRow["8"] = Convert.ToInt32(newTotalRow["8"]) + Convert.ToInt32(row["8"]);
                    newTotalRow["9"] = Convert.ToInt32(newTotalRow["9"]) + Convert.ToInt32(row["9"]);
                    newTotalRow["10"] = Convert.ToInt32(newTotalRow["10"]) + Convert.ToInt32(row["10"]);
                    newTotalRow["11"] = Convert.ToInt32(newTotalRow["11"]) + Convert.ToInt32(row["11"]);
                    newTotalRow["12"] = Convert.ToInt32(newTotalRow["12"]) + Convert.ToInt32(row["12"]);
                    newTotalRow["13"] = Convert.ToInt32(newTotalRow["13"]) + Convert.ToInt32(row["13"]);
                    newTotalRow["14"] = Convert.ToInt32(newTotalRow["14"]) + Convert.ToInt32(row["14"]);
                    newTotalRow["15"] = Convert.ToInt32(newTotalRow["15"]) + Convert.ToInt32(row["15"]);
                    newTotalRow["16"] = Convert.ToInt32(newTotalRow["16"]) + Convert.ToInt32(row["16"]);
                    newTotalRow["17"] = Convert.ToInt32(newTotalRow["17"]) + Convert.ToInt32(row["17"]);
                    newTotalRow["18"] = Convert.ToInt32(newTotalRow["18"]) + Convert.ToInt32(row["18"]);
                    newTotalRow["19"] = Convert.ToInt32(newTotalRow["19"]) + Convert.ToInt32(row["19"]);
                    newTotalRow["20"] = Convert.ToInt32(newTotalRow["20"]) + Convert.ToInt32(row["20"]);
                    newTotalRow["21"] = Convert.ToInt32(newTotalRow["21"]) + Convert.ToInt32(row["21"]);
                    newTotalRow["22"] = Convert.ToInt32(newTotalRow["22"]) + Convert.ToInt32(row["22"]);
                    newTotalRow["23"] = Convert.ToInt32(newTotalRow["23"]) + Convert.ToInt32(row["23"]);
                    newTotalRow["total"] = Convert.ToInt32(newTotalRow["total"]) + Convert.ToInt32(row["total"]);
                }

                dtReportCountPeopleByAccessZone.Rows.Add(newTotalRow);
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
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    #endregion

    #region Component Designer generated code
    ///<summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    ///</summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    public new MasterPage Master => (MasterPage)base.Master;
    #endregion

    #region Controls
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
    protected DevExpress.Web.ASPxLabel ASPxLabelAccessZones;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxAccessZones;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
    protected DevExpress.Web.ASPxLabel ASPxLabelStart;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
    protected DevExpress.Web.ASPxLabel ASPxLabelEnd;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEnd;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    #endregion
}
