using AccessLogic.Resources.Localization;
using AccessUtils;
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.Drawing;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

public class SportClassesDetails : BasePage
{
    private string idSportClasses;
    private ASPxTreeList TreeDeps;

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabelName;
    protected DevExpress.Web.ASPxLabel ASPxLabelErroNome;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabelStart;
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEditStart;
    protected DevExpress.Web.ASPxLabel ASPxLabelBalance;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditMax;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabelCode;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCode;
    protected DevExpress.Web.ASPxLabel ASPxLabelStop;
    protected DevExpress.Web.ASPxTimeEdit ASPxTimeEditStop;
    protected DevExpress.Web.ASPxLabel ASPxLabelDaysToRepeat;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabelAccessZones;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxAccessZones;
    protected DevExpress.Web.ASPxLabel ASPxLabelDescription;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxHidden;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        idSportClasses = "-1";

        try
        {
            if (Request.QueryString["idSportClasses"] != null)
                idSportClasses = Request.QueryString["idSportClasses"].ToString();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting idSportClasses to add data to form: ", ex);
            idSportClasses = "-1";
        }

        ////Verify ModuleSport
        if (!AcTrack.ModuleSport)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        loadLanguageResources();

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        TreeDeps.DataSource = DtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string test = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("AddDailyPlan", "PT"));
            string viewEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("AddDailyPlan", "EN"));
            string viewFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("AddDailyPlan", "FR"));
            string viewES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("AddDailyPlan", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", test + " " + viewEN + " " + viewFR + " " + viewES, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);


            ASPxTimeEditStart.DateTime = DateTime.Now.Date;
            ASPxTimeEditStop.DateTime = (DateTime.Now.Date).AddDays(1).AddSeconds(-1);

            #region dias da semana

            DevExpress.Web.ASPxListBox lb = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (lb != null && lb.Items.Count < 7)
            {
                lb.Items.Clear();

                DataTable dtableMonthDays = new DataTable();
                dtableMonthDays.Columns.Add("id");
                dtableMonthDays.Columns.Add("name");
                dtableMonthDays.Rows.Add(1, Resx.Sunday);
                dtableMonthDays.Rows.Add(2, Resx.Monday);
                dtableMonthDays.Rows.Add(3, Resx.Tuesday);
                dtableMonthDays.Rows.Add(4, Resx.Wednesday);
                dtableMonthDays.Rows.Add(5, Resx.Thursday);
                dtableMonthDays.Rows.Add(6, Resx.Friday);
                dtableMonthDays.Rows.Add(7, Resx.Saturday);

                lb.DataSource = dtableMonthDays;
                lb.ValueField = "id";
                lb.TextField = "name";
                lb.DataBind();
            }
            #endregion dias da semana
            #region zonas de acesso
            if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                DtAccessZones = AcTrack.Zones.GetAllAccessZonesEnabled();
            else
                DtAccessZones = AcTrack.Zones.getAccessZonesByUsers(AcTrack.Users.IdUser);

            ASPxComboBoxAccessZones.DataSource = DtAccessZones;
            ASPxComboBoxAccessZones.ValueField = "idAccessZones";
            ASPxComboBoxAccessZones.TextField = "name";
            ASPxComboBoxAccessZones.DataBind();
            #endregion zonas de acesso

            try
            {
                if (idSportClasses != "-1" && idSportClasses != null)
                    BindDetails(idSportClasses);
            }
            catch (Exception)
            {
                Page.Response.Redirect("SportClassesShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
            }
        }
    }

    private DataTable dtTemp
    {
        get { return (DataTable)Session["dtTemp"]; }
        set { Session.Add("dtTemp", value); }
    }


    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Classes;
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ASPxLabelCode.Text = "*" + Resx.Code + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Back;
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
    }


    private void BindDetails(string id)
    {
        dtTemp = AcTrack.Visitors.GetSportClassesById(id);

        if (dtTemp != null && dtTemp.Rows.Count > 0)
        {
            #region Audit

            string operationPT = string.Format(AcTrack.Rm_GetString("DailyPlan0", "PT"), dtTemp.Rows[0]["name"].ToString());
            string operationEN = string.Format(AcTrack.Rm_GetString("DailyPlan0", "EN"), dtTemp.Rows[0]["name"].ToString());
            string operationFR = string.Format(AcTrack.Rm_GetString("DailyPlan0", "FR"), dtTemp.Rows[0]["name"].ToString());
            string operationES = string.Format(AcTrack.Rm_GetString("DailyPlan0", "ES"), dtTemp.Rows[0]["name"].ToString());

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", operationPT + " " + operationEN + " " + operationFR + " " + operationES, AcTrack.Users.IdUser, "Portal");

            #endregion

            #region Details

            ASPxTextBoxName.Text = dtTemp.Rows[0]["name"].ToString();
            ASPxTextBoxCode.Text = dtTemp.Rows[0]["code"].ToString();
            ASPxTextBoxDescription.Text = dtTemp.Rows[0]["description"].ToString();
            ASPxCheckBoxAtive.Checked = Convert.ToBoolean(dtTemp.Rows[0]["enable"]);

            ASPxTimeEditStart.DateTime = Convert.ToDateTime(dtTemp.Rows[0]["start"]);
            ASPxTimeEditStop.DateTime = Convert.ToDateTime(dtTemp.Rows[0]["stop"]);

            ASPxSpinEditMax.Value = Convert.ToInt32(dtTemp.Rows[0]["maxUsers"]);
            #endregion

            #region zonas de acesso
            if (dtTemp.Rows[0]["idAccessZones"] != DBNull.Value)
            {
                ASPxComboBoxAccessZones.Value = dtTemp.Rows[0]["idAccessZones"].ToString();
            }
            #endregion zonas de acesso

            #region inicio atividade
            if (dtTemp.Rows[0]["idEmployees"] != DBNull.Value)
            {
                SetFocusedNode(TreeDeps, dtTemp.Rows[0]["idEmployees"].ToString());
                ddNodes.Text = dtTemp.Rows[0]["employeeName"].ToString();
            }
            #endregion

            #region dias da semana

            string daysExcept = dtTemp.Rows[0]["daysWeek"].ToString();

            DevExpress.Web.ASPxListBox lb = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            string lDays = "";
            if (lb != null)
            {
                if (daysExcept.Contains("1"))
                {
                    lb.Items[0].Selected = true;
                    lDays += Resx.Sunday + "; ";
                }
                else
                {
                    lb.Items[0].Selected = false;
                }

                if (daysExcept.Contains("2"))
                {
                    lb.Items[1].Selected = true;
                    lDays += Resx.Monday + "; ";
                }
                else
                {
                    lb.Items[1].Selected = false;
                }

                if (daysExcept.Contains("3"))
                {
                    lb.Items[2].Selected = true;
                    lDays += Resx.Tuesday + "; ";
                }
                else
                {
                    lb.Items[2].Selected = false;
                }

                if (daysExcept.Contains("4"))
                {
                    lb.Items[3].Selected = true;
                    lDays += Resx.Wednesday + "; ";
                }
                else
                {
                    lb.Items[3].Selected = false;
                }

                if (daysExcept.Contains("5"))
                {
                    lb.Items[4].Selected = true;
                    lDays += Resx.Thursday + "; ";
                }
                else
                {
                    lb.Items[4].Selected = false;
                }

                if (daysExcept.Contains("6"))
                {
                    lb.Items[5].Selected = true;
                    lDays += Resx.Friday + "; ";
                }
                else
                {
                    lb.Items[5].Selected = false;
                }

                if (daysExcept.Contains("7"))
                {
                    lb.Items[6].Selected = true;
                    lDays += Resx.Saturday + "; ";
                }
                else
                {
                    lb.Items[6].Selected = false;
                }
            }
            ASPxDropDownEdit1.Text = lDays;

            #endregion
        }
    }





    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    #endregion


    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // Converta os valores para TimeSpan para comparação é menor.
        // Esta comparando se o inicio de turno corrente é maior que o fim de turno
        // senão estiver tela será exibida message de erro.
        TimeSpan startTime = new TimeSpan(ASPxTimeEditStart.DateTime.Hour, ASPxTimeEditStart.DateTime.Minute, ASPxTimeEditStart.DateTime.Second);
        TimeSpan fimTime = new TimeSpan(ASPxTimeEditStop.DateTime.Hour, ASPxTimeEditStop.DateTime.Minute, ASPxTimeEditStop.DateTime.Second);

        if (startTime > fimTime)
        {
            ShowAlertBox(Resx.StartOfWorkingTimeMustBePriorToEndTime, "Error");
            return;
        }

        string name = ASPxTextBoxName.Text.ToString();
        string code = ASPxTextBoxCode.Text;
        string description = ASPxTextBoxDescription.Text;

        if (code == string.Empty || name == string.Empty)
        {
            ShowAlertBox(Resx.CodeAndNameFieldsMustBeFilled, "Error");
            return;
        }

        string Days = string.Empty;
        #region Dias da Semana
        if (ASPxDropDownEdit1.Text.Contains(Resx.Sunday))
            Days += "1" + ";";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Monday))
            Days += "2" + ";";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Tuesday))
            Days += "3" + ";";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Wednesday))
            Days += "4" + ";";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Thursday))
            Days += "5" + ";";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Friday))
            Days += "6" + ";";
        if (ASPxDropDownEdit1.Text.Contains(Resx.Saturday))
            Days += "7" + ";";
        #endregion Dias da Semana

        string idAccessZones = ASPxComboBoxAccessZones.SelectedItem == null ? string.Empty : ASPxComboBoxAccessZones.SelectedItem.Value.ToString();

        string idEmp = TreeDeps.FocusedNode == null ? string.Empty : TreeDeps.FocusedNode.Key.ToString();


        if (idSportClasses != "-1")
        {
            #region Audit


            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", Resx.DailySchedule + name, AcTrack.Users.IdUser, DataLayer.BrandAppName);

            #endregion Audit

            if (AcTrack.Visitors.UpdateSportClasses(idSportClasses, code, name, description, ASPxCheckBoxAtive.Checked, ASPxTimeEditStart.DateTime, ASPxTimeEditStop.DateTime, Days, Convert.ToInt32(ASPxSpinEditMax.Value), idAccessZones, idEmp) == -1)
            {

                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorChangingClass, "Error");

            }
            else
            {

                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ClassChanged, "Success", "SportClassesShow.aspx");

            }
        }
        else
        {
            #region Audit

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", Resx.DailySchedule + name, AcTrack.Users.IdUser, "Portal");

            #endregion Audit

            if (AcTrack.Visitors.AddSportClasses(code, name, description, ASPxCheckBoxAtive.Checked, ASPxTimeEditStart.DateTime, ASPxTimeEditStop.DateTime, Days, Convert.ToInt32(ASPxSpinEditMax.Value), idAccessZones, idEmp) != "-1")
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ClassInserted, "Success", "SportClassesShow.aspx");
            }
            else
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ErrorSavingClass, "Error");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("SportClassesShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }
}
