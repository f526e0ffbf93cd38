using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AccessLogic;
using DevExpress.Web;
using AccessUtils;
using AccessLogic.DAO.Common.ExportarExcel;
using static AccessLogic.Resources.Variables;
using AccessLogic.Resources.Api;
using AccessLogic.Resources.Enums.Common;
using DevExpress.CodeParser;
using AccessLogic.Resources.V4.Enums;

public partial class Common_DashTemperature : BasePage
{
    #region text Variables
    protected string textMore = "Mais";
    protected string textNoData = "Sem dados";
    protected string textLoading = "A carregar";
    protected string textRelease = "Solte para atualizar";
    protected string textPull = "Puxe para atualizar";
    protected string textRefresh = "A atualizar";
    #endregion

    #region default
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!AcTrack.ModuleTemperature)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }


        if (!IsCallback && !IsPostBack)
        {
            String logOp;
            logOp = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("DashboardPreferences", "PT"));
            logOp += " " + string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("DashboardPreferences", "EN"));
            logOp += " " + string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("DashboardPreferences", "FR"));
            logOp += " " + string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("DashboardPreferences", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", logOp, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            try
            {
                ASPxDateEditDatedashboard.Date = DateTime.Now;
            }
            catch (Exception ex)
            {
                ASPxDateEditDatedashboard.Date = DateTime.Now;
                AccessUtils.AccessUtils.Log.Error("", ex);
            }

            ASPxRadioButtonList.Value = radioButtonTemperatureFilterSelected.ToString();

            divOnlineTemperatureNormal.InnerText = Resources.Localization.Resx.NormalTemperature + ": " + AcTrack.Param.AllAuxTab.GetTemperatureRecord(2, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1)).Rows.Count;
            divOnlineTemperatureElevated.InnerText = Resources.Localization.Resx.ElevatedTemperature + ": " + AcTrack.Param.AllAuxTab.GetTemperatureRecord(1, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1)).Rows.Count;
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resources.Localization.Resx.TemperatureDashboard;

        textMore = Resources.Localization.Resx.More;
        textNoData = Resources.Localization.Resx.NoData;
        textLoading = Resources.Localization.Resx.Loading;
        textRelease = Resources.Localization.Resx.ReleaseToRefresh;
        textPull = Resources.Localization.Resx.PullToRefresh;
        textRefresh = Resources.Localization.Resx.Updating;


        ASPxLabel1.Text = Resources.Localization.Resx.Filter + ":";

        for (int i = 0; i < ASPxRadioButtonList.Items.Count; i++)
        {
            if (ASPxRadioButtonList.Items[i].Value.Equals("0"))
            {
                ASPxRadioButtonList.Items[i].Text = Resources.Localization.Resx.AllM;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("1"))
            {
                ASPxRadioButtonList.Items[i].Text = Resources.Localization.Resx.ElevatedTemperature;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("2"))
            {
                ASPxRadioButtonList.Items[i].Text = Resources.Localization.Resx.NormalTemperature;
            }
        }
    }

    #endregion

    #region events

    protected void ASPxDateEditDateDashTemperature_DateChanged(object sender, EventArgs e)
    {
    }

    protected void ASPxRadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        radioButtonTemperatureFilterSelected = Convert.ToInt32(ASPxRadioButtonList.Value);

        // Call the JavaScript function to load the data
        ScriptManager.RegisterStartupScript(this, this.GetType(), "CallLoadDataUpdateCharts", "LoadDataUpdateCharts();", true);
    }

    #endregion
}
