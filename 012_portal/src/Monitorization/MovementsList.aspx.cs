using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DataLayer;
using AccessLogic;
using AccessLogic.Resources.Localization;


using DevExpress.Web.ASPxTreeList;
using AccessUtils;

public partial class MovementsList : BasePage
{
    #region Session properties
    private DataTable dtMovementsList
    {
        get { return (DataTable)Session["dtMovementsList"]; }
        set { Session.Add("dtMovementsList", value); }
    }
    #endregion

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    #region Web Form Designer generated code
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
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

        if (IsCallback == false && IsPostBack == false)
        {
            TreeDeps.ExpandAll();

            //Saving log to system audit
            //System
            string logMessageSystemPt = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("DeviceSynchronization", "PT"));
            string logMessageSystemEn = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("DeviceSynchronization", "EN"));
            string logMessageSystemFr = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("DeviceSynchronization", "FR"));
            string logMessageSystemEs = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("DeviceSynchronization", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logMessageSystemPt + " " + logMessageSystemEn + " " + logMessageSystemFr + " " + logMessageSystemEs,
                AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            ASPxDateEditStartDate.Date = DateTime.Now.Date;
            ASPxDateEditEndDate.Date = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }


        if (IsPostBack == true && dtMovementsList != null)
        {
            ASPxGridView1.KeyFieldName = "idMoviments";
            ASPxGridView1.DataSource = dtMovementsList;
            ASPxGridView1.DataBind();
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Labels
        Label1.Text = Resx.Movements;
        ASPxLabel000.Text = Resx.Department + ":";
    }

    private void RefreshGridView()
    {
        string ids = "";

        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (LoggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length != 0)
            {
                if (ids != "")
                {
                    ids += ", ";
                }

                ids += string.Format("'{0}'", node.Key);
            }
        }


        if (ids == "")
        {
            ShowAlertBox(Resx.PleaseSelectAtLeastOneUser, "Warning", "");
            return;
        }

        dtMovementsList = AcTrack.EmployeeMoviments.GetEmployeesMovementsByPeriod(ids, ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1));
        ASPxGridView1.KeyFieldName = "idMoviments";
        ASPxGridView1.DataSource = dtMovementsList;
        ASPxGridView1.DataBind();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ButtonBack_Click(object sender, System.EventArgs e)
    {
        this.Page.Response.Redirect("GroupsShow.aspx");
    }
}
