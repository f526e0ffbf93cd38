/*
 * Builds a report of one or more employees' device accesses over a date range. On the first load
 * it records an audit entry and a log entry, sets the range from the first of the current month to
 * now, and creates an empty table held in session. When the button is clicked, each selected tree
 * node that matches one of the logged user's employees has its device movements for the range
 * loaded, labelled and appended to that table, which is then passed to a report object. The report
 * is kept in session, so Page_Load gives it back to the viewer on each later request, and the
 * viewer's Unload handler detaches it again. Localized label and toolbar texts are applied on
 * every request.
 */
using System;
using System.Data;
using DevExpress.Web;
using System.Data.Common;
using System.Web.UI;
using ClosedXML.Excel;
using System.Linq;
using AccessUtils;
using AccessLogic;
using AccessLogicResource = AccessLogic.Resources.Localization;
using System.Web.UI.WebControls;
using DataLayer;
using AccessLogic.AccessEntities;
using AccessLogic.Entities;
using DevExpress.Data.Mask;

public class DeviceUserAcess : AccessUtils.BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelStart;
    protected ASPxDateEdit ASPxDateEditStart;
    protected ASPxLabel ASPxLabelEnd;
    protected ASPxDateEdit ASPxDateEditEnd;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
    protected DevExpress.XtraReports.Web.ReportViewer ReportViewer1;

    /// <summary>
    /// Kept in Session so the rows survive between postbacks. InitData creates it on the first
    /// load, and the button handler clears and refills it. Session.Add replaces any value already
    /// stored under the same key.
    /// </summary>
    private DataTable emplToShow
    {
        get { return (DataTable)Session["emplToShow"]; }
        set { Session.Add("emplToShow", value); }
    }

    #region Control Events
    /// <summary>
    /// Hooks Page_Load before calling the base OnInit, so the handler is attached before the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Designer generated code
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {
        // Stops on a new session or a missing AcTrack, because every later step reads AcTrack and
        // session state. The redirect carries the current path.
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // TreeDeps is not a designer field. It is found inside the ddNodes drop-down and cached
        // for this request only, since a new page instance is created for each request.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }
        // Rebound on every request, postbacks included, so that GetSelectedNodes in the button
        // handler works against bound data.
        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Runs on every request, so a language chosen by the user is applied before any text is
        // shown.
        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            //adiciona auditoria
            string txtAudit1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ReportSummaryEmployees", "PT"));
            string txtAudit2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ReportSummaryEmployees", "EN"));
            string txtAudit3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ReportSummaryEmployees", "FR"));
            string txtAudit4= string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ReportSummaryEmployees", "ES"));

            // The audit text is the ViewPage template filled with the page title in four
            // languages, joined by spaces. It is stored with the current user id and the "Portal"
            // source.
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", string.Concat(txtAudit1, " ", txtAudit2, " ", txtAudit3, " ", txtAudit4), AcTrack.Users.IdUser, "Portal");



            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);


            //limpa a sessão da command
            Session["DeviceUserAcess"] = null;

            //inicializa os campos report
            ASPxDateEditStart.Date = new DateTime(System.DateTime.Now.Year, DateTime.Now.Month, 1);
            // The start is midnight on the first of the current month and the end is the current
            // moment. On the 15th at 14:30 the range runs from the 1st at 00:00 to the 15th at
            // 14:30.
            ASPxDateEditEnd.Date = DateTime.Now;

            // Replaces any table left in session with an empty one, so rows from an earlier visit
            // do not carry over.
            InitData();
        }

        // The stored report is null until one is generated. On later postbacks and viewer
        // callbacks it is reassigned here, because the Unload handler clears the viewer's report
        // on every request.
        ReportViewer1.Report = Session["DeviceUserAcess"] as DevExpress.XtraReports.UI.XtraReport;
        this.ReportViewer1.DataBind();
    }

    #endregion

    #region "Methods"

    private void loadLanguageResources()
    {
        // Called first so the Resx lookups below resolve in the selected culture.
        setLanguageFromSelect();

        this.Label28.Text = AccessLogicResource.Resx.HitsEmployees;

        this.ASPxLabel1.Text = AccessLogicResource.Resx.Employees + ":";
        this.ASPxLabelStart.Text = AccessLogicResource.Resx.StartDate + ":";
        this.ASPxLabelEnd.Text = AccessLogicResource.Resx.EndDate + ":";
        this.ASPxButtonReport.Text = AccessLogicResource.Resx.GenerateReport;


        // Each toolbar item is matched by the string name of its ItemKind. The casts assume that
        // button kinds are ReportToolbarButton, that SaveFormat is a combo box and that PageLabel
        // and OfLabel are labels.
        for (int i = 0; i < ReportToolbar1.Items.Count; i++)
        {
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("Search"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.ShowSearchWindow;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintReport"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.PrintReport;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PrintPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.PrintCurrentPage;
            }
            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("FirstPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.FirstPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PreviousPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.PreviousPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("NextPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.NextPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("LastPage"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.LastPage;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToDisk"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip = AccessLogicResource.Resx.ExportReportAndWriteToDisk;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveToWindow"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarButton)ReportToolbar1.Items[i]).ToolTip =     AccessLogicResource.Resx.ExportReportAndPresentItInANewWindow;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("SaveFormat"))
            {
                // Only the txt and png export formats get localized texts; every other format
                // keeps its existing text.
                for (int j = 0; j < ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements.Count; j++)
                {

                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("txt"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = AccessLogicResource.Resx.Text;
                    }

                    if (((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Value.Equals("png"))
                    {
                        ((DevExpress.XtraReports.Web.ReportToolbarComboBox)ReportToolbar1.Items[i]).Elements[j].Text = AccessLogicResource.Resx.Image;
                    }
                }
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("PageLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogicResource.Resx.Page;
            }

            if (ReportToolbar1.Items[i].ItemKind.ToString().Equals("OfLabel"))
            {
                ((DevExpress.XtraReports.Web.ReportToolbarLabel)ReportToolbar1.Items[i]).Text = AccessLogicResource.Resx.Of;
            }

        }

    }

    private void InitData()
    {
        // The nine column names must match the ones filldatatable writes. numberUser is an int and
        // every other column is a string, including the movement date.
        emplToShow = new DataTable();
        emplToShow.Columns.Add("idEmployee", typeof(string));
        emplToShow.Columns.Add("numberUser", typeof(int));
        emplToShow.Columns.Add("nameUser", typeof(string));
        emplToShow.Columns.Add("department", typeof(string));
        emplToShow.Columns.Add("access", typeof(string));
        emplToShow.Columns.Add("dateDevice", typeof(string));
        emplToShow.Columns.Add("nameDevice", typeof(string));
        emplToShow.Columns.Add("movimentDirection", typeof(string));
        emplToShow.Columns.Add("locationDevice", typeof(string));

    }

    /// <summary>
    /// Retorna os dados do employee identificado pelo idTemp
    /// </summary>
    private DataRow GetEmployeeInfo(string idTemp)
    {

        DataRow[] rows;
        // Filters by idEmployees. Single quotes are doubled so that an id containing a quote stays
        // inside the literal, and a null id becomes an empty string. Only the first matching row
        // is returned.
        rows = LoggedEmployeeEmployees.Select("idEmployees = '" + (idTemp ?? string.Empty).Replace("'", "''") + "'");

        if (rows == null) return null;
        if (rows.Length == 0) return null;

        return rows[0];
    }

    private void AddEmployeeAccesses(string idEmployee)
    {

        //obtem os dados do employee
        DataRow emplRow = GetEmployeeInfo(idEmployee);
        // An id with no matching employee row adds nothing.
        if (emplRow != null)
        {
            // Convert.ToInt32 throws on a DBNull number. That exception reaches the button
            // handler's catch, which logs it and ends the whole build.
            int emplNumber = Convert.ToInt32(emplRow["number"]);
            string emplName = emplRow["name"].ToString();
            string department = emplRow["department"].ToString();

            string _device, locationDevice, dateDevice;
            DateTime dtbegin, dtend;
            string TypeMovement = "Desconhecido";

            DataTable dtaux;
            dtbegin = ASPxDateEditStart.Date.Date;
            // The start is truncated to midnight. The end is the editor value plus one day minus
            // one second, so midnight on the 10th becomes 23:59:59 on the 10th.
            dtend = ASPxDateEditEnd.Date.AddDays(1).AddSeconds(-1);

            dtaux = AcTrack.EmployeeMoviments.GetDeviceUserMovements(idEmployee, dtbegin, dtend, true);
            // A null or empty result adds no rows for this employee.
            if ((dtaux != null) && (dtaux.Rows.Count > 0))
            {
                //adiciona os dados a tabela para emitir
                for (int y = 0; y < dtaux.Rows.Count; y++)
                {
                    dtaux.Rows[y]["idMoviments"].ToString();
                    _device = dtaux.Rows[y]["name"].ToString();
                    string TypeAccess = dtaux.Rows[y]["movimentType"].ToString();
                    locationDevice = dtaux.Rows[y]["location"].ToString();
                    dateDevice = dtaux.Rows[y]["date"].ToString();

                    // The movement type is compared with one fixed identifier. A match is labelled
                    // "Autorizado", and anything else, including an empty value, becomes "Negado".
                    if (TypeAccess == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                    {
                        TypeMovement = "Autorizado";
                    }
                    else
                    {
                        TypeMovement = "Negado";

                    }

                    // tratar direçao para devices havl,hamster e hubs
                    string movimentDirection = "";

                    // Two identifiers map to each label. An unrecognized identifier leaves the
                    // direction empty, and so does a missing column, because indexing a missing
                    // column throws and the catch sets an empty string.
                    try
                    {
                        string idMovimentsDirection = dtaux.Rows[y]["idMovimentsDirection"].ToString();

                        // tratar o identificador de entrada ou saida
                        if (idMovimentsDirection == "6140760b-0c4b-46d3-9cf9-4b00e8ffb793" || idMovimentsDirection == "5b50af2f-4ffb-4e5a-bc8c-e1c053c232ef")
                        {
                            movimentDirection = "Entrada/Saída";
                        }
                        //tratar entrada
                        else if (idMovimentsDirection == "9e2bd17b-a423-48be-b412-8d1b898cd3df" || idMovimentsDirection == "f7d54d48-65c3-4f13-8bb9-90cc9e27f57b")
                        {
                            movimentDirection = "Entrada";

                        }
                        //tratar saida
                        else if (idMovimentsDirection == "d4a7affe-5bb3-421f-a164-9165291a737f" || idMovimentsDirection == "0f123128-449c-4c6a-b401-43aa66ba91ae")
                        {
                            movimentDirection = "Saída";

                        }
                    }
                    catch { movimentDirection = ""; }

                    //verificar se e um inbio e se for obter o seu nome   //obter o nome do device
                    int doorID = -1;
                    // doorID stays -1 when the column is missing, null or not numeric, so such
                    // rows keep the plain device name.
                    try
                    {

                        doorID = Convert.ToInt32(dtaux.Rows[y]["doorID"]);
                    }
                    catch { }

                    if (doorID > 0)
                    {
                        //obter os dados do inbio
                        string devid = dtaux.Rows[y]["idDevices"].ToString();
                        // The door name is looked up by device id together with door number. If
                        // there is no result, the number itself is appended instead, so device "X"
                        // with door 2 and no name shows as "X - 2".
                        DataTable dev = AcTrack.Devs.GetInbioDoorName(devid, doorID);

                        if ((dev != null) && (dev.Rows.Count > 0))
                        {

                            _device = _device + " - " + dev.Rows[0]["doorName"].ToString();


                        }
                        else
                        {
                            //usar  o doorID  na mesma
                            _device = _device + " - " + doorID;

                        }
                    }


                    // Appends one row per movement, in the order the movements were returned.
                    filldatatable(idEmployee, emplNumber, emplName, department, TypeMovement, dateDevice, _device, locationDevice, movimentDirection);


                }



            }
        }


    }

    /// <summary>
    /// Every argument except emplNumber is a string, so the positional order must match the
    /// parameter list. Swapping Date and device, for example, would compile without error.
    /// </summary>
    private void filldatatable(String Employeeid, int emplNumber, string emplName, string department, string TypeMovement, string Date, string device, string Location, string movimentDirection)
    {
        DataRow row;
        row = emplToShow.NewRow();
        row["idEmployee"] = Employeeid;
        row["numberUser"] = emplNumber;
        row["nameUser"] = emplName;
        row["department"] = department;
        row["access"] = TypeMovement;
        row["dateDevice"] = Date;
        row["nameDevice"] = device;
        row["movimentDirection"] = movimentDirection;
        row["locationDevice"] = Location;
        emplToShow.Rows.Add(row);
    }

    private void GenerateReport()
    {
        //verifica se tem dads para mostrar senao mostra alerta
        if (emplToShow == null || emplToShow.Rows.Count == 0)
        {
            ReportToolbar1.Visible = false;
            ReportViewer1.Visible = false;
            ShowAlertBox(AccessLogicResource.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        AccessLogic.Reporting.AcessUserDeviceReport report = new AccessLogic.Reporting.AcessUserDeviceReport(AcTrack);
        // The subtitle is the start and end dates, each formatted as a date only, joined by " - ".
        report.addReportData(emplToShow, AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + AccessUtils.AccessUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date));

        ReportToolbar1.Visible = true;
        ReportViewer1.Visible = true;

        ReportViewer1.Report = report;
        // Stored so that Page_Load can reattach the report for paging, printing and export
        // requests that follow.
        Session["DeviceUserAcess"] = report;
    }
    #endregion
    #region "CallBack"

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        //verificar as datas de início e fim
        if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
        {
            ShowAlertBox(AccessLogicResource.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }


        try
        {
            // Clears the session table instead of replacing it. If the table is missing from
            // session, this throws and the exception lands in the catch below.
            emplToShow.Rows.Clear();
            // Preencher as nodes selecionadas na treelist
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode n in TreeDeps.GetSelectedNodes())
            {

                // A node key that is not among the logged user's employees is skipped. Each
                // matching key adds its movements through AddEmployeeAccesses.
                if (LoggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", (n.Key ?? string.Empty).Replace("'", "''"))).Length != 0) AddEmployeeAccesses(n.Key);
            }

            // Both branches call GenerateReport. The empty branch first drops the stored report
            // and the viewer's report, so that GenerateReport's hide-and-alert path leaves no
            // earlier report behind.
            if (emplToShow.Rows.Count == 0)
            {
                Session["DeviceUserAcess"] = null;
                ReportViewer1.Report = null;
                GenerateReport();
                return;
            }
            else
            {
                GenerateReport();
            }


        }
        catch (Exception ex)
        {
            // Any failure is logged with an empty message and no alert is shown. The page then
            // renders with whatever rows and report were set before the failure.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }




    }

    /// <summary>
    /// Clearing the report here does not lose it, because Page_Load reassigns it from Session on
    /// the next request.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, System.EventArgs e)
    {
        // The report and report viewer are created and destroyed "on the fly" on each postback. 
        // When a Report Viewer control is unloaded, the report needs to be unassigned to release it.
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    #endregion

    #region "Main Master Instance"

    /// <summary>
    /// Hides the inherited Master property with one that returns base.Master cast to MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }

    #endregion

}
