/*
 * Base class for the portal's pages. It keeps per-user state in the ASP.NET session: the AcTrack
 * and DataLayer objects, the logged employee tables, and cached department and report tables. It
 * also sets the thread culture from the chosen language and supplies shared helpers for input
 * checks, client-side alert boxes and logging. Department trees come from
 * AcTrack.Users.Departments.DtUserDeparments and LoggedEmployeeEmployees, either as flat
 * idFather/id/name tables cached by LoadDepartments or as nodes appended to an ASPxTreeList by
 * CreateDepartments; both start from a fixed root id under the localized "all" label and recurse
 * through idFather links. Login redirects record a reason and URL in session for GetMotive and
 * GetUrl to read, and LogIn clears them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using DataLayer;
using System.Text.RegularExpressions;
using AccessLogic.Resources.Localization;
using AccessUtils;
using System.Configuration;
using System.Configuration;
using System.Web.Security;
using System.Net.Http.Headers;
using AccessLogic;
using System.Web.UI.WebControls;
using System.Threading;
using System.Globalization;
using DevExpress.Web;
using System.Reflection;
using DevExpress.Web.ASPxTreeList;
using static DataLayer.AccessCredentialManagement.VirtualCards.VirtualCardsEnums;




public class BasePage : System.Web.UI.Page
{
    /// <summary>
    /// Static only in form: the value lives in the current user's session, so users never share it.
    /// Reads return an empty string when there is no context, session or stored value, and writes
    /// are dropped when there is no session.
    /// </summary>
    private static string motive
    {
        get { return HttpContext.Current?.Session?["BasePageMotive"] as string ?? ""; }
        set { if (HttpContext.Current?.Session != null) HttpContext.Current.Session["BasePageMotive"] = value; }
    }
    /// <summary>
    /// Holds the URL given to RedirectToLoginN, with the same per-session storage and empty-string
    /// rules as motive.
    /// </summary>
    private static string urlresp
    {
        get { return HttpContext.Current?.Session?["BasePageUrlResp"] as string ?? ""; }
        set { if (HttpContext.Current?.Session != null) HttpContext.Current.Session["BasePageUrlResp"] = value; }
    }
    /// <summary>
    /// The main per-user logic object; the tree builders and device commands below read
    /// AcTrack.Users and AcTrack.Param from it, so it must be in session before they run. Returns
    /// null when nothing was stored.
    /// </summary>
    public AccessTrack AcTrack
    {
        get
        {
            return (AccessTrack)Session["AcTrack"];
        }
        set
        {
            Session.Add("AcTrack", value);
        }
    }
    public DataLayer.DataLayerAccess DataLayer
    {
        get
        {
            return (DataLayer.DataLayerAccess)Session["DataLayer"];
        }
        set
        {
            Session.Add("DataLayer", value);
        }
    }
    /// <summary>
    /// Employees visible to the logged user; PopulateEmployee filters it by idDepartment and reads
    /// idEmployees, number and name, so it must be set before trees are built with employees.
    /// </summary>
    public DataTable LoggedEmployeeEmployees
    {
        get
        {
            return (System.Data.DataTable)Session["dtEmployeeEmployees"];
        }
        set
        {
            Session.Add("dtEmployeeEmployees", value);
        }
    }

    public System.Data.DataTable LoggedEmployeeDataTable
    {
        get
        {
            return (System.Data.DataTable)Session["dtEmployee"];
        }
        set
        {
            Session.Add("dtEmployee", value);
        }
    }
    /// <summary>
    /// Read-only here: the value is only read from session, never set by this class.
    /// </summary>
    public string LoggedIdEmployees
    {
        get
        {
            return (string)Session["LoggedIdEmployees"];
        }
    }



    /// <summary>
    /// Language code chosen by the user; setLanguageFromSelect calls string methods on it, so it
    /// must be set before that runs.
    /// </summary>
    public string languageSession
    {
        get { return (string)Session["languageSession"]; }
        set { Session.Add("languageSession", value); }
    }
    /// <summary>
    /// Returns an empty string instead of null when no account id is in session.
    /// </summary>
    public string AccountID
    {
        get
        {
            if (Session["CloudAccountID"] == null) return "";
            else return (string)Session["CloudAccountID"];
        }
        set { Session.Add("CloudAccountID", value); }
    }
    public string HomeUrl
    {
        get
        {
            return (string)Session["homeUrl"];
        }
        set { Session.Add("homeUrl", value); }
    }


    /// <summary>
    /// Flat idFather/id/name table of departments filled by LoadDepartments;
    /// DtDepartmentsEmployeesTree has the same columns with employee rows added.
    /// </summary>
    public DataTable DtDepartmentsTree
    {
        get
        {
            return (DataTable)Session["dtDepartmentsTree"];
        }
        set
        {
            Session.Add("dtDepartmentsTree", value);
        }
    }

    public DataTable DtDepartmentsEmployeesTree
    {
        get
        {
            return (DataTable)Session["dtDepartmentsEmployeesTree"];
        }
        set
        {
            Session.Add("dtDepartmentsEmployeesTree", value);
        }
    }

    /// <summary>
    /// Defaults to 0 when unset; a stored value that is not a boxed int makes the cast throw.
    /// </summary>
    public int radioButtonTemperatureFilterSelected
    {
        get
        {
            if (Session["radioButtonTemperatureFilterSelected"] == null) return 0;
            else return (int)Session["radioButtonTemperatureFilterSelected"];
        }
        set
        {
            Session.Add("radioButtonTemperatureFilterSelected", value);
        }
    }

    public DataTable dtReportTemperature
    {
        get
        {
            return (DataTable)Session["dtReportTemperature"];
        }
        set
        {
            Session.Add("dtReportTemperature", value);
        }
    }

    public DataTable DtAccessZones
    {
        get
        {
            return (DataTable)Session["DtAccessZones"];
        }
        set
        {
            Session.Add("DtAccessZones", value);
        }
    }

    public DataTable DtSportClasses
    {
        get
        {
            return (DataTable)Session["DtSportClasses"];
        }
        set
        {
            Session.Add("DtSportClasses", value);
        }
    }

    public DataTable DtSportTeamClasses
    {
        get
        {
            return (DataTable)Session["DtSportTeamClasses"];
        }
        set
        {
            Session.Add("DtSportTeamClasses", value);
        }
    }



    /// <summary>
    /// The handler is attached in the constructor because MasterPageFile can only be changed during
    /// PreInit or earlier; setting it later throws.
    /// </summary>
    public BasePage():base()
    {
        this.PreInit += new EventHandler(this.BasePage_PreInit);
    }

    void BasePage_PreInit(object sender, EventArgs e)
    {
        // Any Login query parameter, whatever its value, switches the page to the MasterPage3
        // master.
        if (Request.QueryString["Login"] != null)
        {
            this.MasterPageFile = "../Common/MasterPage3.Master";
        }
    }


    public static string GetMotive()
    {
        return motive;
    }

    public static string GetUrl()
    {
        return urlresp;
    }
    /// <summary>
    /// Read once when the class is first used; a missing ScalesVisible setting converts to false.
    /// </summary>
    private static bool ScalesModuleActive = Convert.ToBoolean(ConfigurationManager.AppSettings.Get("ScalesVisible"));

    public static bool HasScalesModuleActive()
    {
        try
        {
            return ScalesModuleActive;
        }
        catch
        {
            return false;
        }
    }


    /// <summary>
    /// Stores the reason and return URL in session before redirecting, so the login page can read
    /// them through GetMotive and GetUrl; RedirectToLogin stores only the reason and leaves any
    /// earlier URL in place.
    /// </summary>
    public static void RedirectToLoginN(string mot, string url)
    {
        motive = mot;
        urlresp = url;
        FormsAuthentication.RedirectToLoginPage();
    }
    public static void RedirectToLogin(string mot)
    {
        motive = mot;
        FormsAuthentication.RedirectToLoginPage();
    }
    /// <summary>
    /// Resets both values to empty strings so later reads of GetMotive and GetUrl return nothing
    /// left from an earlier redirect.
    /// </summary>
    public static void LogIn()
    {
        motive = "";
        urlresp = "";


    }
    /// <summary>
    /// Accepts digits with an optional dot part: "12.5" and ".5" match, while "12." and "-3" do
    /// not.
    /// </summary>
    public Boolean IsNumeric(string inputString)
    {
        return Regex.IsMatch(inputString, @"^((\b[0-9]+)?\.)?[0-9]+\b$");
    }
    /// <summary>
    /// Uses a comma as the decimal mark: "8", "7,5" and ",5" match, "7.5" does not.
    /// </summary>
    public Boolean IsValidMinWorkHour(string inputString)
    {
        return Regex.IsMatch(inputString, @"^([0-9]*\,[0-9]+|[0-9]+)$");
    }
    /// <summary>
    /// At least one digit and nothing else, so "0" matches while "", "-1" and "1.5" do not.
    /// </summary>
    public Boolean IsPositiveNumeric(string inputString)
    {
        return Regex.IsMatch(inputString, @"^\d+$");
    }
    /// <summary>
    /// The ''-' part is a range from apostrophe to apostrophe, so the allowed set is ASCII letters,
    /// apostrophes and whitespace, 1 to 40 characters; hyphens and accented letters fail.
    /// </summary>
    public Boolean IsName(string inputString)
    {
        return Regex.IsMatch(inputString, @"^[a-zA-Z''-'\s]{1,40}$");
    }
    /// <summary>
    /// Expects day, month and a four-digit year from 1900 to 2099 in that order, separated by -,
    /// space, / or .: "05/11/2021" matches, "2021-11-05" does not.
    /// </summary>
    public Boolean IsDate(string inputString)
    {
        return Regex.IsMatch(inputString, @"^(0[1-9]|[12][0-9]|3[01])[- /.](0[1-9]|1[012])[- /.](19|20)\d\d$");
    }
    public Boolean IsEmail(string inputString)
    {
        return Regex.IsMatch(inputString, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([,;]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*$");
    }

    /// <summary>
    /// Requires an http, https, ftp or ftps scheme followed by a host that starts and ends with a
    /// letter or digit.
    /// </summary>
    public Boolean IsValidURL(string inputString)
    {
        return Regex.IsMatch(inputString, @"^(ht|f)tp(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)?$");
    }
    /// <summary>
    /// Not anchored, so it matches when any part of the input has three digits, an optional hyphen
    /// or spaces, then six digits: "tel 212-345678" matches.
    /// </summary>
    public Boolean IsPhoneNumber(string inputString)
    {
        return Regex.IsMatch(inputString, @"(?<Number>\d{3}(?:-|\s*)\d{6})");
    }



    /// <summary>
    /// Maps the numeric codes 0 to 3 onto the string overload; any other number shows nothing.
    /// </summary>
    public void ShowAlertBox(String message, Int32 type, String location = "")
    {
        switch (type)
        {
            //Success
            case 0:
                ShowAlertBox(message, "Success", location);
                break;
            //Error
            case 1:
                ShowAlertBox(message, "Error", location);
                break;
            //Warning
            case 2:
                ShowAlertBox(message, "Warning", location);
                break;
            //Info
            case 3:
                ShowAlertBox(message, "Info", location);
                break;
        }
    }

    /// <summary>
    /// Unknown type strings fall back to AlertSuccess. The script key is the function name, so a
    /// second alert of the same type on one request is skipped by ScriptManager. The message goes
    /// unchanged inside a double-quoted script string wrapped in a div, and when a location is
    /// given the browser is sent there 1500 ms after the alert.
    /// </summary>
    public void ShowAlertBox(String message, String type, String location = "")
    {
        string fileName = "AlertSuccess";
        switch (type)
        {
            case "Error":
                fileName = "AlertError";
                break;
            case "Warning":
                fileName = "AlertWarning";
                break;
            case "Info":
                fileName = "AlertInfo";
                break;
            case "Success":
                fileName = "AlertSuccess";
                break;
        }
        // Strips ~ so an app-relative path such as "~/Home.aspx" becomes "/Home.aspx" before it is
        // written into the script.
        location = location.Replace("~", "");
        if (location == "") ScriptManager.RegisterStartupScript(this, GetType(), fileName, fileName + "(\"<div>" + message + "</div>\");", true);
        else ScriptManager.RegisterStartupScript(this, GetType(), fileName, fileName + "(\"<div>" + message + "</div>\"); window.setTimeout(function () { window.location='" + location + "'; }, 1500);", true);
    }

    protected void SaveLog(string idUser, string userName, string accountID, string desc)
    {
        // Placeholder {2} is desc and {3} is accountID, so the line reads idUser, username,
        // accountID, then desc under the URL label.
        AccessUtils.AccessUtils.Log.Debug(string.Format("idUser: {0}, username: {1}, accountID: {3}, URL: {2}", idUser, userName, desc, accountID));
    }

    /// <summary>
    /// Looks only at the direct children of the given node, comparing each Name to idCompare;
    /// deeper descendants are not searched.
    /// </summary>
    public bool checkIfNodeExist(TreeViewNode listNodes, string idCompare)
    {
        foreach (TreeViewNode listNode in listNodes.Nodes)
        {
            if (listNode.Name == idCompare)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks run in order and stop at the first match: "EN" gives en-GB, "fr-FR" gives fr-FR, and
    /// anything unmatched, including "PT", falls back to pt-PT. Both the formatting and resource
    /// cultures are set on the current thread only.
    /// </summary>
    public virtual void setLanguageFromSelect()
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
    /// <summary>
    /// Meant as the Unload handler of an UpdatePanel; it re-registers the sending panel with the
    /// page's ScriptManager.
    /// </summary>
    protected void UpdatePanel_Unload(object sender, EventArgs e)
    {
        RegisterUpdatePanel((UpdatePanel)sender);
    }
    /// <summary>
    /// Fixes a bug in the ScriptManager caused by an update panel being unloaded too early in the .NET control `Unload event chain`.
    /// </summary>
    /// <param name="panel">The update panel to register with the script manager.</param>
    protected void RegisterUpdatePanel(UpdatePanel panel)
    {
        // get the "RegisterUpdatePanel" method
        MethodInfo method = typeof(ScriptManager).GetMethod("System.Web.UI.IScriptManagerInternal.RegisterUpdatePanel", BindingFlags.NonPublic | BindingFlags.Instance);
        // The method is found through reflection by its explicit-interface name; if it is not
        // found, the call is skipped silently.
        if (method != null)
            method.Invoke(ScriptManager.GetCurrent(Page), new object[] { panel });
    }

    /// <summary>
    /// Appends a node keyed by key under parentNode, or at top level when parentNode is null, and
    /// sets its Name column to text.
    /// </summary>
    private TreeListNode CreateNodeCore(ASPxTreeList TreeDeps, string key, string text, TreeListNode parentNode)
    {
        var node = TreeDeps.AppendNode(key, parentNode);
        node["Name"] = text;
        return node;
    }

    /// <summary>
    /// Builds the tree control directly: a top-level node with the fixed root id and localized
    /// "all" text, then everything beneath it through PopulateTree. DtUserDeparments must already
    /// be loaded, since this overload does not load it; any exception is logged and the tree keeps
    /// the nodes added so far.
    /// </summary>
    public void CreateDepartments(ASPxTreeList TreeDeps, bool populateEmployees)
    {
        try
        {
            var node = CreateNodeCore(TreeDeps, "623e6c22-5f51-469d-851e-818b95d5bf33", AccessLogic.Resources.Localization.Resx.AllM, null);

            //----------Populando tree view ------------------------ 
            PopulateTree(TreeDeps, populateEmployees, "623e6c22-5f51-469d-851e-818b95d5bf33", node);
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("LoadDepartments:" + ex);
        }
    }

    /// <summary>
    /// Builds two flat tables and stores copies in session, one with departments only and one with
    /// employees under their departments. Each starts from a root row with an empty idFather and is
    /// filled by following idFather links from the root. Any of the user's departments not reached
    /// that way is then attached straight under the root.
    /// </summary>
    public void LoadDepartments()
    {
        //Dividir em 2 tabelas 1 para os departamentos e a outra para os employee por dep

        DataTable dtTreeDep = new DataTable();        
        dtTreeDep.Columns.Add("idFather", typeof(string));
        dtTreeDep.Columns.Add("id", typeof(string));
        dtTreeDep.Columns.Add("name", typeof(string));

        //Primeiro faz a tabela que vai servir de base para a tabela dos deps e, dos employees por dep
        dtTreeDep.Rows.Add("", "623e6c22-5f51-469d-851e-818b95d5bf33", AccessLogic.Resources.Localization.Resx.AllM);
        //----------Populando tree view ------------------------ 
        PopulateTree(false, "623e6c22-5f51-469d-851e-818b95d5bf33", ref dtTreeDep);

        for (int index = 0; index < AcTrack.Users.Departments.DtUserDeparments.Rows.Count; index++)
        {
            if(AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33")
            {
                // Departments already placed by the recursive walk are skipped, so only those the
                // walk did not reach are added under the root.
                if(dtTreeDep.Select(string.Format("id = '{0}'",AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString())).Length == 0)
                    dtTreeDep.Rows.Add("623e6c22-5f51-469d-851e-818b95d5bf33", AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString(), AcTrack.Users.Departments.DtUserDeparments.Rows[index]["name"].ToString());
            }
        }
        //Copia da tabela base que so contem info dos deps para a tabela destinada somente a esta info
        DtDepartmentsTree = dtTreeDep.Copy();
        // Clearing rows keeps the three columns, so the same table is reused for the second pass.
        dtTreeDep.Rows.Clear();
        //Apagar a table anterior depois de ter a tabela da base de novo
        dtTreeDep.Rows.Add("", "623e6c22-5f51-469d-851e-818b95d5bf33", AccessLogic.Resources.Localization.Resx.AllM);
        //----------Populando tree view ------------------------ 
        PopulateTree(true, "623e6c22-5f51-469d-851e-818b95d5bf33", ref dtTreeDep);

        //Preencher a tabela com o nome do departamento da administração juntamente com os funcionarios para que haja informações sobre funcionarios na administração.
        for (int index = 0; index < AcTrack.Users.Departments.DtUserDeparments.Rows.Count; index++)
        {
            if (AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString() != "623e6c22-5f51-469d-851e-818b95d5bf33")
            {
                if (dtTreeDep.Select(string.Format("id = '{0}'", AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString())).Length == 0)
                {
                    dtTreeDep.Rows.Add("623e6c22-5f51-469d-851e-818b95d5bf33", AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString(), AcTrack.Users.Departments.DtUserDeparments.Rows[index]["name"].ToString());
                    // A department attached here gets its own employees added under it, as the
                    // recursive pass does for the departments it reaches.
                    PopulateEmployee(AcTrack.Users.Departments.DtUserDeparments.Rows[index]["idDepartment"].ToString(), ref dtTreeDep);
                }
            }
        }
        // Copy() gives the session its own table instance, separate from the local one.
        DtDepartmentsEmployeesTree = dtTreeDep.Copy();
    }


    /// <summary>
    /// Depth-first: each child department row is added and its subtree follows before the next
    /// sibling, so a root R with children A and B, where A has child C, gives rows A, C, B. When
    /// populateEmployees is true, the employees of idFather come after all its child departments,
    /// and this also happens for the root id itself.
    /// </summary>
    public void PopulateTree(bool populateEmployees, string idFather, ref DataTable deps)
    {

        if (AcTrack.Users.Departments.DtUserDeparments == null)
            AcTrack.Users.Departments.DtUserDeparments = AcTrack.Departments.GetAllDepartments(AcTrack.Users.IdUser);

        // idFather is placed inside quotes in the filter expression, so ids are matched as
        // strings.
        DataRow[] childrenDeps = AcTrack.Users.Departments.DtUserDeparments.Select("idFather = '" + idFather + "'");

        for (int row = 0; row < childrenDeps.Length; row++)
        {
            deps.Rows.Add(idFather, childrenDeps[row]["idDepartment"].ToString(), childrenDeps[row]["name"].ToString());
            PopulateTree(populateEmployees, childrenDeps[row]["idDepartment"].ToString(), ref deps);
        }
        if (populateEmployees)
        {
            PopulateEmployee(idFather, ref deps);
        }
    }

    public void PopulateEmployee(string idDepartment, ref DataTable deps)
    {
        // Rows are keyed by idEmployees and labelled "number - name", such as "102 - " followed by
        // the name.
        DataRow[] childrenEmps = LoggedEmployeeEmployees.Select("idDepartment = '" + idDepartment + "'");
        for (int row = 0; row < childrenEmps.Length; row++)
        {
            deps.Rows.Add(idDepartment, childrenEmps[row]["idEmployees"].ToString(), childrenEmps[row]["number"].ToString() + " - " + childrenEmps[row]["name"].ToString());
        }
    }

    /// <summary>
    /// Same walk as the DataTable overload, but it appends nodes under parentNode instead of rows,
    /// and it needs DtUserDeparments already loaded.
    /// </summary>
    public void PopulateTree(ASPxTreeList TreeDeps, bool populateEmployees, string idFather, TreeListNode parentNode)
    {
        DataRow[] childrenDeps = AcTrack.Users.Departments.DtUserDeparments.Select("idFather = '" + idFather + "'");
        for (int row = 0; row < childrenDeps.Length; row++)
        {
            TreeListNode node = CreateNodeCore(TreeDeps, childrenDeps[row]["idDepartment"].ToString(), childrenDeps[row]["name"].ToString(), parentNode);
            PopulateTree(TreeDeps, populateEmployees, childrenDeps[row]["idDepartment"].ToString(), node);
        }
        if (populateEmployees)
        {
            PopulateEmployee(TreeDeps, idFather, parentNode);
        }
    }

    /// <summary>
    /// Employee nodes share the key space of department nodes, so SetSelectedNode and
    /// SetFocusedNode can find either kind by id.
    /// </summary>
    public void PopulateEmployee(ASPxTreeList TreeDeps, string idDepartment, TreeListNode parentNode)
    {
        DataRow[] childrenEmps = LoggedEmployeeEmployees.Select("idDepartment = '" + idDepartment + "'");
        for (int row = 0; row < childrenEmps.Length; row++)
        {
            CreateNodeCore(TreeDeps, childrenEmps[row]["idEmployees"].ToString(), childrenEmps[row]["number"].ToString() + " - " + childrenEmps[row]["name"].ToString(), parentNode);
        }
    }

    /// <summary>
    /// An id with no matching node is ignored.
    /// </summary>
    public void SetSelectedNode(ASPxTreeList TreeDeps, string id)
    {
        TreeListNode node = TreeDeps.FindNodeByKeyValue(id);
        if (node != null)
            node.Selected = true;
    }

    public void SetFocusedNode(ASPxTreeList TreeDeps, string id)
    {
        TreeListNode node = TreeDeps.FindNodeByKeyValue(id);
        if (node != null)
            node.Focus();
    }

    /// <summary>
    /// Returns a new table with the same schema holding only the rows that match filterString; an
    /// empty filter keeps every row. If the expression cannot be evaluated, the error is logged and
    /// the original table is returned unfiltered.
    /// </summary>
    public System.Data.DataTable FilterTable(System.Data.DataTable dt, string filterString)
    {
        try
        {
            System.Data.DataRow[] searchedRows = dt.Select(filterString);

            System.Data.DataTable filteredDT = dt.Clone();
            foreach (System.Data.DataRow row in searchedRows)
            {
                filteredDT.ImportRow(row);
            }
            return filteredDT;

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
            return dt;
        }
    }

    // Several pages call loadLanguageResources() without a text of their own: then only the culture is set.
    protected virtual void loadLanguageResources()
    {
        setLanguageFromSelect();
    }

    /// <summary>
    /// Sends the sixteen values as one pipe-separated payload in parameter order, with booleans
    /// written as True or False: enrollNumber 7 with hasPassword true starts "7|True|". A
    /// Portuguese description naming the number and AcTrack.Users.IdUser are passed alongside.
    /// </summary>
    public void SendUsersCommand(string idDevice, int enrollNumber, bool hasPassword, bool hasCard, bool hasFingerPrint, bool hasFace, bool hasAccess, int privilege, int doorsInBio, bool hasPalm, bool sendPassword, bool sendCard, bool sendFingerPrint, bool sendFace, bool sendPalm, bool sendVisibleLight, bool sendBioPhoto)
    {
        //enrollNumber; hasPassword; hasCard; hasFingerPrint; hasFace; hasAccess
        AcTrack.Param.AllAuxTab.CreateCommand(idDevice, "add7ddcc-15c5-44a1-a766-b4a42aefc29a", String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}|{13}|{14}|{15}", enrollNumber, hasPassword, hasCard, hasFingerPrint, hasFace, hasAccess, privilege, doorsInBio, hasPalm, sendPassword, sendCard, sendFingerPrint, sendFace, sendPalm, sendVisibleLight, sendBioPhoto), AcTrack.Users.IdUser, String.Format("Enviar utilizador número {0} para o terminal", enrollNumber));
    }

    /// <summary>
    /// The payload is the user number alone, with a Portuguese description naming it.
    /// </summary>
    public void DeleteUsersCommand(string idDevice, string number)
    {
        AcTrack.Param.AllAuxTab.CreateCommand(idDevice, "81cc691b-22a2-4b42-8e55-370511a927bb", number, AcTrack.Users.IdUser, String.Format("Eliminar utilizador número {0} do terminal", number));
    }
}
