using AccessLogic.Resources.Localization;
using AccessUtils;
using DataLayer.Models;
using DeviceConnections.Communication.API.Models;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Convert = System.Convert;

public class AuthenticationPathShow : BasePage
{
    public string delete;
    public string yes;
    public string no;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    
    private System.Data.DataTable dtAuthenticationPath
    {
        get { return (System.Data.DataTable)Session["dtAuthenticationPath"]; }
        set { Session.Add("dtAuthenticationPath", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                var string1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Search", "PT") + " " + AcTrack.Rm_GetString("Holidays", "PT"));
                var string2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Search", "EN") + " " + AcTrack.Rm_GetString("Holidays", "EN"));
                var string3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Search", "FR") + " " + AcTrack.Rm_GetString("Holidays", "FR"));
                var string4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Search", "ES") + " " + AcTrack.Rm_GetString("Holidays", "ES"));

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", string1 + " " + string2 + " " + string3 + " " + string4, AcTrack.Users.IdUser, "Portal");

                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                LoadData();
            }

            if (IsCallback || IsPostBack)
            {
              
                if (dtAuthenticationPath != null)
                {
                    ASPxGridView1.DataSource = dtAuthenticationPath;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch
        {
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }

    
    private void LoadData()
    {      
        dtAuthenticationPath = AcTrack.Devs.GetAuthenticationPath();
        ASPxGridView1.DataSource = dtAuthenticationPath;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Devices/AuthenticationPathDetails.aspx");
    }
   
    protected void ImageAuthenticationPathShow_Command(object sender, CommandEventArgs e)
    {
        var idAuthenticationPath = e.CommandArgument.ToString();        

        Response.Redirect("~/Devices/AuthenticationPathDetails.aspx?idAuthenticationPath=" + idAuthenticationPath);        
    }

    protected void ImageDeleteHoliday_Command(object sender, CommandEventArgs e)
    {
        try
        {
            var confirmValue = Request.Form["confirm_value"];
            var confirmType = confirmValue.Split(',');
            var paramval = e.CommandArgument.ToString().Split(';');

            if (confirmType[confirmType.Length - 1] == Resx.Confirm)
            {
                if (AcTrack.Devs.DeleteAuthenticationPath(paramval[0]) == 0)
                {
                    ShowAlertBox("Percurso eliminado com sucesso!", "Success", "");
                    LoadData();
                }
                else
                {
                    ShowAlertBox("Erro ao eliminar percurso!" , "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            ShowAlertBox(Resx.ErrorDeletingHoliday, "Error", "");
            AccessUtils.AccessUtils.Log.Error("Error delete holiday: " + ex.Message, ex);
        }
    }
    
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
    }
}
