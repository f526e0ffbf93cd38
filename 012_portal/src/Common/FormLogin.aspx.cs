/*
 * Runs the portal sign-in page. Page_Load makes sure a data layer and an AccessTrack exist in
 * session, checks the licence and the portal module, then either waits for the form or signs in
 * straight away from query string values. doLogin checks the credentials, the active and enable
 * flags, the role and its functions. It then stores the employee data and two department trees in
 * session, issues a persistent forms-authentication cookie and redirects. Language choice lives in
 * the languageSession session value, which setLanguageFromSelect turns into the thread culture
 * that the Resx labels read.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DataLayer;
using System.Web.UI.HtmlControls;
using System.IO;
using AccessUtils;
using AccessLogic;
using AccessLogic.Resources.Localization;

public partial class FormLogin : System.Web.UI.Page
{
    #region atributos
    /// <summary>
    /// Holds the ReturnUrl read on the first GET; it is only logged, because doLogin reads
    /// ReturnUrl again itself.
    /// </summary>
    private string urlaux = "";
    /// <summary>
    /// Non-empty iVerify in the query string makes Page_Load fill the form from iLogin, iPass and
    /// iClientID and call doLogin at once.
    /// </summary>
    private string iVerify = "";
    private string iLogin = "";
    private string iPass = "";
    private string iClientID = "";
    /// <summary>
    /// Employees visible to the signed-in user, set in doLogin before any PopulateTree(true, ...)
    /// call, because PopulateEmployee filters this table.
    /// </summary>
    private System.Data.DataTable dtEmployees;

    /// <summary>
    /// Kept in session so the same AccessTrack, with its loaded parameters and user state, survives
    /// across requests; Session.Add replaces any existing value under the key.
    /// </summary>
    public AccessLogic.AccessTrack AcTrack
    {
        get
        {
            return (AccessLogic.AccessTrack)Session["AcTrack"];
        }
        set
        {
            Session.Add("AcTrack", value);
        }
    }

    /// <summary>
    /// Session-backed data layer; Page_Load creates it when missing, and in cloud mode doLogin
    /// replaces it with one built for the typed account ID.
    /// </summary>
    public DataLayerAccess DataLayer
    {
        get
        {
            return (DataLayerAccess)Session["DataLayer"];
        }
        set
        {
            Session.Add("DataLayer", value);
        }
    }

    /// <summary>
    /// Short or culture-style language code such as "PT", "EN" or "es-ES"; setLanguageFromSelect
    /// reads it on every request to pick the thread culture.
    /// </summary>
    public string languageSession
    {
        get
        {
            return (string)Session["languageSession"];
        }
        set
        {
            Session.Add("languageSession", value);
        }
    }

    #endregion

    #region Métodos

    /// <summary>
    /// Hooks Page_Load and Page_Init to the page events; OnInit calls this exactly once per page
    /// instance.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
        this.Init += new System.EventHandler(this.Page_Init);
    }

    private void Page_Init(object sender, System.EventArgs e)
    {
        // InitializeComponent(); already ran in OnInit: a second run made Page_Load run twice (the FormDatabase redirect was overridden).
    }

    protected override void OnInit(EventArgs e)
    {
        // 
        // CODEGEN: This method call is required by the ASP.NET Web Form Designer
        // Do not modify it using the code editor.
        // 
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Método de inicialização da página.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            AccessUtils.AccessUtils.Log.Debug("Page_Load");

            // Builds the data layer and AccessTrack on the first request of a session, or when
            // either was lost from session; later requests reuse them.
            if (this.DataLayer == null || this.AcTrack == null || this.AcTrack.DataLayer == null)
            {
                AccessUtils.AccessUtils.Log.Debug("initialize APP");

                this.DataLayer = new DataLayerAccess("", false);
                this.AcTrack = new AccessTrack(this.DataLayer);

                // Get the current url
                string localPath = HttpContext.Current.Request.Url.PathAndQuery;
                this.DataLayer.PortalUrl = HttpContext.Current.Request.Url.AbsoluteUri.Replace(localPath, "/");

                // Without an application database, nothing further can load, so the user is sent
                // to the database setup page; Redirect with false does not end the request, hence
                // the explicit return.
                if (this.AcTrack.DataLayer == null || !this.AcTrack.DataLayer.HasAppDatabase)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Base de dados não configurada!</div>\");", true);
                    Page.Response.Redirect("~/Common/FormDatabase.aspx", false);
                    return;
                }

                // In cloud mode the parameters depend on the account, so they are loaded in
                // doLogin once the account ID is known.
                if (!this.DataLayer.UseCloud)
                {
                    this.AcTrack.InitializeClassVariables();
                    this.AcTrack.LoadParameters(false);
                }

                this.AcTrack.GetLicenceInfo();

                // The language is set only when the session has none, so a choice made with the
                // language buttons is kept.
                if (Session["languageSession"] == null)
                {
                    Session.Add("languageSession", AcTrack.GetStringLanguage(AcTrack.Language));
                }

                // Maps culture names to the short codes used by the language buttons; any other
                // value, such as "es-ES", is left as it is and still matched by
                // setLanguageFromSelect through its Contains checks.
                if (languageSession != null)
                {
                    switch (languageSession)
                    {
                        case "pt-PT":
                            languageSession = "PT";
                            break;
                        case "en-GB":
                            languageSession = "EN";
                            break;
                        case "fr-FR":
                            languageSession = "FR";
                            break;
                    }
                }
            }

            if (!IsCallback && !IsPostBack && this.AcTrack == null)
            {
                String serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith(@"\"))
                {
                    serverPath += @"\";
                }

                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                setLanguageFromSelect();
                //Verificar se tem que fazer um update ao ficheiro da licença!
                try
                {
                    if (!serverPath.EndsWith(@"\"))
                    {
                        serverPath += @"\";
                    }

                    AccessUtils.AccessUtils.Log.Debug("serverPath: " + serverPath);

                    bool needUpdateLicence = true;
                    DateTime lastTime;

                    if (File.Exists(serverPath + "lastUpdate.txt") && DateTime.TryParse(File.ReadAllText(serverPath + "lastUpdate.txt"), out lastTime))
                    {
                        if (lastTime.Date == DateTime.Now.Date)
                        {
                            needUpdateLicence = false;
                        }
                    }

                    if (needUpdateLicence || this.AcTrack.NeedToRegister())
                    {
                        AccessUtils.AccessUtils.Log.Debug("needUpdateLicence");

                        this.AcTrack.UpdateLicence(serverPath + @"bin\");

                        if (File.Exists(serverPath + @"bin\access.license"))
                        {
                            File.WriteAllText(serverPath + "lastUpdate.txt", AccessUtils.AccessUtils.DateTimeNowToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    AccessUtils.AccessUtils.Log.Error("", ex);
                }
            }

            // A blocked licence sends the browser off the site, and nothing below runs.
            if (this.AcTrack.AppVersionType == AccessTrack.VersionType.BLOCK)
            {
                AccessUtils.AccessUtils.Log.Debug("Licence BLOCK");

                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar a aplicação! Contacte o fornecedor!</div>\");", true);
                Response.Redirect("http://www.google.com");

                return;
            }

            // With the portal module off, the form stays visible but its inputs are disabled; the
            // early return also skips query string handling and loadLanguageResources.
            if (!this.AcTrack.ModulePortal)
            {
                AccessUtils.AccessUtils.Log.Debug("module portal is not enabled");

                ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar o Portal! Contacte o fornecedor!</div>\");", true);
                ButtonOk.Enabled = false;
                txtBoxLogin1.Enabled = false;
                txtBoxPassword1.Enabled = false;
                ASPxTextBoxAccountID1.Enabled = false;
                return;
            }

            // Only on the first GET: postbacks from the login button go through cmdLogin_Click
            // instead.
            if (!IsCallback && !IsPostBack)
            {
                try
                {
                    if (Request.QueryString["iVerify"] != null)
                    {
                        iVerify = Request.QueryString["iVerify"].ToString();
                    }
                    if (Request.QueryString["iLogin"] != null)
                    {
                        iLogin = Request.QueryString["iLogin"].ToString();
                    }
                    if (Request.QueryString["iPass"] != null)
                    {
                        iPass = Request.QueryString["iPass"].ToString();
                    }
                    if (Request.QueryString["iClientID"] != null)
                    {
                        iClientID = Request.QueryString["iClientID"].ToString();
                    }
                }
                catch
                {
                    iVerify = "";
                }

                if (Request.QueryString["ReturnUrl"] != null)
                {
                    urlaux = Request.QueryString["ReturnUrl"].ToString();
                }

                AccessUtils.AccessUtils.Log.Debug("urlaux: " + urlaux);

                // The account ID box and its image only appear in cloud mode, where cmdLogin_Click
                // also requires the account ID.
                if (this.DataLayer.UseCloud)
                {
                    ASPxTextBoxAccountID1.Visible = true;
                    imageClient.Visible = true;
                }

                // Fills the form fields first because doLogin and the ticket read txtBoxLogin1 and
                // ASPxTextBoxAccountID1, not only its parameters.
                if (iVerify != "")
                {
                    txtBoxLogin1.Text = iLogin;
                    txtBoxPassword1.Text = iPass;
                    ASPxTextBoxAccountID1.Text = iClientID;
                    doLogin(iLogin, iPass, false);
                }
            }

            // Runs on every request that gets this far, so labels follow the current
            // languageSession after postbacks as well.
            loadLanguageResources();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Sets the culture before reading Resx, because the Resx values are resolved for the current
    /// thread's UI culture.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ButtonOk.Text = Resx.Enter;
        txtBoxLogin1.NullText = Resx.User;
        txtBoxPassword1.NullText = Resx.Password;
    }

    /// <summary>
    /// Matches by suffix or by culture name, e.g. "EN", "en-GB" and "en-en" all give en-GB, and
    /// anything unmatched gives pt-PT. A null languageSession throws in EndsWith and lands in the
    /// catch, which also gives pt-PT.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        try
        {
            if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-GB");
            }
            else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("fr-FR");
            }
            else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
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
        catch
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("pt-PT");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("pt-PT");
        }
    }

    /// <summary>
    /// The UI culture set here is overwritten by loadLanguageResources, which derives it again from
    /// languageSession; the session value is what lasts.
    /// </summary>
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-PT");
            this.languageSession = "PT";

            loadLanguageResources();
        }
        catch
        {
        }
    }

    protected void LinkButtonEN_Click(object sender, EventArgs e)
    {
        try
        {
            // For "EN", setLanguageFromSelect then replaces this en-US culture with en-GB.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            this.languageSession = "EN";

            loadLanguageResources();
        }
        catch
        {
        }
    }

    protected void LinkButtonFR_Click(object sender, System.EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            this.languageSession = "FR";

            loadLanguageResources();
        }
        catch
        {
        }
    }

    protected void LinkButtonES_Click(object sender, System.EventArgs e)
    {
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            this.languageSession = "ES";

            loadLanguageResources();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Fills the session language from the AccessTrack setting only when it is missing; an
    /// exception, for example a null AcTrack, is logged and leaves the session value null.
    /// </summary>
    public void GetLanguageSession()
    {
        try
        {
            if (Session["languageSession"] == null)
            {
                Session["languageSession"] = AcTrack.GetStringLanguage(AcTrack.Language);
                this.languageSession = (string)Session["languageSession"];
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Evento de click do butao de login
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cmdLogin_Click(object sender, System.EventArgs e)
    {
        try
        {
            // Checks run in order user, password, account ID, and only the first missing field is
            // reported; the login is trimmed, but the password is passed as typed.
            if (txtBoxLogin1.Text == string.Empty)
            {
                SetErrMsg(Resx.EnterUser, true);
                return;
            }

            if (txtBoxPassword1.Text == string.Empty)
            {
                SetErrMsg(Resx.EnterPassword, true);
                return;
            }

            if (this.DataLayer.UseCloud && ASPxTextBoxAccountID1.Text == string.Empty)
            {
                SetErrMsg(Resx.EnterAccountId, true);
                return;
            }

            doLogin(txtBoxLogin1.Text.Trim(), txtBoxPassword1.Text, false);
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("cmdLogin_Click: ", ex);
        }
    }

    protected void doLogin(string login, string password, bool loginAD)
    {
        try
        {
            AccessUtils.AccessUtils.Log.Debug("Session");

            this.GetLanguageSession();

            // Stops silently if no language could be found, before any credential check or audit.
            if (Session["languageSession"] == null)
            {
                AccessUtils.AccessUtils.Log.Debug("language session is null");

                return;
            }

            this.languageSession = Session["languageSession"].ToString();

            // In cloud mode, each login builds a fresh data layer and AccessTrack for the typed
            // account, replacing the session ones, then loads that account's parameters and
            // licence.
            if (this.DataLayer.UseCloud)
            {
                AccessUtils.AccessUtils.Log.Debug("Cloud");

                Session.Add("CloudAccountID", ASPxTextBoxAccountID1.Text.Trim());

                this.DataLayer = new DataLayerAccess(ASPxTextBoxAccountID1.Text, false);
                this.AcTrack = new AccessTrack(this.DataLayer);

                // Get the current url
                string localPath = HttpContext.Current.Request.Url.PathAndQuery;
                this.DataLayer.PortalUrl = HttpContext.Current.Request.Url.AbsoluteUri.Replace(localPath, "/");

                // An empty connection string means the account ID was not resolved to a database.
                if (this.AcTrack.DataLayer == null || string.IsNullOrEmpty(this.AcTrack.DataLayer.SqlConnectionString))
                {
                    SetErrMsg("Não foi encontrada a conta com o nome " + HttpUtility.HtmlEncode(ASPxTextBoxAccountID1.Text.Trim()) + "!", true);
                    return;
                }

                this.AcTrack.InitializeClassVariables();
                this.AcTrack.LoadParameters(false);
                this.AcTrack.GetLicenceInfo();
                this.AcTrack.GetLicenceInfoCloud(ASPxTextBoxAccountID1.Text.Trim());

                // Compares dates only, so an account expiring today can still sign in; it is
                // refused from the next day.
                if (this.AcTrack.ExpirationDate.Date < DateTime.Now.Date)
                {
                    AccessUtils.AccessUtils.Log.Debug("Cloud client date expired: " + ASPxTextBoxAccountID1.Text);

                    SetErrMsg("A utilização desta conta expirou!", true);
                    return;
                }

                if (!this.AcTrack.AccessCloud)
                {
                    AccessUtils.AccessUtils.Log.Debug("Cloud client, does not have permission to open time: " + ASPxTextBoxAccountID1.Text);

                    SetErrMsg("Não tem permissão para utilizar a versão access da Cloud!", true);
                    return;
                }
            }

            BasePage.LogIn();

            System.Data.DataTable usr = null;

            AccessUtils.AccessUtils.Log.Debug("Login: " + login);

            // Active Directory logins look the user up by name only, while others match login and
            // password; zero rows means the credentials did not match.
            if (loginAD)
            {
                usr = this.AcTrack.Users.GetUsersAD(login).Copy();
            }
            else
            {
                usr = this.AcTrack.Users.GetUsers(login, password).Copy();
            }

            if (usr != null)
            {
                if (usr.Rows.Count > 0)
                {
                    // Refuses inactive users, and users whose enable flag is off, except for the
                    // one employee id compared here, which passes even when not enabled.
                    if (!Convert.ToBoolean(usr.Rows[0]["active"]) ||
                        (!Convert.ToBoolean(usr.Rows[0]["enable"]) && usr.Rows[0]["idEmployees"].ToString() != "2f890c23-f934-4b95-ad6d-8a7cbda52b22"))
                    {
                        AccessUtils.AccessUtils.Log.Info("User without permissions " + login);

                        SetErrMsg(Resx.ItHasNoApplicationAccessPermissions, true);
                        return;
                    }

                    // IdUser must be set before the role lookup, which reads it.
                    this.AcTrack.Users.IdUser = usr.Rows[0]["idUsers"].ToString();
                    this.AcTrack.Users.Login = login;

                    // obter o role do utilizador
                    System.Data.DataTable roles = AcTrack.Roles.GetUserRoles(AcTrack.Users.IdUser);

                    // Only the first role row is used; a user with no role is refused before any
                    // audit entry is written.
                    if (roles == null || roles.Rows.Count == 0)
                    {
                        SetErrMsg(Resx.ThisUserDoesnTHavePermissionsToAccessThisSoftware, true);
                        return;
                    }

                    AcTrack.Users.IdRoles = roles.Rows[0]["idRoles"].ToString();

                    //Get functions
                    System.Data.DataTable dtFunctionsRoles = AcTrack.Roles.GetRoleFunctions(roles.Rows[0]["idRoles"].ToString());

                    // For this role id, the full function list from the parameters replaces the
                    // role's own functions.
                    if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        dtFunctionsRoles = AcTrack.Param.AllAuxTab.Functions;
                    }

                    // Keys are idFunctions; if one id appears twice, the first name is kept and
                    // later rows are skipped.
                    AcTrack.Users.FunctionsRoles = new System.Collections.Hashtable();

                    foreach (System.Data.DataRow dr in dtFunctionsRoles.Rows)
                    {
                        string idFunctions = dr["idFunctions"].ToString();
                        string nameFunctions = dr["name"].ToString();

                        if (!AcTrack.Users.FunctionsRoles.ContainsKey(idFunctions))
                        {
                            AcTrack.Users.FunctionsRoles.Add(idFunctions, nameFunctions);
                        }
                    }

                    // An empty function list is refused with an audit entry, so a role with no
                    // functions cannot sign in.
                    if (!Convert.ToBoolean(usr.Rows[0]["active"]) || dtFunctionsRoles == null || dtFunctionsRoles.Rows.Count == 0)
                    {
                        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b851", string.Format("{0}!", AccessLogic.Resources.Localization.Resx.UserWithoutPermissionToUseTheApp), AcTrack.Users.IdUser, this.DataLayer.BrandAppName);
                        SetErrMsg(Resx.ThisUserDoesnTHavePermissionsToAccessThisSoftware, true);
                        return;
                    }

                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b852", AcTrack.Users.Login, AcTrack.Users.IdUser, this.DataLayer.BrandAppName);

                    //Get departments
                    this.AcTrack.Users.Departments.DtUserDeparments = this.AcTrack.Departments.GetAllDepartments(AcTrack.Users.IdUser);
                    this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b852", login, AcTrack.Users.IdUser, "Portal");

                    Session.Add("objAllAuxTables", usr.Rows[0]["idUsers"].ToString());
                    System.Data.DataTable dtEmployee = this.AcTrack.Employees.GetEmployee(usr.Rows[0]["idEmployees"].ToString(), false);

                    Session.Add("dtEmployee", dtEmployee);
                    Session.Add("LoggedIdEmployees", usr.Rows[0]["idEmployees"].ToString());

                    dtEmployees = this.AcTrack.Employees.GetAllEmployees(AcTrack.Users.IdUser);

                    Session.Add("dtEmployeeEmployees", dtEmployees);

                    // Display name falls back to the login when the name column is empty; in cloud
                    // mode the account is appended, e.g. name "user1" and account "acct1" give
                    // "user1 (acct1)".
                    string userDetail;
                    userDetail = usr.Rows[0]["name"].ToString();

                    if (userDetail == "")
                    {
                        userDetail = login;
                    }
                    if (this.DataLayer.UseCloud)
                    {
                        userDetail = userDetail + " (" + ASPxTextBoxAccountID1.Text.Trim() + ")";
                        Session.Add("ClientID", ASPxTextBoxAccountID1.Text.Trim());
                    }

                    Session.Add("userDetail", userDetail);

                    // Each tree is a flat table of idFather, id and name, rooted at the fixed root
                    // id with the Resx.AllM label and an empty parent.
                    System.Data.DataTable dt = new System.Data.DataTable();

                    dt.Columns.Add("idFather", typeof(string));
                    dt.Columns.Add("id", typeof(string));
                    dt.Columns.Add("name", typeof(string));
                    dt.Rows.Add("", "623e6c22-5f51-469d-851e-818b95d5bf33", Resx.AllM);
                    PopulateTree(false, "623e6c22-5f51-469d-851e-818b95d5bf33", ref dt);

                    // Adds departments the user can see whose parent is outside the user's list,
                    // hanging them under the root. For example, with A under root, B under A and C
                    // under an unlisted X, PopulateTree has already added A and B, so only C is
                    // added here, then its subtree.
                    for (int i = 0; i < AcTrack.Users.Departments.DtUserDeparments.Rows.Count; i++)
                    {
                        if (AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33" &&
                            dt.Select(string.Format("id = '{0}'", AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString())).Length == 0 &&
                            AcTrack.Users.Departments.DtUserDeparments.Select(string.Format("idDepartment = '{0}'", AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idFather"].ToString())).Length == 0)
                        {
                            dt.Rows.Add("623e6c22-5f51-469d-851e-818b95d5bf33", AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString(), AcTrack.Users.Departments.DtUserDeparments.Rows[i]["name"].ToString());
                            PopulateTree(false, AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString(), ref dt);
                        }
                    }

                    // A copy is stored because dt is cleared and reused for the second tree.
                    Session.Add("dtDepartmentsTree", dt.Copy());

                    dt.Rows.Clear();
                    dt.Rows.Add("", "623e6c22-5f51-469d-851e-818b95d5bf33", Resx.AllM);

                    // The second tree has the same shape, but PopulateTree(true, ...) also adds
                    // each visited department's employees, the root's included.
                    PopulateTree(true, "623e6c22-5f51-469d-851e-818b95d5bf33", ref dt);

                    for (int i = 0; i < AcTrack.Users.Departments.DtUserDeparments.Rows.Count; i++)
                    {
                        if (AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33" &&
                            dt.Select(string.Format("id = '{0}'", AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString())).Length == 0 &&
                            AcTrack.Users.Departments.DtUserDeparments.Select(string.Format("idDepartment = '{0}'", AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idFather"].ToString())).Length == 0)
                        {
                            dt.Rows.Add("623e6c22-5f51-469d-851e-818b95d5bf33", AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString(), AcTrack.Users.Departments.DtUserDeparments.Rows[i]["name"].ToString());
                            PopulateTree(true, AcTrack.Users.Departments.DtUserDeparments.Rows[i]["idDepartment"].ToString(), ref dt);
                        }
                    }

                    // Employees not placed under any visited department are attached to the root,
                    // so every employee in dtEmployees appears once.
                    for (int i = 0; i < dtEmployees.Rows.Count; i++)
                    {
                        if (dt.Select(string.Format("id = '{0}'", dtEmployees.Rows[i]["idEmployees"].ToString())).Length == 0)
                        {
                            dt.Rows.Add("623e6c22-5f51-469d-851e-818b95d5bf33", dtEmployees.Rows[i]["idEmployees"].ToString(), dtEmployees.Rows[i]["number"].ToString() + " - " + dtEmployees.Rows[i]["name"].ToString());
                        }
                    }

                    Session.Add("dtDepartmentsEmployeesTree", dt.Copy());

                    string redirect = "~/Common/Dashboard.aspx";
                    Session.Add("homeUrl", redirect);


                    // The ticket's user name comes from the text box, which matches the login
                    // parameter on both the button and the query string paths; it lasts one month,
                    // and the cookie gets the same expiry.
                    FormsAuthenticationTicket authTicket = new FormsAuthenticationTicket(
                         1,            // version
                         txtBoxLogin1.Text,   // user name
                         DateTime.Now, // date/time issued
                         DateTime.Now.AddMonths(1),// Add one month to concurrency exprires
                         true,         // is persistent?
                         "",   // can be used to store roles
                         FormsAuthentication.FormsCookiePath);

                    string forTicket = FormsAuthentication.Encrypt(authTicket);

                    // create the cookie that we will use instead of the .Net's coockie
                    HttpCookie cook = new HttpCookie(FormsAuthentication.FormsCookieName, forTicket);

                    if (authTicket.IsPersistent) cook.Expires = authTicket.Expiration;
                    Response.Cookies.Add(cook);

                    Session.Add("AcTrack", this.AcTrack);

                    // ReturnUrl is read again here because doLogin does not use the urlaux field.
                    string aux = "";
                    try //se existir uma segunda pginae ela estiver ou no QueryString ou no ReturnUrl
                    {
                        if (Request.QueryString["ReturnUrl"] != null)
                        {
                            aux = Request.QueryString["ReturnUrl"].ToString();
                        }
                    }
                    catch
                    {
                        aux = "";
                    }

                    // Users flagged to change their password go to the account page first,
                    // whatever the ReturnUrl.
                    if (Convert.ToBoolean(usr.Rows[0]["changePasswordNextLogin"]))
                    {
                        Page.Response.Redirect("~/Common/EditAcount.aspx", false);
                    }
                    else if (aux == "" || aux.Contains("LogOut") || aux.Contains("Default.aspx") || aux == "/")
                    {
                        Page.Response.Redirect(redirect, false);
                    }
                    else
                    {

                        // Keeps only the last two path segments as an app-relative URL, e.g.
                        // "/portal/Common/Reports.aspx" splits into 4 parts and gives
                        // "~/Common/Reports.aspx", while "/Page.aspx" splits into 2 and goes to
                        // the dashboard.
                        string[] localArray = aux.Split('/');
                        if (localArray.Length > 2)
                        {
                            string auxps = string.Format("~/{0}/{1}", localArray[localArray.Length - 2], localArray[localArray.Length - 1]);
                            Page.Response.Redirect(auxps, false);
                        }
                        else
                        {
                            Page.Response.Redirect(redirect, false);
                        }
                    }

                    // Redirect with false does not end the request, so CompleteRequest skips the
                    // rest of the pipeline; the page lifecycle still finishes.
                    this.Context.ApplicationInstance.CompleteRequest();
                }
                else
                {
                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b854", login + login + login + login, "4a4ba34f-3395-4544-843c-db227dd9c1fb", "Portal");

                    // On failed credentials the password box is cleared, but the login box is
                    // kept.
                    txtBoxPassword1.Text = string.Empty;

                    AccessUtils.AccessUtils.Log.Info("Login failed: " + login);
                    SetErrMsg(Resx.UserPasswordIncorrect, true);
                }
            }
            else
            {
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b854", login + login + login + login, "4a4ba34f-3395-4544-843c-db227dd9c1fb", "Portal");

                txtBoxPassword1.Text = string.Empty;

                AccessUtils.AccessUtils.Log.Info("Login failed: " + login);
                SetErrMsg(Resx.UserPasswordIncorrect, true);
            }
        }
        catch (Exception ex)
        {
            // Any exception during login is audited and shown as a wrong user or password; the
            // detail is only logged at debug level.
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b854", login + login + login + login, "4a4ba34f-3395-4544-843c-db227dd9c1fb", "Portal");

            SetErrMsg(Resx.UserPasswordIncorrect, true);
            AccessUtils.AccessUtils.Log.Debug("Error in login", ex);
        }

    }

    /// <summary>
    /// Depth-first walk over the user's departments. Each child row is added with its parent, so a
    /// parent always comes before its descendants. With populateEmployees, a department's employees
    /// are added after all of its subdepartments.
    /// </summary>
    public void PopulateTree(bool populateEmployees, string idFather, ref System.Data.DataTable deps)
    {
        DataRow[] data;
        data = AcTrack.Users.Departments.DtUserDeparments.Select("idFather = '" + idFather + "'");

        for (int i = 0; i < data.Length; i++)
        {
            //Obter os departamentos filhos
            deps.Rows.Add(idFather, data[i]["idDepartment"].ToString(), data[i]["name"].ToString());
            PopulateTree(populateEmployees, data[i]["idDepartment"].ToString(), ref deps);
        }

        if (populateEmployees)
        {
            PopulateEmployee(idFather, ref deps);
        }
    }

    public void PopulateEmployee(string idDepartment, ref System.Data.DataTable deps)
    {
        DataRow[] data;
        // Relies on dtEmployees having been filled by doLogin; employees are shown as "number -
        // name", e.g. "17 - name".
        data = dtEmployees.Select("idDepartment = '" + idDepartment + "'");

        for (int i = 0; i < data.Length; i++)
        {
            deps.Rows.Add(idDepartment, data[i]["idEmployees"].ToString(), data[i]["number"].ToString() + " - " + data[i]["name"].ToString());
        }
    }

    private void GetTopDepartment(string idEmployees)
    {

    }

    /// <summary>
    /// Walks up idFather until a department with a non-empty css is found. It returns "" on
    /// reaching the root id or when the department is missing from dtDepartments.
    /// </summary>
    private string GetTopCompanyCss(string idDepartment, System.Data.DataTable dtDepartments)
    {
        string css = "";

        if (idDepartment == "623e6c22-5f51-469d-851e-818b95d5bf33")
        {
            return css;
        }

        DataRow[] dr = dtDepartments.Select(string.Format("idDepartment = '{0}'", idDepartment));

        if (dr.Length > 0)
        {
            if (dr[0]["css"].ToString() != "")
            {
                css = dr[0]["css"].ToString();
            }
            else
            {
                css = this.GetTopCompanyCss(dr[0]["idFather"].ToString(), dtDepartments);
            }
        }

        return css;
    }

    private void SetErrMsg(string strErrMsg, bool blnVisible)
    {
        // Encodes the message as a JavaScript string so quotes cannot break the call; registering
        // under the same key again in one request is ignored, so only the first message is shown.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertWarning", "AlertWarning(\"<div>" + HttpUtility.JavaScriptStringEncode(strErrMsg) + "</div>\");", true);
    }

    /// <summary>
    /// Switches the CSS class between the empty and filled look of the password box.
    /// </summary>
    protected void TextBoxPassword_TextChanged(object sender, EventArgs e)
    {
        if (txtBoxPassword1.Text == "")
        {
            txtBoxPassword1.CssClass = "defTitle login_password_text";
        }
        else
        {
            txtBoxPassword1.CssClass = "defTitle login_password_text_default";
        }
    }

    /// <summary>
    /// Same empty-versus-filled CSS switch for the login box.
    /// </summary>
    protected void TextBoxLogin_TextChanged(object sender, EventArgs e)
    {
        if (txtBoxLogin1.Text == "")
        {
            txtBoxLogin1.CssClass = "defTitle login_utilizador_text";
        }
        else
        {
            txtBoxLogin1.CssClass = "defTitle login_utilizador_text_default";
        }
    }
    #endregion
}
