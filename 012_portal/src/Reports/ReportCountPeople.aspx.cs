/*
 * Builds a report of hourly people counts for the devices and date range picked on the page. On
 * the first request the device list box is filled from the user's devices, with extra entries for
 * door configurations. Clicking generate collects the counts for each selected device and day into
 * a table kept in session, adds a total row, and builds the report. The built report is stored in
 * session so that every later postback or callback hands it back to the viewer in Page_Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccessLogic.Reporting;
using DataLayer;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using AccessLogic.Resources.Localization;
using AccessUtils;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ReportCountPeople : BasePage
{
    /// <summary>
    /// Holds the collected count rows in session under its own key, separate from the
    /// "ReportCountPeople" key that holds the built report; Session.Add replaces any earlier value.
    /// </summary>
    private DataTable dtReportCountPeople
    {
        get => (DataTable)Session["dtReportCountPeople"];
        set => Session.Add("dtReportCountPeople", value);
    }

    /// <summary>
    /// Device list shown in the list box, kept in session so it lasts across requests.
    /// </summary>
    private DataTable _dtDevices
    {
        get => (DataTable)Session["dtDevices"];
        set => Session.Add("dtDevices", value);
    }


    /// <summary>
    /// Registers Page_Load before the base init runs, so the handler is in place when the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += Page_Load;
    }

    #region Methods

    /// <summary>
    /// The session check comes first, so nothing else runs for an expired or missing login. Labels
    /// are set again on every request, while auditing, the default dates and the list box are set
    /// only on the first GET.
    /// </summary>
    void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired",Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // The same audit text is built in each of the four languages and joined with spaces
            // into one audit entry.
            string pt = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string en = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string fr = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string es = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", pt +" "+ en+" "+ fr+" " + es, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            // Clears any report left from an earlier visit so the viewer starts empty; for
            // example, on 15 March the range defaults to 1 March through now.
            Session["ReportCountPeople"] = null;
            ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year,DateTime.Now.Month, 1);
            ASPxDateEditEnd.Date = DateTime.Now;
            InitData();
        }

        // Runs on every request so that paging and export callbacks find the report built by the
        // last generate click.
        ReportViewer1.Report = Session["ReportCountPeople"] as XtraReport;
        ReportViewer1.DataBind();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        #region Labels etc

        Label28.Text = Resx.CountEntriesExits;
        ASPxLabel1.Text = Resx.Devices + ":";
        ASPxLabelStart.Text = Resx.StartDate + ":";
        ASPxLabelEnd.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
        #region ReportToolbar language
        // Each toolbar item's kind is compared as text, and the item is then cast to the button,
        // combo box or label type for that kind to set its localized text.
        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.Search.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ShowSearchWindow;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.PrintReport.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintReport;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.PrintPage.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PrintCurrentPage;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.FirstPage.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.FirstPage;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.PreviousPage.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.PreviousPage;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.NextPage.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.NextPage;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.LastPage.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.LastPage;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.SaveToDisk.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndWriteToDisk;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.SaveToWindow.ToString()))
                ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = Resx.ExportReportAndPresentItInANewWindow;
            // In the save-format combo box only the "txt" and "png" entries are relabeled; the
            // others keep their default text.
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.SaveFormat.ToString()))
            {
                for (int k = 0; k < ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; k++)
                {
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Value.Equals("txt"))
                    {
                        ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Text = Resx.Text;
                    }
                    if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Value.Equals("png"))
                    {
                        ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[k].Text = Resx.Image;
                    }
                }
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.PageLabel.ToString()))
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Page;
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals(ReportToolbarItemKind.OfLabel.ToString()))
                ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = Resx.Of;
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Resets the collected table to an empty one with no columns; AddDeviceCounts later takes its
    /// schema from the first result it copies in.
    /// </summary>
    private void InitData()
    {
        dtReportCountPeople = new DataTable();

        // The list box lives inside the dropdown editor, so it has to be found by its id. Its
        // values come from the idDevices column, which for door rows holds "deviceId doorNumber".
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetDevices();
        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    private void loadInitialData()
    {
    }

    /// <summary>
    /// Builds the list box source from enabled devices only, with one row per device and, for two
    /// fixed device types, one more row per door configuration.
    /// </summary>
    private void GetDevices()
    {
        DataTable dtd;
        // Unless the user's role id equals this fixed id, only the devices tied to the user are
        // fetched; for that role a copy of the full device table is used.
        if(AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
            dtd = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        else
            dtd = AcTrack.Devs.DtDevices.Copy();

        _dtDevices = new DataTable();
        _dtDevices.Columns.Add("idDevices", typeof(string));
        _dtDevices.Columns.Add("name", typeof(string));
        _dtDevices.Columns.Add("nameDevice", typeof(string));

        _dtDevices.Columns.Add("type", typeof(string));
        _dtDevices.Columns.Add("location", typeof(string));
        for (int i = 0; i < dtd.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dtd.Rows[i]["enable"]) == true)
            {
                string idDevice = dtd.Rows[i]["idDevices"].ToString();
                // The nameDevice column always holds the plain device name, even on door rows
                // whose display name has the door name appended.
                _dtDevices.Rows.Add(dtd.Rows[i]["idDevices"], dtd.Rows[i]["name"].ToString(),dtd.Rows[i]["name"].ToString(),
                                        dtd.Rows[i]["type"].ToString(), dtd.Rows[i]["location"].ToString());
                if (dtd.Rows[i]["type"].ToString() == "57da021f-b2a9-4104-93c2-f4a38d73524b" ||
                    dtd.Rows[i]["type"].ToString() == "304014cd-fdd7-4996-ad41-fdcd0e1455f0")
                {
                    // A null configuration result adds no door rows; the device row above is still
                    // kept.
                    DataTable dtConfiguration = AcTrack.Devs.getDevicesInbioConfigurations(idDevice);

                    if (dtConfiguration != null)
                    {
                        for (int j = 0; j < dtConfiguration.Rows.Count; j++)
                        {
                            // Door values join the device id and the door number with a single
                            // space; the click handler splits on that space to get the device id
                            // back.
                            _dtDevices.Rows.Add(dtd.Rows[i]["idDevices"] + " " + dtConfiguration.Rows[j]["doorNumber"].ToString(),
                                dtd.Rows[i]["name"].ToString() + " - " + dtConfiguration.Rows[j]["doorName"].ToString(), dtd.Rows[i]["name"].ToString(),
                                    dtd.Rows[i]["type"].ToString(), dtd.Rows[i]["location"].ToString());
                        }
                    }
                }
            }
        }

        // The row inserted at the top fills only the id and name columns, and its display text is
        // the localized AllM resource.
        DataRow dr = _dtDevices.NewRow();
        dr[0] = "00000000-0000-0000-0000-000000000000";
        dr[1] = AccessLogic.Resources.Localization.Resx.AllM;
        _dtDevices.Rows.InsertAt(dr, 0);
    }

    /// <summary>
    /// Loops one day at a time from the start date to the end date, both included, because the end
    /// bound is the day after the end date. For example, a range of 1 to 3 March makes three calls.
    /// Each day's result rows are tagged with the given display name and appended to the session
    /// table.
    /// </summary>
    private void AddDeviceCounts(string deviceId, string name)
    {
        for (DateTime date = ASPxDateEditStart.Date.Date; date < ASPxDateEditEnd.Date.Date.AddDays(1);
            date = date.AddDays(1))
        {
            // The radio list value is passed on as an integer option for the count query.
            DataTable dt = AcTrack.Devs.GetChartByHourCountPeople(deviceId,"", date, Convert.ToInt32(ASPxRadioButtonList.Value));
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                dt.Rows[j]["device"] = name;
                if (dtReportCountPeople.Rows.Count == 0)
                {
                    // While the session table is empty, it is replaced by a copy of the result,
                    // which gives it the result's columns for later appends.
                    dtReportCountPeople = dt.Copy();
                }
                else
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        dtReportCountPeople.Rows.Add(dr.ItemArray);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Shows an info alert and hides the viewer and toolbar when there is no data. Otherwise it
    /// builds the report with the date range text as its caption and stores the report in session
    /// for later requests.
    /// </summary>
    private void GenerateReport()
    {
        if (dtReportCountPeople == null || dtReportCountPeople.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            XtraReportCountPeople report = new XtraReportCountPeople(AcTrack,Resx.Device);
            report.addReportData(dtReportCountPeople, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date), Resx.Device);

            ReportToolbar1.Visible = true;
            ReportViewer1.Visible = true;
            ReportViewer1.Report = report;

            Session["ReportCountPeople"] = report;
        }
    }
    #endregion

    #region events

    /// <summary>
    /// Checks the dates and the device selection before any data is cleared. Any exception is only
    /// logged with an empty message, so the user sees no alert.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        try
        {
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
                return;
            }
            // Empties the rows of the session table from the last run; AddDeviceCounts then
            // refills it for the current selection.
            dtReportCountPeople.Rows.Clear();
            List<string> devicesLocationSelected = new List<string>();
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                string deviceId = item.Value.ToString();
                // A door entry is reduced to its device id. The list makes a device reached
                // through several selected doors count only once, under the text of the first such
                // door.
                if (deviceId.Contains(" "))
                {
                    int door = Convert.ToInt32(deviceId.Split(' ')[1]);
                    deviceId = deviceId.Split(' ')[0];
                    if (!devicesLocationSelected.Contains(deviceId))
                    {
                        devicesLocationSelected.Add(deviceId);
                        AddDeviceCounts(deviceId, item.Text);
                    }
                }
                else
                {
                    devicesLocationSelected.Add(deviceId);
                    AddDeviceCounts(deviceId, item.Text);
                }

            }


            // The total row sums each hour column "0" to "23" and "total" over all collected rows,
            // and is added after the loop so it is not counted in itself. For example, two rows
            // with 3 and 5 in column "8" give 8.
            if (dtReportCountPeople.Rows.Count > 0)
            {
                DataRow total = dtReportCountPeople.NewRow();
                total["device"] = Resx.Total;
                total["date"] = "";
                total["0"] = 0;
                total["1"] = 0;
                total["2"] = 0;
                total["3"] = 0;
                total["4"] = 0;
                total["5"] = 0;
                total["6"] = 0;
                total["7"] = 0;
                total["8"] = 0;
                total["9"] = 0;
                total["10"] = 0;
                total["11"] = 0;
                total["12"] = 0;
                total["13"] = 0;
                total["14"] = 0;
                total["15"] = 0;
                total["16"] = 0;
                total["17"] = 0;
                total["18"] = 0;
                total["19"] = 0;
                total["20"] = 0;
                total["21"] = 0;
                total["22"] = 0;
                total["23"] = 0;
                total["total"] = 0;
                foreach (DataRow dr in dtReportCountPeople.Rows)
                {
                    total["0"] = Convert.ToInt32(total["0"]) + Convert.ToInt32(dr["0"]);
                    total["1"] = Convert.ToInt32(total["1"]) + Convert.ToInt32(dr["1"]);
                    total["2"] = Convert.ToInt32(total["2"]) + Convert.ToInt32(dr["2"]);
                    total["3"] = Convert.ToInt32(total["3"]) + Convert.ToInt32(dr["3"]);
                    total["4"] = Convert.ToInt32(total["4"]) + Convert.ToInt32(dr["4"]);
                    total["5"] = Convert.ToInt32(total["5"]) + Convert.ToInt32(dr["5"]);
                    total["6"] = Convert.ToInt32(total["6"]) + Convert.ToInt32(dr["6"]);
                    total["7"] = Convert.ToInt32(total["7"]) + Convert.ToInt32(dr["7"]);
                    total["8"] = Convert.ToInt32(total["8"]) + Convert.ToInt32(dr["8"]);
                    total["9"] = Convert.ToInt32(total["9"]) + Convert.ToInt32(dr["9"]);
                    total["10"] = Convert.ToInt32(total["10"]) + Convert.ToInt32(dr["10"]);
                    total["11"] = Convert.ToInt32(total["11"]) + Convert.ToInt32(dr["11"]);
                    total["12"] = Convert.ToInt32(total["12"]) + Convert.ToInt32(dr["12"]);
                    total["13"] = Convert.ToInt32(total["13"]) + Convert.ToInt32(dr["13"]);
                    total["14"] = Convert.ToInt32(total["14"]) + Convert.ToInt32(dr["14"]);
                    total["15"] = Convert.ToInt32(total["15"]) + Convert.ToInt32(dr["15"]);
                    total["16"] = Convert.ToInt32(total["16"]) + Convert.ToInt32(dr["16"]);
                    total["17"] = Convert.ToInt32(total["17"]) + Convert.ToInt32(dr["17"]);
                    total["18"] = Convert.ToInt32(total["18"]) + Convert.ToInt32(dr["18"]);
                    total["19"] = Convert.ToInt32(total["19"]) + Convert.ToInt32(dr["19"]);
                    total["20"] = Convert.ToInt32(total["20"]) + Convert.ToInt32(dr["20"]);
                    total["21"] = Convert.ToInt32(total["21"]) + Convert.ToInt32(dr["21"]);
                    total["22"] = Convert.ToInt32(total["22"]) + Convert.ToInt32(dr["22"]);
                    total["23"] = Convert.ToInt32(total["23"]) + Convert.ToInt32(dr["23"]);
                    total["total"] = Convert.ToInt32(total["total"]) + Convert.ToInt32(dr["total"]);
                }
                dtReportCountPeople.Rows.Add(total);
            }

            // Nothing is collected when every selected device returns no rows for the range; in
            // that case an error alert is shown instead of a report.
            if (dtReportCountPeople.Rows.Count == 0)
            {
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Error", "");
                return;
            }

            GenerateReport();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    #endregion

    #region UI

    /// <summary>
    /// Gives typed access to the page's master by casting base.Master to MasterPage.
    /// </summary>
    public MasterPage Master => (MasterPage)base.Master;

    #endregion

    /// <summary>
    /// Only detaches the report from the viewer when the page unloads; the copy in session is kept
    /// and reattached on the next request.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((ReportViewer)sender).Report = null;
    }
}
