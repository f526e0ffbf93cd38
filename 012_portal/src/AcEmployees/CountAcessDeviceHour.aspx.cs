/*
 * Builds a report of access counts per device, hour by hour and day by day, over a chosen date
 * range. On the first request Page_Load records an audit entry, sets default dates and fills the
 * device picker through InitData and GetDevices. On a button click, ButtonGenerateReport_Click
 * queries each selected device through AddDeviceHourCounts, which appends rows through
 * filldatatable into a session-held table and adds each row's total to a running sum.
 * GenerateReport then hands the table and the sum to the report class and keeps the report in
 * session. Page_Load reattaches that report to the viewer on every later request, because the
 * viewer drops it on unload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web.UI.WebControls;
using AccessLogic.Reporting;
using AccessLogic.AccessEntities;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using AccessLogic.Controllers;
using DevExpress.Web;
using System.Linq;

namespace AcEmployees
{
    public partial class CountAcessDeviceHour : BasePage
    {
        #region Static fields
        #endregion
        #region Instance Fields

        /// <summary>
        /// Working table of report rows, kept in session so it survives postbacks; InitData creates
        /// it on the first request, and the click handler clears and refills it.
        /// </summary>
        private DataTable emplToShow
        {
            get { return (DataTable)Session["emplToShow"]; }
            set { Session.Add("emplToShow", value); }
        }

        /// <summary>
        /// Device list bound to the picker, kept in session; GetDevices rebuilds it.
        /// </summary>
        private DataTable _dtDevices
        {
            get { return (DataTable)Session["dtDevices"]; }
            set { Session.Add("dtDevices", value); }
        }

        /// <summary>
        /// Running sum of row totals for the report footer; the getter unboxes the session value,
        /// so the click handler sets it to 0 before filldatatable adds to it.
        /// </summary>
        private int alltotal
        {
            get { return (int)Session["alltotal"]; }
            set { Session.Add("alltotal", value); }
        }

        #endregion

        #region Events Handlers

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing AcTrack sends the user to login and stops here, so no
            // later step runs without AcTrack.
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Labels are set on every request, before any early exit below, so callbacks and
            // postbacks also show the selected language.
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                // The audit text joins the same message in four languages, separated by spaces.
                string PT = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
                string EN = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
                string FR = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
                string ES = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, this.AccountID, this.Request.Url.AbsolutePath);
                // Clearing the stored report on a fresh load stops a report from an earlier visit
                // from showing up again.
                Session["CountAcessDeviceHour"] = null;
                // Default range runs from the first day of the current month to today.
                ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ASPxDateEditEnd.Date = DateTime.Now;
                InitData();
            }
            // The cast yields null until a report has been generated, so the viewer starts empty.
            ReportViewer1.Report = Session["CountAcessDeviceHour"] as XtraReport;
            ReportViewer1.DataBind();
        }
        private DataRow GetEmployeeInfo(string idTemp)
        {
            // Doubling single quotes keeps the id a valid DataTable.Select string literal, and a
            // null id is matched as an empty string; the first matching row is returned, or null
            // when nothing matches.
            DataRow[] rows = this.LoggedEmployeeEmployees.Select("idEmployees = '" + (idTemp ?? "").Replace("'", "''") + "'");
            if (rows == null)
            {
                return null;
            }
            if (rows.Length == 0)
            {
                return null;
            }
            return rows[0];
        }
        #endregion
        #region Private methods


        private void loadLanguageResources()
        {

            this.setLanguageFromSelect();
            Label28.Text = AccessLogic.Resources.Localization.Resx.DailyAccesses;
            ASPxLabel1.Text = AccessLogic.Resources.Localization.Resx.Devices + ":";
            this.ASPxLabelStart.Text = AccessLogic.Resources.Localization.Resx.StartDate + ":";
            this.ASPxLabelEnd.Text = AccessLogic.Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = AccessLogic.Resources.Localization.Resx.GenerateReport;

            //Toolbar
            for (int i = 0; i < ReportToolbar1.Items.Count; i++)
            {
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ShowSearchWindow;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintReport;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintCurrentPage;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.FirstPage;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PreviousPage;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.NextPage;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.LastPage;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndWriteToDisk;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndPresentItInANewWindow;
                // For the SaveFormat combo box, only the txt and png entries get translated text.
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
                    for (int j = 0; j < ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                    {
                        if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                            ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = AccessLogic.Resources.Localization.Resx.Text;
                        if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                            ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = AccessLogic.Resources.Localization.Resx.Image;
                    }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
                    ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogic.Resources.Localization.Resx.Page;
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
                    ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogic.Resources.Localization.Resx.Of;
            }

        }

        private void InitData()
        {
            // Column names must match those read from the history table in AddDeviceHourCounts,
            // including the spelling twentytree; 24 hour columns are followed by total and Dia.
            emplToShow = new DataTable();
            emplToShow.Columns.Add("name", typeof(string));
            emplToShow.Columns.Add("one", typeof(string));
            emplToShow.Columns.Add("two", typeof(string));
            emplToShow.Columns.Add("three", typeof(string));
            emplToShow.Columns.Add("four", typeof(string));
            emplToShow.Columns.Add("five", typeof(string));
            emplToShow.Columns.Add("six", typeof(string));
            emplToShow.Columns.Add("seven", typeof(string));
            emplToShow.Columns.Add("eight", typeof(string));
            emplToShow.Columns.Add("nine", typeof(string));
            emplToShow.Columns.Add("ten", typeof(string));
            emplToShow.Columns.Add("eleven", typeof(string));
            emplToShow.Columns.Add("twelve", typeof(string));
            emplToShow.Columns.Add("thirteen", typeof(string));
            emplToShow.Columns.Add("fourteen", typeof(string));
            emplToShow.Columns.Add("fifteen", typeof(string));
            emplToShow.Columns.Add("sixteen", typeof(string));
            emplToShow.Columns.Add("seventeen", typeof(string));
            emplToShow.Columns.Add("eighteen", typeof(string));
            emplToShow.Columns.Add("nineteen", typeof(string));
            emplToShow.Columns.Add("twenty", typeof(string));
            emplToShow.Columns.Add("twentyone", typeof(string));
            emplToShow.Columns.Add("twentytwo", typeof(string));
            emplToShow.Columns.Add("twentytree", typeof(string));
            emplToShow.Columns.Add("twentyfour", typeof(string));
            emplToShow.Columns.Add("total", typeof(string));
            emplToShow.Columns.Add("Dia", typeof(string));

            // The list box sits inside the drop-down edit's template, so it is found by id rather
            // than used as a page field.
            ASPxListBox listBox = ASPxDropDownEdit1.FindControl("listBox") as ASPxListBox;
            // GetDevices must run before binding because it fills _dtDevices.
            GetDevices();
            listBox.Items.Clear();

            listBox.DataSource = _dtDevices;
            listBox.ValueField = "idDevices";
            listBox.TextField = "name";
            listBox.DataBind();
        }

        private void GetDevices()
        {
            DataTable ddevices;

            // When the user's role id differs from this fixed id, the devices come from
            // getDevicesByUsers; otherwise a copy of the full device table is used, so the rows
            // below do not touch the shared table.
            if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
            {
                ddevices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);  // this is because is by groups       
            }
            else
            {
                ddevices = AcTrack.Devs.DtDevices.Copy();
            }

            _dtDevices = new DataTable();
            _dtDevices.Columns.Add("idDevices", typeof(string));
            _dtDevices.Columns.Add("name", typeof(string));
            _dtDevices.Columns.Add("nameDevice", typeof(string));
            _dtDevices.Columns.Add("type", typeof(string));
            DataTable dt = ddevices;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only rows whose enable value converts to true are listed; the device name goes
                // into both name and nameDevice.
                if (Convert.ToBoolean(dt.Rows[i]["enable"]) == true)
                {
                    _dtDevices.Rows.Add(new Object[]{
                                                     dt.Rows[i]["idDevices"],
                                                     dt.Rows[i]["name"].ToString(),
                                                     dt.Rows[i]["name"].ToString(),
                                                     dt.Rows[i]["type"].ToString()});
                }
            }

            // Add Option ALL in all situations
            DataRow row = _dtDevices.NewRow();
            // This id is the one ButtonGenerateReport_Click skips, so choosing this entry alone
            // queries no device; its nameDevice and type stay null.
            row[0] = "00000000-0000-0000-0000-000000000000"; // ID
            row[1] = AccessLogic.Resources.Localization.Resx.AllM;  // Name
            // Inserted at index 0 so it heads the list.
            _dtDevices.Rows.InsertAt(row, 0);
        }

        private void AddDeviceHourCounts(string idDevices)
        {
            DateTime StartDate = this.ASPxDateEditStart.Date, EndDate;

            // Times are dropped so the range covers whole days: the end becomes 23:59:59 of the
            // end day, since day 10 plus one day minus one second gives 23:59:59 on day 10.
            StartDate = StartDate.Date;
            EndDate = ASPxDateEditEnd.Date.Date;
            EndDate = EndDate.AddDays(1);
            EndDate = EndDate.AddSeconds(-1);

            // The caller passes the id already wrapped in single quotes; the selected index of the
            // filter radio list is passed along unchanged.
            DataTable history = AcTrack.EmployeeMoviments.GetCountDeviceAccessMovements(idDevices, StartDate, EndDate, ASPxRadioButtonListFilter.SelectedIndex);

            // A null or empty result adds nothing, so devices without movements leave no row.
            if (history != null && history.Rows.Count > 0)
            {
                for (int j = 0; j < history.Rows.Count; j++)
                {
                    string one = history.Rows[j]["one"].ToString();
                    string two = history.Rows[j]["two"].ToString();
                    string three = history.Rows[j]["three"].ToString();
                    string four = history.Rows[j]["four"].ToString();
                    string five = history.Rows[j]["five"].ToString();
                    string six = history.Rows[j]["six"].ToString();
                    string seven = history.Rows[j]["seven"].ToString();
                    string eight = history.Rows[j]["eight"].ToString();
                    string nine = history.Rows[j]["nine"].ToString();
                    string ten = history.Rows[j]["ten"].ToString();
                    string eleven = history.Rows[j]["eleven"].ToString();
                    string twelve = history.Rows[j]["twelve"].ToString();
                    string thirtheen = history.Rows[j]["thirteen"].ToString();
                    string fourteen = history.Rows[j]["fourteen"].ToString();
                    string fifteen = history.Rows[j]["fifteen"].ToString();
                    string sixteen = history.Rows[j]["sixteen"].ToString();
                    string seventeen = history.Rows[j]["seventeen"].ToString();
                    string eighteen = history.Rows[j]["eighteen"].ToString();
                    string nineteen = history.Rows[j]["nineteen"].ToString();
                    string twenty = history.Rows[j]["twenty"].ToString();
                    string twentyone = history.Rows[j]["twentyone"].ToString();
                    string twentytwo = history.Rows[j]["twentytwo"].ToString();
                    string twentythree = history.Rows[j]["twentytree"].ToString();
                    string twentyfour = history.Rows[j]["twentyfour"].ToString();
                    string total = history.Rows[j]["total"].ToString();
                    string day = history.Rows[j]["Dia"].ToString();

                    // Each history row becomes one report row named after the device name in that
                    // row.
                    filldatatable(history.Rows[j]["name"].ToString(), one, two, three, four, five, six, seven, eight,
                            nine, ten, eleven, twelve, thirtheen, fourteen, fifteen,
                            sixteen, seventeen, eighteen, nineteen, twenty, twentyone,
                            twentytwo, twentythree, twentyfour, total, day);
                }
            }
        }

        private void filldatatable(string device, string one, string two, string three, string four, string five, string six, string seven,
            string eight, string nine, string ten, string eleven, string twelve, string thirtheen, string fourteen, string fifteen,
            string sixteen, string seventeen, string eighteen, string nineteen, string twenty, string twentyone, string twentytwo,
            string twentythree, string twentyfour, string total, string day)
        {
            // Keeps only the text before the first space, so a date followed by a time keeps just
            // the date part.
            int cutInt = day.IndexOf(' ');
            string dayOnly = day.Substring(0, cutInt);

            DataRow newData = emplToShow.NewRow();
            newData["name"] = device;
            newData["one"] = one;
            newData["two"] = two;
            newData["three"] = three;
            newData["four"] = four;
            newData["five"] = five;
            newData["six"] = six;
            newData["seven"] = seven;
            newData["eight"] = eight;
            newData["nine"] = nine;
            newData["ten"] = ten;
            newData["eleven"] = eleven;
            newData["twelve"] = twelve;
            newData["thirteen"] = thirtheen;
            newData["fourteen"] = fourteen;
            newData["fifteen"] = fifteen;
            newData["sixteen"] = sixteen;
            newData["seventeen"] = seventeen;
            newData["eighteen"] = eighteen;
            newData["nineteen"] = nineteen;
            newData["twenty"] = twenty;
            newData["twentyone"] = twentyone;
            newData["twentytwo"] = twentytwo;
            newData["twentytree"] = twentythree;
            newData["twentyfour"] = twentyfour;
            newData["total"] = total;
            newData["Dia"] = dayOnly;
            // The total is parsed as an integer and summed; rows with totals 3 and 5 leave
            // alltotal at 8.
            alltotal += Convert.ToInt32(total);
            emplToShow.Rows.Add(newData);
        }

        private void GenerateReport()
        {
            // With no rows, the toolbar and viewer are hidden and an information message is shown
            // instead of an empty report.
            if (emplToShow == null || emplToShow.Rows.Count == 0)
            {
                this.ReportToolbar1.Visible = false;
                this.ReportViewer1.Visible = false;
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return; //nothing to show           
            }

            AccessLogic.Reporting.CountAcessDeviceHour rep = new AccessLogic.Reporting.CountAcessDeviceHour(this.AcTrack);

            // The end date is passed as a short date string together with the grand total.
            string end = ASPxDateEditEnd.Date.ToShortDateString();                                          
            rep.addReportData(emplToShow, end, alltotal.ToString());
            this.ReportToolbar1.Visible = true;
            this.ReportViewer1.Visible = true;
            //Report viewer
            ReportViewer1.Report = rep;
            // Stored in session so Page_Load can reattach it on later requests, such as paging or
            // export from the toolbar.
            Session["CountAcessDeviceHour"] = rep;
        }

        #endregion
        #region Controls Event Handlers


        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Only the date parts of the editors are compared here; a start after the end stops
            // with an error message.
            if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            try
            {
                ASPxListBox listBox = ASPxDropDownEdit1.FindControl("listBox") as ASPxListBox;
                // At least one entry must be selected, and the All entry counts as a selection.
                if (listBox.SelectedItems.Count == 0)
                {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectADevice, "Warning", "");
                    return;
                }
                // The sum and the rows are reset before querying, so a second click does not add
                // to the first report.
                alltotal = 0;

                emplToShow.Rows.Clear();


                List<string> idDevices = new List<string>();
                foreach (ListEditItem item in listBox.SelectedItems)
                {
                    // The All entry is skipped, and each other entry is queried on its own.
                    if (item.Value.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        string id = item.Value.ToString();
                        // An id with a space is cut to the part before the first space and skipped
                        // if already collected, so entries sharing that part are queried once; ids
                        // without a space are queried as given.
                        if (id.Contains(" "))
                        {
                            id = id.Split(' ')[0];  // in case of network devices, we have to get the id
                            if (idDevices.Contains(id))
                                continue;
                            idDevices.Add(id);
                        }
                        else
                        {
                            idDevices.Add(id);
                        }

                        AddDeviceHourCounts(string.Format("'{0}'", id));

                    }

                }
            // Selected devices may still yield no rows for the range, which gives an information
            // message instead of a report.
            if (emplToShow.Rows.Count == 0)
                {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            GenerateReport();

            }
            catch (Exception ex)
            {
                // Any failure while building is written to the log only, with no message to the
                // user.
                AccessUtils.AccessUtils.Log.Error("", ex);
            }
        }

        /// <summary>
        /// The viewer drops its report when it unloads; the report stays in session and Page_Load
        /// sets it again on the next request.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gives callers the base page's master cast to MasterPage.
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }
        #endregion

        #region Auxiliary Controls Fields
        /// <summary>
        /// Control fields bound by ASP.NET to the markup controls with the same ids.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAccountType;
        protected global::System.Web.UI.WebControls.TextBox txtLName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;
        protected global::System.Web.UI.WebControls.TextBox txtAddress1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        protected global::System.Web.UI.WebControls.Panel GridPanel;
        protected global::System.Web.UI.WebControls.Image ImageTitle;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
        protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonListFilter;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelStart;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelEnd;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEnd;

        protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
        protected global::DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
        protected global::DevExpress.XtraReports.Web.ReportViewer ReportViewer1;
        #endregion

    }
}
