/*
 * Master page code that keeps language, user display and company stylesheet state in session and
 * applies it to each page using this master. On each load it sets the thread culture from
 * "languageSession". On the first request it fills the user label and logout text. It then
 * localizes two title strings and, when a company stylesheet name is stored, writes a link tag for
 * it. The four language buttons store a code in session and redirect to the same URL, so the next
 * load applies that culture. The properties are thin wrappers over session keys with fixed
 * defaults.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Threading;
using System.Globalization;
using AccessLogic.Resources;
using Resources;
using AccessLogic;
using Localization = AccessLogic.Resources.Localization;


public partial class MasterPage : System.Web.UI.MasterPage
{
    /// <summary>
    /// These titles are overwritten with localized text on every load.
    /// </summary>
    protected string titleAddMoviments = "Adicionar Movimentos";
    protected string titleAbout = "Adicionar Movimentos";

    protected global::System.Web.UI.WebControls.Literal CompanyPhotoCSS;
    protected global::System.Web.UI.WebControls.Literal DashboardCSS;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::DevExpress.Web.ASPxSplitter ASPxSplitter2;
    protected global::DevExpress.Web.SplitterContentControl SplitterContentControl3;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonPT;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonEN;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonFR;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonES;
    protected global::System.Web.UI.WebControls.Label HyperLinkUser;
    protected global::System.Web.UI.WebControls.HyperLink lnkLogOut;
    protected global::DevExpress.Web.SplitterContentControl SplitterContentControl4;
    protected global::Common_WUCMenu ctrlMenu;
    protected global::DevExpress.Web.ASPxLabel lblMapPath;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    protected global::DevExpress.Web.ASPxLabel labelTimeVersion;
    protected global::System.Web.UI.HtmlControls.HtmlImage Img1;

    protected string languageSession;
    /// <summary>
    /// Fills "languageSession" on first use from the language of the session's AccessTrack, which
    /// must be present, then caches it in the field and returns it.
    /// </summary>
    protected string GetLanguageSession()
    {
        if (Session["languageSession"] == null)
        {
            Session.Add("languageSession", ((AccessTrack)Session["AcTrack"]).GetStringLanguage(((AccessTrack)Session["AcTrack"]).Language));
        }
        this.languageSession = Session["languageSession"].ToString();
        return this.languageSession;
    }

    /// <summary>
    /// Matches the session code by suffix: "EN" gives en-GB, "FR" gives fr-FR and "ES" gives es-ES.
    /// Any other value, "PT" included, falls back to pt-PT. Both formatting and UI culture are set.
    /// With no session value the thread culture is left unchanged.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        if (Session["languageSession"] != null)
        {
            if (Session["languageSession"].ToString().EndsWith("EN"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-GB");
            }
            else if (Session["languageSession"].ToString().EndsWith("FR"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("fr-FR");
            }
            else if (Session["languageSession"].ToString().EndsWith("ES"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("es-ES");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("es-ES");
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("pt-PT");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("pt-PT");
            }
        }
    }

    #region properties
    /// <summary>
    /// Write-only switch over the "XMLFileName1" key: true stores Menu.xml, false stores Menu2.xml.
    /// </summary>
    public bool Admin
    {
        set
        {
            if (value)
            {
                Session["XMLFileName1"] = "Menu.xml";
            }
            else
            {
                Session["XMLFileName1"] = "Menu2.xml";
            }
        }
    }

    /// <summary>
    /// Returns Menu.xml when nothing is stored, the same value that setting Admin to true writes.
    /// </summary>
    public string XMLFileName1
    {
        get
        {
            if (Session["XMLFileName1"] != null)
            {
                return (string)Session["XMLFileName1"];
            }
            else
            {
                return "Menu.xml";
            }
        }
        set { Session["XMLFileName1"] = value; }
    }

    public string XMLFileName2
    {
        // Has no default, so this returns null until it is set.
        get { return (string)Session["XMLFileName2"]; }
        set { Session["XMLFileName2"] = value; }
    }
    /// <summary>
    /// Returns -1 when unset. A stored value must be a boxed int, or the cast throws.
    /// </summary>
    public int Level1
    {
        get
        {
            if (Session["level"] != null)
            {
                return (int)Session["level"];
            }
            else
            {
                return -1;
            }
        }
        set { Session["level"] = value; }
    }

    /// <summary>
    /// Unlike Level1, this defaults to 0 when its key is unset.
    /// </summary>
    public int Level2
    {
        get
        {
            if (Session["level2"] != null)
            {
                return (int)Session["level2"];
            }
            else
            {
                return 0;
            }
        }
        set { Session["level2"] = value; }
    }
    #endregion

    #region UserDetail
    /// <summary>
    /// Returns an empty string rather than null when unset, which lets Page_Load fall back to
    /// Login.
    /// </summary>
    public string userDetail
    {
        get
        {
            if (Session["userDetail"] != null)
            {
                return Convert.ToString(Session["userDetail"]);
            }
            else
            {
                return string.Empty;
            }
        }
        set { Session["userDetail"] = value; }
    }
    #endregion

    #region Login
    public string Login
    {
        get
        {
            if (Session["Login"] != null)
            {
                return Convert.ToString(Session["Login"]);
            }
            else
            {
                return string.Empty;
            }
        }
        set { Session["Login"] = value; }
    }
    #endregion

    #region CSS
    /// <summary>
    /// Name of a stylesheet under ../Common. The ".css" extension may be left off, because
    /// Page_Load appends it.
    /// </summary>
    public string CompanyCSS
    {
        get
        {
            if (Session["CompanyCSS"] != null)
            {
                return Convert.ToString(Session["CompanyCSS"]);
            }
            else
            {
                return string.Empty;
            }
        }
        set { Session["CompanyCSS"] = value; }
    }
    #endregion

    #region Page events
    private void Page_Load(object sender, EventArgs e)
    {
        // The culture is set first so that the resource lookups below resolve in the chosen
        // language.
        setLanguageFromSelect();

        try
        {
            // The user label and logout text are filled only on the first request, not on
            // postbacks.
            if (!IsPostBack)
            {
                // Shows the detailed user name when there is one, otherwise the login.
                if (userDetail == "")
                {
                    HyperLinkUser.Text = Login;
                }
                else
                {
                    HyperLinkUser.Text = userDetail;
                }

                try
                {
                    object at = Session["AcTrack"];
                }
                catch
                {
                    labelTimeVersion.Text = "DalbeVia Tecnologies";
                }
                lnkLogOut.Text = GlobalResource.String12;
            }
        }
        catch
        {
        }

        // These two lines run on every request, postbacks included.
        titleAddMoviments = Localization.Resx.AddMovement;
        titleAbout = Localization.Resx.About;

        #region CompanyPhoto
        // For example, "blue" becomes <link href="../Common/blue.css" ...>, while "blue.css" is
        // used as it is. The check is Contains, not EndsWith, so any name holding ".css" anywhere
        // is left unchanged.
        if (CompanyCSS != "")
        {
            var tempCompanyImg = CompanyCSS;
            if (tempCompanyImg.Contains(".css") == false)
            {
                tempCompanyImg += ".css";
            }
            CompanyPhotoCSS.Text = "<link href=\"../Common/" + tempCompanyImg + "\" type=\"text/css\" rel=\"stylesheet\" />";
        }
        #endregion 
    }
    #endregion

    #region Culture
    /// <summary>
    /// Applies a non-empty "PreferredCulture" from session. The UI culture takes the name as given,
    /// while the formatting culture is built with CreateSpecificCulture, because formatting needs a
    /// specific rather than a neutral culture.
    /// </summary>
    protected void InitializeCulture()
    {
        if (Session["PreferredCulture"] != null)
        {
            string Culture = Session["PreferredCulture"].ToString();
            if (Culture != "")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Culture);
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Culture);
            }
        }
    }

    #region events

    /// <summary>
    /// Stores the code that setLanguageFromSelect later matches by suffix, then redirects to the
    /// same URL. The redirect ends this request, so the chosen culture comes from the next load.
    /// </summary>
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-PT");
        Session["languageSession"] = "PT";
        Response.Redirect(Request.RawUrl);
    }

    protected void LinkButtonEN_Click(object sender, EventArgs e)
    {
        // This sets en-US on the current thread, but on the next load setLanguageFromSelect maps
        // "EN" to en-GB.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        Session["languageSession"] = "EN";
        Response.Redirect(Request.RawUrl);
    }

    protected void LinkButtonFR_Click(object sender, EventArgs e)
    {
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
        Session["languageSession"] = "FR";
        Response.Redirect(Request.RawUrl);
    }

    protected void LinkButtonES_Click(object sender, EventArgs e)
    {
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
        Session["languageSession"] = "ES";
        Response.Redirect(Request.RawUrl);

    }

    #endregion

    #endregion
}
