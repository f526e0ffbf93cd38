using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Web.Internal;

public partial class Schedules_AccessScheduleDetails : BasePage
{
    private string idAccessSchedules = "-1";

    private System.Data.DataTable dtTemp
    {
        get { return (System.Data.DataTable) this.Session["dtTemp"]; }
        set { Session.Add("dtTemp", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.Session.IsNewSession || this.AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (Request.QueryString["idAccessSchedules"] != null)
        {
            try
            {
                idAccessSchedules = Request.QueryString["idAccessSchedules"].ToString();
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idAccessSchedules to add data to form: ", ex);
                idAccessSchedules = "-1";
            }
        }
        // Verifica se o módulo está ativo
        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors && Request.QueryString["option"] != null && Request.QueryString["option"].ToString() == "1")
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {
            String log_ptpt = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("AddDailyPlan", "PT"));

            String log_enus = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("AddDailyPlan", "EN"));

            String log_frfr = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("AddDailyPlan", "FR"));

            String log_eses = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("AddDailyPlan", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", log_ptpt + " " + log_enus + " " + log_frfr + " " + log_eses, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            ASPxTimeEditStart.DateTime = System.DateTime.Now.Date;
            ASPxTimeEditStop.DateTime = System.DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            try
            {
                if ((idAccessSchedules != "-1") && (idAccessSchedules != null))
                {
                    BindDetails(idAccessSchedules);
                }

            }
            catch (Exception)
            {
                this.Page.Response.Redirect("AccessScheduleShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));

            }
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Update localization
        this.Label28.Text = AccessLogic.Resources.Localization.Resx.DailySchedule;
        this.ASPxLabelName.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";
        this.ASPxLabelCode.Text = "*" + AccessLogic.Resources.Localization.Resx.Code + ":";
        this.ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        this.ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Back;
        this.ASPxCheckBoxAtive.Text = AccessLogic.Resources.Localization.Resx.ActiveM;
    }

    /************************* BIND DOS DETALHES *******************************/
    /********************************/
    private void BindDetails(string id)
    {
        dtTemp = AcTrack.Schedules.GetAccessSchedules(id);

        if (dtTemp != null && dtTemp.Rows.Count > 0)
        {
            String log_ptpt = string.Format(AcTrack.Rm_GetString("DailyPlan0", "PT"), dtTemp.Rows[0]["name"].ToString());

            String log_enus = string.Format(AcTrack.Rm_GetString("DailyPlan0", "EN"), dtTemp.Rows[0]["name"].ToString());

            String log_frfr = string.Format(AcTrack.Rm_GetString("DailyPlan0", "FR"), dtTemp.Rows[0]["name"].ToString());

            String log_eses = string.Format(AcTrack.Rm_GetString("DailyPlan0", "ES"), dtTemp.Rows[0]["name"].ToString());
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", log_ptpt + " " + log_enus + " " + log_frfr + " " + log_eses, AcTrack.Users.IdUser, "Portal");

            ASPxTextBoxName.Text = dtTemp.Rows[0]["name"].ToString();
            ASPxTextBoxCode.Text = dtTemp.Rows[0]["code"].ToString();
            ASPxTextBoxDescription.Text = dtTemp.Rows[0]["description"].ToString();
            ASPxCheckBoxAtive.Checked = Convert.ToBoolean(dtTemp.Rows[0]["enable"]);

            ASPxTimeEditStart.DateTime = Convert.ToDateTime(dtTemp.Rows[0]["start"]);
            ASPxTimeEditStop.DateTime = Convert.ToDateTime(dtTemp.Rows[0]["stop"]);
        }
    }

    #region Código gerado pelo designer web
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: esta chamada é necessária pelo Designer ASP.NET
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Método necessário para suporte ao Designer - não modifique
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        var start = new TimeSpan(ASPxTimeEditStart.DateTime.Hour, ASPxTimeEditStart.DateTime.Minute, ASPxTimeEditStart.DateTime.Second);
        var stop = new TimeSpan(ASPxTimeEditStop.DateTime.Hour, ASPxTimeEditStop.DateTime.Minute, ASPxTimeEditStop.DateTime.Second);

        if (start > stop)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.StartOfWorkingTimeMustBePriorToEndTime, "Error", "");
            return;
        }

        string name = ASPxTextBoxName.Text.ToString();
        string code = ASPxTextBoxCode.Text;
        string description = ASPxTextBoxDescription.Text;

        // Para verificar se o campos estão vazios.
        if (code == string.Empty || name == string.Empty)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.CodeAndNameFieldsMustBeFilled, "Error", "");
            return;
        }

        // Se id for diferente de -1
        if (idAccessSchedules != "-1")
        {
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", AccessLogic.Resources.Localization.Resx.DailySchedule + name, AcTrack.Users.IdUser, this.DataLayer.BrandAppName);

            if (AcTrack.Schedules.UpdateAccessSchedule(idAccessSchedules, code, name, description, ASPxCheckBoxAtive.Checked, ASPxTimeEditStart.DateTime, ASPxTimeEditStop.DateTime) == -1)
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.AnErrorOccurredWhenChangingTheScheduleTryAgain, "Error", "");
                return;
            }

            ShowAlertBox(AccessLogic.Resources.Localization.Resx.ScheduleChangedWithSuccess, "Success", "AccessScheduleShow.aspx");
        }

        else // Se não é porque é para criar um novo horário.
        {
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", AccessLogic.Resources.Localization.Resx.DailySchedule + name, AcTrack.Users.IdUser, "Portal");

            if (AcTrack.Schedules.AddAccessSchedule(code, name, description, ASPxCheckBoxAtive.Checked, ASPxTimeEditStart.DateTime, ASPxTimeEditStop.DateTime) != "-1")
            {
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ScheduleInsertedWithSuccessfully, "Success", "AccessScheduleShow.aspx");
            }

            else ShowAlertBox(AccessLogic.Resources.Localization.Resx.AnErrorOccurredWhileSavingTheTimeTryAgain, "Error", "");
        }
    }
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("AccessScheduleShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }
}
