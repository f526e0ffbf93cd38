using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using AccessLogic.Resources.Localization;
using DevExpress.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using AccessUtils.App_Code;

public class Common_EditAcount : BasePage
{
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel LabelOldPass;
    protected DevExpress.Web.ASPxTextBox txtOldPass;
    protected DevExpress.Web.ASPxLabel LabelPassword;
    protected DevExpress.Web.ASPxTextBox txtNewPassword1;
    protected DevExpress.Web.ASPxLabel Label1;
    protected DevExpress.Web.ASPxTextBox txtNewPassword2;
    protected DevExpress.Web.ASPxLabel ASPxLabel7;
    protected DevExpress.Web.ASPxLabel lblErrMsg;
    protected DevExpress.Web.ASPxButton ASPxButtonSave;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            loadLanguageResources();

            string strLog1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ChangePassword", "PT"));
            string strLog2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ChangePassword", "EN"));
            string strLog3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ChangePassword", "FR"));
            string strLog4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ChangePassword", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", strLog1 + strLog2 + strLog3 + strLog4, AcTrack.Users.IdUser, "Portal");

            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            if (Convert.ToBoolean(Session["changePasswordNextLogin"]))
            { ShowAlertBox(Resx.OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData, "Info", ""); }
        }
    }

    /// <summary>
    /// Load resources
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.ChangePassword;
        LabelOldPass.Text = Resx.OldPassword + ":";
        LabelPassword.Text = Resx.NewPassword + ":";
        Label1.Text = Resx.ConfirmationOfTheNewPassword + ":";

        ASPxButtonSave.Text = Resx.Save;
    }

    /// <summary>
    /// Save new password
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        if (txtOldPass.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheOldPasswordField, "Warning", "");
            return;
        }

        if (txtNewPassword1.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNewPasswordField, "Warning", "");
            return;
        }

        if (txtNewPassword2.Text == "")
        {
            ShowAlertBox(Resx.YouHaveToFillInTheFieldOfTheNewPasswordConfirmation, "Warning", "");
            return;
        }

        DataTable users = AcTrack.Users.GetUsers(AcTrack.Users.Login, txtOldPass.Text);

        if (users == null)
        {
            ShowAlertBox(Resx.TheOldPasswordEnteredIsWrong, "Warning", "");
            return;
        }

        if (users.Rows.Count == 0)
        {
            ShowAlertBox(Resx.TheOldPasswordEnteredIsWrong, "Warning", "");
            return;
        }

        if (txtNewPassword1.Text != txtNewPassword2.Text)
        {
            ShowAlertBox(Resx.ConfirmationOfTheNewPassordIsNotCorrect, "Warning", "");
            return;
        }

        Regex r = new Regex(AcTrack.Param.PortalPasswordRegex);

        if (!r.IsMatch(txtNewPassword1.Text))
        {
            ShowAlertBox(Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements, "Warning", "");
            return;
        }
        int count = AcTrack.Users.ChangeUsersPass(AcTrack.Users.IdUser, txtNewPassword1.Text);

        if (count == -1)
        {
            ShowAlertBox(Resx.ThereWasAnErrorChangingThePassword, "Error", "");
            return;
        }

        ShowAlertBox(Resx.PasswordChangedSuccessfully, "Success", HomeUrl);
        string strLog1 = string.Format(AcTrack.Rm_GetString("EditPassword", "PT"));
        string strLog2 = string.Format(AcTrack.Rm_GetString("EditPassword", "EN"));
        string strLog3 = string.Format(AcTrack.Rm_GetString("EditPassword", "FR"));
        string strLog4 = string.Format(AcTrack.Rm_GetString("EditPassword", "ES"));


        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", strLog1 + strLog2 + strLog3 + strLog4, AcTrack.Users.IdUser, "Portal");
    }

    private void SetErrMsg(string strErrMsg, Boolean blnVisible)
    {
        lblErrMsg.Text = strErrMsg;
        lblErrMsg.Visible = blnVisible;
    }
}
