using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class LogOut : System.Web.UI.Page
{
    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    ///		
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    ///		
    private void InitializeComponent()
    {
        this.Init += new System.EventHandler(this.Page_Init);
        this.Load += new System.EventHandler(this.Page_Load);

    }
    #endregion

    private void Page_Init(object sender, EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
    }

    private void Page_Load(object sender, EventArgs e)
    {
        string Username = "";
        string UserId = "";

        if (Session["userDetail"] != null)//Caso o timeOut do servidor seja o primeiro
        {
            Username = Session["userDetail"].ToString();
        }

        if (Session["objAllAuxTables"] != null)
        {
            UserId = Session["objAllAuxTables"].ToString();
        }

        if (Username != "" && UserId != "")
        {
            string comments = Username;
            ((AccessLogic.AccessTrack)HttpContext.Current.Session["AcTrack"]).addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b853", comments, UserId, "Portal");
        }

        FormsAuthentication.SignOut();
        Session.RemoveAll();

        BasePage.LogIn();
        FormsAuthentication.RedirectToLoginPage();
    }
}
