/*
 * Builds a per-employee schedule summary report for the employees picked in a department tree and
 * a date range. Page_Load binds the tree, localizes labels and on first load seeds the dates and
 * logs the visit. On the generate click, ButtonGenerateReport_Click collects the selected
 * employees into the session-backed employeesReport table. GenerateData then walks each day of the
 * range through AddEmployeeSchedules to fill emplToShow with one row per distinct schedule, and
 * GenerateReport hands that table to the report. The built report is kept in session so later
 * requests can show it again in the viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic;
using AccessLogic.Reporting;
using DevExpress.XtraReports.Web;
using System.Data;
using ClosedXML.Excel;
using QRCoder;
using AccessLogic.Bce;
using DevExpress.Web.Data;
using System.Collections;
using AccessUtils;
using DevExpress.Web.ASPxTreeList;

    public class AllEmployeesDetails : BasePage
    {
        protected Label lblAccountType;
        protected TextBox txtLName;
        protected RequiredFieldValidator rqLName;
        protected TextBox txtAddress1;
        protected RequiredFieldValidator rqAddress;
        /// <summary>
        /// Not declared in markup, so Page_Load finds it inside the ddNodes drop-down on each
        /// request.
        /// </summary>
        private ASPxTreeList TreeDeps;
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel GridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected DevExpress.Web.ASPxLabel ASPxLabelStart;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
        protected DevExpress.Web.ASPxLabel ASPxLabelEnd;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEditEnd;
        protected DevExpress.Web.ASPxButton ASPxButtonReport;
        protected ReportToolbar ReportToolbar1;
        protected ReportViewer ReportViewer1;
        /// <summary>
        /// The four session-backed properties below keep their values across postbacks; Session.Add
        /// replaces any earlier value under the same key.
        /// </summary>
        private DataTable employeesReport
        {
            get { return (DataTable)Session["employeesReport"]; }
            set { Session.Add("employeesReport", value); }
        }

        private DataTable emp
        {
            get { return (DataTable)Session["emp"]; }
            set { Session.Add("emp", value); }
        }

        /// <summary>
        /// Key of a selected department, kept in session.
        /// </summary>
        private string idDepSelected
        {
            get { return (string)Session["idDepSelected"]; }
            set { Session.Add("idDepSelected", value); }
        }

        /// <summary>
        /// Summary rows built by AddEmployeeSchedules and read by GenerateReport: the first row of
        /// an employee carries number, name and department, and any later rows for that employee
        /// leave them null.
        /// </summary>
        private DataTable emplToShow
        {
            get { return (DataTable)Session["emplToShow"]; }
            set { Session.Add("emplToShow", value); }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// On an expired session it redirects to login and stops before any control is touched.
        /// </summary>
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
            // Rebound on every request, postbacks and callbacks included, so the tree has its
            // nodes when the click handler reads its selection.
            TreeDeps.DataSource = DtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The page-view audit text is built in four languages and joined into one audit
                // entry.
                String PortalTextPT = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
                String PortalTextEN = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
                String PortalTextFR = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
                String PortalTextES = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PortalTextPT + " " + PortalTextEN + " " + PortalTextFR + " " + PortalTextES, AcTrack.Users.IdUser, "Portal");

                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath); 

                // Clears any report left from an earlier visit, so the viewer below starts empty
                // on a fresh load.
                Session["AllEmployeesDetails"] = null;

                // Defaults the range to run from the first day of the current month to now.
                ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ASPxDateEditEnd.Date = DateTime.Now;
                InitData();
            }
            
            // Restores the report built by GenerateReport on each request, so the viewer can page
            // and export on later callbacks.
            ReportViewer1.Report = Session["AllEmployeesDetails"] as DevExpress.XtraReports.UI.XtraReport;
            ReportViewer1.DataBind();
        }

        /// <summary>
        /// Runs on every request after the language is set from the selector, so labels and toolbar
        /// tooltips follow the current choice.
        /// </summary>
        private void loadLanguageResources()
        {
            this.setLanguageFromSelect();
            this.Label28.Text = AccessLogic.Resources.Localization.Resx.ReportSummaryEmployees;
            this.ASPxLabel1.Text = AccessLogic.Resources.Localization.Resx.Employees + ":";
            this.ASPxLabelStart.Text = AccessLogic.Resources.Localization.Resx.StartDate + ":";
            this.ASPxLabelEnd.Text = AccessLogic.Resources.Localization.Resx.EndDate + ":";
            this.ASPxButtonReport.Text = AccessLogic.Resources.Localization.Resx.GenerateReport;

            // Toolbar items are told apart by the string form of their ItemKind, and each known
            // kind gets a localized tooltip or label.
            for (int i = 0; i < ReportToolbar1.Items.Count; i++)
            {
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ShowSearchWindow;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintReport;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PrintCurrentPage;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.FirstPage;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.PreviousPage;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.NextPage;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.LastPage;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndWriteToDisk;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
                {
                    ((ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogic.Resources.Localization.Resx.ExportReportAndPresentItInANewWindow;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
                {
                    // Only the "txt" and "png" export formats get new display text; the other
                    // entries keep their own.
                    for (int j = 0; j < ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                    {
                        if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                        {
                            ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = AccessLogic.Resources.Localization.Resx.Text;
                        }
                        if (((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                        {
                            ((ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = AccessLogic.Resources.Localization.Resx.Image;
                        }
                    }
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
                {
                    ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogic.Resources.Localization.Resx.Page;
                }
                if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
                {
                    ((ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogic.Resources.Localization.Resx.Of;
                }
            }

        }

        /// <summary>
        /// Copies the employee list into employeesReport as a starting set; the click handler
        /// replaces it with the actual selection before generating.
        /// </summary>
        private void InitData()
        {
            employeesReport = LoggedEmployeeEmployees.Copy();
        }

        /// <summary>
        /// Rebuilds emplToShow from scratch, then adds one employee's schedule rows at a time. Any
        /// exception is logged and swallowed, leaving whatever rows were added so far.
        /// </summary>
        private void GenerateData()
        {
            try
            {
                Page.Session["generatedReport"] = null;
                emplToShow = new DataTable();
                emplToShow.Columns.Add("idEmployee", typeof(string));
                emplToShow.Columns.Add("number", typeof(int));
                emplToShow.Columns.Add("name", typeof(string));
                emplToShow.Columns.Add("department", typeof(string));
                emplToShow.Columns.Add("scheduleId", typeof(string));
                emplToShow.Columns.Add("scheduleName", typeof(string));
                emplToShow.Columns.Add("scheduleHours", typeof(string));
                emplToShow.Columns.Add("scheduleBreakHours", typeof(TimeSpan));
                emplToShow.Columns.Add("scheduleWorkHours", typeof(TimeSpan));
                emplToShow.Columns.Add("scheduleEfectiveDays", typeof(string));
                // Each row's idEmployees value is the key passed to AddEmployeeSchedules.
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    string idEmployee = employeesReport.Rows[i]["idEmployees"].ToString();
                    AddEmployeeSchedules(idEmployee);
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Returns the first row whose idEmployees matches idTemp, or null when no row matches.
        /// </summary>
        private DataRow GetEmployeeInfo(DataTable employees, string idTemp)
        {
            DataRow[] selectedRows = employees.Select("idEmployees = '" + idTemp + "'");
            if (selectedRows == null)
            {
                return null;
            }
            if (selectedRows.Length == 0)
            {
                return null;
            }
            return selectedRows[0];
        }

        /// <summary>
        /// Employees not found in LoggedEmployeeEmployees add no rows. For each day in the range it
        /// decides a schedule id and counts the days per id. It adds one row per real schedule,
        /// plus one joint row for days with id "0" or "1".
        /// </summary>
        private void AddEmployeeSchedules(String idEmployee)
        {
            DataRow rwEmp = GetEmployeeInfo(LoggedEmployeeEmployees, idEmployee);
            if (rwEmp != null)
            {
                int number = Convert.ToInt32(rwEmp["number"]);
                String name = rwEmp["name"].ToString();
                String department = rwEmp["department"].ToString();
                DateTime dtStart = ASPxDateEditStart.Date;
                DateTime dtEnd = ASPxDateEditEnd.Date;
                // Walks day by day from the start while not past the end, so a range from the 1st
                // to the 3rd gives three entries in idSchs.
                DateTime tmpDate = dtStart;
                ArrayList idSchs = new ArrayList();
                while(tmpDate <= dtEnd)
                {
                    // "0" marks a day with neither an assigned schedule nor a change.
                    String idSch = "0";
                    DataTable schEmpTable = AcTrack.Schedules.GetEmployeeScheduleFromDate(idEmployee, tmpDate);
                    if (schEmpTable != null && schEmpTable.Rows.Count > 0)
                    {
                        idSch = schEmpTable.Rows[0]["idSchedules"].ToString();
                    }
                    // A schedule change for the day is read after the base schedule and overrides
                    // it.
                    DataTable schChange = AcTrack.Schedules.GetEmployeeScheduleChangeFromDate(idEmployee, tmpDate);
                    if (schChange != null && schChange.Rows.Count > 0)
                    {
                        idSch = schChange.Rows[0]["idScheduleAfter"].ToString();
                    }
                    idSchs.Add(idSch);
                    tmpDate = tmpDate.AddDays(1);
                }
                int grpNh = 0;
                int grpSch = 0;
                // Groups the ids in order of first appearance: the first id is taken, every equal
                // entry is counted and removed, and the loop repeats until the list is empty. Days
                // [5,5,0,7,5] give 5 with a count of 3, then 0 with 1, then 7 with 1.
                while(idSchs.Count > 0)
                {
                    String idSchGroup = idSchs[0].ToString();
                    int count = 0;
                    ArrayList idSchsTemp = new ArrayList();
                    // The copy is iterated while the original shrinks, so removing entries does
                    // not shift the loop's indexes.
                    idSchsTemp.AddRange(idSchs);
                    for(int i = 0; i < idSchsTemp.Count; i++)
                    {
                        String idSchTemp = idSchsTemp[i].ToString();
                        if (idSchGroup == idSchTemp)
                        {
                            count++;
                            // Remove drops one occurrence per match, so after the loop no entry
                            // equal to idSchGroup is left.
                            idSchs.Remove(idSchGroup);
                        }
                    }
                    // Each id is grouped only once, so a plain assignment records its whole count.
                    if (idSchGroup == "0")
                    {
                        grpNh = count;
                    }
                    else if (idSchGroup == "1")
                    {
                        grpSch = count;
                    }
                    else
                    {
                        // If the schedule lookup returns no row, the days counted for that id
                        // appear in no output row.
                        DataTable schedule = AcTrack.Schedules.GetSchedule(idSchGroup);
                        if (schedule != null && schedule.Rows.Count > 0)
                        {
                            DataTable schBreaks = AcTrack.Schedules.GetSchedulesBreaks(idSchGroup);
                            TimeSpan ts = new TimeSpan();
                            if (schBreaks != null && schBreaks.Rows.Count > 0)
                            {
                                // Only the time-of-day part of each break duration is summed, so
                                // breaks of 00:30 and 00:15 give 00:45.
                                for (int i = 0; i < schBreaks.Rows.Count; i++)
                                {
                                    DateTime dt = Convert.ToDateTime(schBreaks.Rows[i]["duration"]);
                                    ts = ts + new TimeSpan(dt.Hour, dt.Minute, dt.Second);
                                }
                            }
                            DateTime dtWork = Convert.ToDateTime(schedule.Rows[0]["minWorkHours"]);
                            DateTime dtEntry = Convert.ToDateTime(schedule.Rows[0]["entryHour"]);
                            DateTime dtExit = Convert.ToDateTime(schedule.Rows[0]["exitHour"]);
                            var ddshChours = dtEntry.ToShortTimeString() + " - " + dtExit.ToShortTimeString();
                            if (count > 0)
                            {
                                // Only the employee's first row carries number, name and
                                // department.
                                if (emplToShow.Rows.Count == 0 || !containIdEMployee(idEmployee))
                                {
                                    emplToShow.Rows.Add(idEmployee, number, name, department, idSchGroup, schedule.Rows[0]["name"], ddshChours, ts, new TimeSpan(dtWork.Hour, dtWork.Minute, dtWork.Second), count);
                                }
                                else
                                {
                                    emplToShow.Rows.Add(idEmployee, null, null, null, idSchGroup, schedule.Rows[0]["name"], ddshChours, ts, new TimeSpan(dtWork.Hour, dtWork.Minute, dtWork.Second), count);
                                }
                            }
                        }
                    }
                }
                // Days with id "0" and id "1" are merged into one row under the literal label,
                // with schedule id 1 and no hours.
                if (grpSch + grpNh != 0)
                {
                    if (emplToShow.Rows.Count == 0 || !containIdEMployee(idEmployee))
                    {
                        emplToShow.Rows.Add(idEmployee, number, name, department, 1, "Sem horário", null, null, null, grpSch + grpNh);
                    }
                    else
                    {
                        emplToShow.Rows.Add(idEmployee, null, null, null, 1, "Sem horário", null, null, null, grpSch + grpNh);
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of emplToShow for any row with this employee id.
        /// </summary>
        private bool containIdEMployee(String idEmployee)
        {
            for (int n = 0; n < emplToShow.Rows.Count; n++)
            {
                if (emplToShow.Rows[n]["idEmployee"].ToString() == idEmployee)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With no rows it hides the toolbar and viewer and shows an info alert instead of building
        /// an empty report.
        /// </summary>
        private void GenerateReport()
        {
            if (emplToShow == null || emplToShow.Rows.Count == 0)
            {
                ReportToolbar1.Visible = false;
                ReportViewer1.Visible = false;
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }
            AllEmployeesDetailsXtraReport report = new AllEmployeesDetailsXtraReport(AcTrack);
            // The period text is the start and end dates in yyyy-MM-dd HH:mm:ss form, joined by
            // the localized word for "to".
            String period = ASPxDateEditStart.Date.ToString("yyyy-MM-dd HH:mm:ss") + " " + AccessLogic.Resources.Localization.Resx.To + " " + ASPxDateEditEnd.Date.ToString("yyyy-MM-dd HH:mm:ss");
            report.addReportData(emplToShow, period);
            ReportToolbar1.Visible = true;
            ReportViewer1.Visible = true;
            ReportViewer1.Report = report;
            
            // Stored for Page_Load to restore on later requests.
            Session["AllEmployeesDetails"] = report;
        }

        /// <summary>
        /// The audit entry is written before the dates are checked, so a rejected range is still
        /// recorded.
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            String employeesText = "";
            // Builds a comma-separated list of the selected employees' numbers, such as "12, 45".
            // Selected nodes whose key matches no employee row add nothing.
            foreach (TreeListNode nodeSelected in TreeDeps.GetSelectedNodes())
            {
                DataRow[] rws = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", nodeSelected.Key));
                if (rws.Length > 0)
                {
                    if (employeesText != "")
                    {
                        employeesText += ", ";
                    }
                    employeesText += Convert.ToInt32(rws[0]["number"]);
                }
            }

            String PortalTextPT = String.Format(AcTrack.Rm_GetString("ConsultReport", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"), employeesText, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
            String PortalTextEN = String.Format(AcTrack.Rm_GetString("ConsultReport", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"), employeesText, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
            String PortalTextFR = String.Format(AcTrack.Rm_GetString("ConsultReport", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"), employeesText, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
            String PortalTextES = String.Format(AcTrack.Rm_GetString("ConsultReport", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"), employeesText, ASPxDateEditStart.Text, ASPxDateEditEnd.Text);
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PortalTextPT + " " + PortalTextEN + " " + PortalTextFR + " " + PortalTextES, AcTrack.Users.IdUser, "Portal");

            // A start later than the end stops generation with an error alert.
            if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            }
            else
            {
                DataTable employeesRep = new DataTable();
                employeesRep.Columns.Add("idEmployees", typeof(string));
                employeesRep.Columns.Add("number", typeof(int));
                employeesRep.Columns.Add("name", typeof(string));
                employeesRep.Columns.Add("department", typeof(string));
                try
                {
                    // Only selected nodes that match a row in LoggedEmployeeEmployees become rows
                    // in employeesRep.
                    foreach (TreeListNode nodeSelected in TreeDeps.GetSelectedNodes())
                    {
                        DataRow[] rws = LoggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", nodeSelected.Key));
                        if (rws.Length > 0)
                        {
                            int number = Convert.ToInt32(rws[0]["number"]);
                            String name = rws[0]["name"].ToString();
                            String department = rws[0]["department"].ToString();
                            employeesRep.Rows.Add(nodeSelected.Key, number, name, department);
                        }
                    }
                    if(employeesRep.Rows.Count == 0)
                    {
                        ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Error", "");
                    }
                    else
                    {
                        // GenerateData reads the selection from employeesReport, so it must be set
                        // first, and GenerateData must run before GenerateReport. The selection is
                        // cleared afterwards, while emplToShow stays in session.
                        employeesReport = employeesRep;
                        GenerateData();
                        GenerateReport();
                        employeesRep = null;
                        employeesReport = null;
                    }
                }
                catch(Exception ex)
                {
                    AccessUtils.AccessUtils.Log.Error("", ex);
                }
            }
        }

        /// <summary>
        /// Detaches the report from the viewer once the page unloads; the session copy is what
        /// Page_Load restores.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            (sender as ReportViewer).Report = null;
        }

        /// <summary>
        /// Typed access to the master page, hiding the base property.
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }

    }
