using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Reflection;
using DevExpress.Web;

using AccessUtils;
using AccessLogic.appCode.Common.Software;
using AccessLogic.appCode.Common.Localization;
using AccessLogic.appCode.Cloud;
using AccessLogic.appCode.Common.Setup;
using AccessLogic.appCode.Common.Configurations;
using System.IO.Compression;

public class FormDatabase : System.Web.UI.Page
{
    protected LinkButton LinkButtonPT;
    protected LinkButton LinkButtonEN;
    protected LinkButton LinkButtonFR;
    protected LinkButton LinkButtonES;
    protected ASPxLabel ASPxLabel1;
    protected ASPxLabel ASPxLabelName;
    protected ASPxComboBox ASPxComboBoxDatabase;
    protected ASPxComboBox ASPxComboBoxServers;
    protected ASPxTextBox ASPxTextBoxServer;
    protected ASPxTextBox ASPxTextBoxLogin;
    protected ASPxTextBox ASPxTextBoxPassword;
    protected ASPxImage imageClient;
    protected ASPxTextBox ASPxTextBoxDatabase;
    protected ASPxButton ButtonOk;

    public string languageSession { get { return (string)Session["languageSession"]; } set { Session.Add("languageSession", value); } }

    public bool confirmCreateDatabase
    {
        get { return (bool)Session["confirmCreateDatabase"]; }
        set { Session.Add("confirmCreateDatabase", value); }
    }
    public string lastDatabaseName
    {
        get { return (string)Session["lastDatabaseName"]; }
        set { Session.Add("lastDatabaseName", value); }
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
        this.Init += new EventHandler(Page_Init);
    }

    private void Page_Init(object sender, EventArgs e)
    {
        InitializeComponent();
    }
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsCallback && !IsPostBack)
            {
                System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\bin");

                this.InitData();

                this.confirmCreateDatabase = false;
                this.lastDatabaseName = "";

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
                this.languageSession = "PT";
            }

            this.loadLanguageResources();
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();

        this.ButtonOk.Text = AccessLogic.Resources.Localization.Resx.Enter;

        this.ASPxComboBoxDatabase.NullText = AccessLogic.Resources.Localization.Resx.Type;
        this.ASPxComboBoxServers.NullText = AccessLogic.Resources.Localization.Resx.Servers;
        this.ASPxTextBoxServer.NullText = AccessLogic.Resources.Localization.Resx.Server;
        this.ASPxTextBoxLogin.NullText = AccessLogic.Resources.Localization.Resx.Login;
        this.ASPxTextBoxPassword.NullText = AccessLogic.Resources.Localization.Resx.Password;
        this.ASPxTextBoxDatabase.NullText = AccessLogic.Resources.Localization.Resx.Database;
    }
    private void InitData()
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add("id", typeof(string));
        dt.Columns.Add("name", typeof(string));

        dt.Rows.Add("SQL", "SQL Server");
        dt.Rows.Add("Cloud", "Cloud");

        this.ASPxComboBoxDatabase.Items.Clear();
        this.ASPxComboBoxDatabase.DataSource = dt;
        this.ASPxComboBoxDatabase.ValueField = "id";
        this.ASPxComboBoxDatabase.TextField = "name";
        this.ASPxComboBoxDatabase.DataBind();

        this.ASPxComboBoxDatabase.SelectedIndex = 0;


        System.Data.DataTable serversDataTable = new System.Data.DataTable();

        serversDataTable.Columns.Add("name", typeof(string));
        serversDataTable.Columns.Add("version", typeof(string));

        foreach (System.Data.DataRow dr in System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
        {
            serversDataTable.Rows.Add((dr["InstanceName"].ToString() == "" ? dr["ServerName"].ToString() : dr["ServerName"].ToString() + "\\" + dr["InstanceName"].ToString()), dr["Version"].ToString());
        }
        System.Data.DataView dv = serversDataTable.DefaultView;
        dv.Sort = "name";
        serversDataTable = dv.ToTable();

        this.ASPxComboBoxServers.Items.Clear();
        this.ASPxComboBoxServers.DataSource = serversDataTable;
        this.ASPxComboBoxServers.ValueField = "name";
        this.ASPxComboBoxServers.TextField = "name";
        this.ASPxComboBoxServers.DataBind();

        this.ASPxTextBoxLogin.Text = "sa";

        string path = Server.MapPath("~");
        if (!path.EndsWith(@"\"))
            path += @"\";

        if (File.Exists(path + "DordeBex.txt"))
            this.ASPxTextBoxDatabase.Text = "DordebexAccessDB_v6";
        else
            this.ASPxTextBoxDatabase.Text = "timetrackDB_v6";
    }
    public virtual void setLanguageFromSelect()
    {
        try
        {
            if (languageSession == null)
                return;

            if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(@"en-GB");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(@"en-GB");
            }
            else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(@"fr-FR");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(@"fr-FR");
            }
            else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(@"es-ES");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(@"es-ES");
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(@"pt-PT");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(@"pt-PT");
            }
        }
        catch
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(@"pt-PT");
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(@"pt-PT");
        }
    }
    #region "language"
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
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
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            this.languageSession = "EN";

            loadLanguageResources();
        }
        catch
        {
        }
    }

    protected void LinkButtonFR_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
            this.languageSession = "FR";

            loadLanguageResources();
        }
        catch
        {
        }
    }

    protected void LinkButtonES_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            this.languageSession = "ES";

            loadLanguageResources();
        }
        catch
        {
        }
    }
    #endregion

    protected void cmdLogin_Click(System.Object sender, System.EventArgs e)
    {
        try
        {
            if (this.ASPxTextBoxServer.Text == "")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo servidor!</div>\");", true);
                return;
            }

            if (this.ASPxTextBoxLogin.Text == "")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo login!</div>\");", true);
                return;
            }

            if (this.ASPxTextBoxPassword.Text == "")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo password!</div>\");", true);
                return;
            }

            if (this.ASPxTextBoxDatabase.Text == "")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>Tem de preencher o campo base de dados!</div>\");", true);
                return;
            }

            string serverConnection = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = this.ASPxTextBoxServer.Text, UserID = this.ASPxTextBoxLogin.Text, Password = this.ASPxTextBoxPassword.Text }.ConnectionString;
            string dbConnection = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = this.ASPxTextBoxServer.Text, InitialCatalog = this.ASPxTextBoxDatabase.Text, UserID = this.ASPxTextBoxLogin.Text, Password = this.ASPxTextBoxPassword.Text }.ConnectionString;

            if (!UtilsDatabase.TestSqlConnection(serverConnection))
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Não foi possível obter ligação ao servidor! Verique os dados introduzidos!</div>\");", true);
                return;
            }

            bool isCloud = false;

            try
            {
                if (this.ASPxComboBoxDatabase.Value.ToString() == "SQL")
                {
                    AccessUtils.AccessUtils.Log.Debug("CheckDatabaseVersion ");

                    bool databaseExists = UtilsDatabase.CheckDatabaseExists(serverConnection, this.ASPxTextBoxDatabase.Text);
                    AccessUtils.AccessUtils.Log.Debug("databaseExists: " + databaseExists.ToString());
                    string currentVerion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    AccessUtils.AccessUtils.Log.Debug("currentVerion: " + currentVerion);
                    if (databaseExists)
                    {
                        string databaseVersion = UtilsDatabase.GetDatabaseVersion(dbConnection);
                        AccessUtils.AccessUtils.Log.Debug("databaseVersion: " + databaseVersion);
                        bool needToUpdate = false;
                        if (databaseVersion == "VERSION_NUMBER" || databaseVersion == "")
                            needToUpdate = true;
                        else if (currentVerion != "-1") {
                            try {
                                string[] currentVersionArr = currentVerion.Split('.');
                                long currenVersionIndex = ((int.Parse(currentVersionArr[0]) * 10000000) + (int.Parse(currentVersionArr[1]) * 10000) + (int.Parse(currentVersionArr[2])));
                                string[] databaseVersionArr = databaseVersion.ToString().Split('.');
                                long databaseVersionIndex = ((int.Parse(databaseVersionArr[0]) * 10000000) + (int.Parse(databaseVersionArr[1]) * 10000) + (int.Parse(databaseVersionArr[2])));
                                if (currenVersionIndex > databaseVersionIndex)
                                    needToUpdate = true;
                            } catch (Exception ex) {
                                AccessUtils.AccessUtils.Log.Error(ex.Message, ex);
                            }
                        }

                        if (needToUpdate)
                        {
                            AccessUtils.AccessUtils.Log.Debug("needToUpdate");

                            if (UtilsDatabase.RunScripts(dbConnection, 3, Server.MapPath("~"),
                                                        "PT", this.ASPxTextBoxDatabase.Text) >= 0)
                            {
                                AccessUtils.AccessUtils.Log.Debug("success run update script");
                                UtilsDatabase.UpdateDatabaseVersion(dbConnection, currentVerion);
                            }
                            else
                            {
                                AccessUtils.AccessUtils.Log.Error("error updating database");
                                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Erro ao atualizar a base de dados!</div>\");", true);
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (this.lastDatabaseName == this.ASPxTextBoxDatabase.Text)
                        {
                            if (UtilsDatabase.CreateDatabase(serverConnection, this.ASPxTextBoxDatabase.Text) >= 0)
                            {
                                AccessUtils.AccessUtils.Log.Debug("success CreateDatabase");

                                if (UtilsDatabase.RunScripts(dbConnection, 0, Server.MapPath("~"), 
                                    "PT", this.ASPxTextBoxDatabase.Text) >= 0)
                                {
                                    AccessUtils.AccessUtils.Log.Debug("success create tables");

                                    if (UtilsDatabase.RunScripts(dbConnection, 1, Server.MapPath("~"), 
                                        "PT", this.ASPxTextBoxDatabase.Text) >= 0)
                                    {
                                        AccessUtils.AccessUtils.Log.Debug("success insert data");

                                        if (UtilsDatabase.RunScripts(dbConnection, 2, Server.MapPath("~"), 
                                            "PT", this.ASPxTextBoxDatabase.Text) >= 0)
                                        {
                                            AccessUtils.AccessUtils.Log.Debug("success insert country data");
                                            UtilsDatabase.UpdateDatabaseVersion(dbConnection, currentVerion);
                                        }
                                        else
                                        {
                                            AccessUtils.AccessUtils.Log.Error("error run language data");
                                            ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Erro ao introduzir dados de língua na base de dados!</div>\");", true);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        AccessUtils.AccessUtils.Log.Error("error run data");
                                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Erro ao introduzir dados na base de dados!</div>\");", true);
                                        return;
                                    }
                                }
                                else
                                {
                                    AccessUtils.AccessUtils.Log.Error("error run sql");
                                    ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Erro ao criar tabelas de base de dados!</div>\");", true);
                                    return;
                                }

                            }
                            else
                            {
                                AccessUtils.AccessUtils.Log.Error("error create database");
                                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Erro ao criar base de dados!</div>\");", true);
                                return;
                            }
                        }                            
                        else
                        {
                            this.lastDatabaseName = this.ASPxTextBoxDatabase.Text;

                            ScriptManager.RegisterStartupScript(Page, GetType(), "AlertInfo", "AlertInfo(\"<div>Não foi encontrada uma base de dados com esse nome! Pretende que seja criada? Clique novamente no botão de confirmar para fazer a criação</div>\");", true);
                                return;
                        }
                    }
                }
                else if (this.ASPxComboBoxDatabase.Value.ToString() == "Cloud")
                {
                    isCloud = true;

                    if (UtilsDatabase.GetCloudClients(dbConnection) < 0)
                    {
                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Não foi possível comunicar com a base de dados da cloud, verifique os dados introduzidos!</div>\");", true);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("", ex);
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Erro ao configurar a base de dados!</div>\");", true);
                return;
            }

            string encode = AccessUtils.Globals.Encode(false.ToString() + "|" + dbConnection + "|" + isCloud.ToString() + "|" + Server.MapPath("~") + "|PT", Server.MapPath("~"));
            
            File.WriteAllText(Server.MapPath("~") + @"\AppDatabase.txt", encode);
            Page.Response.Redirect("~/Common/FormLogin.aspx",false);
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("cmdLogin_Click: ", ex);
        }
    }

    protected void TextBoxPassword_TextChanged(object sender, EventArgs e)
    {
        if (this.ASPxTextBoxPassword.Text == "")
            this.ASPxTextBoxPassword.CssClass = "defTitle login_password_text";
        else
            this.ASPxTextBoxPassword.CssClass = "defTitle login_password_text_default";
    }

    protected void TextBoxLogin_TextChanged(object sender, EventArgs e)
    {
        if (this.ASPxTextBoxLogin.Text == "")
            this.ASPxTextBoxLogin.CssClass = "defTitle login_utilizador_text";
        else
            this.ASPxTextBoxLogin.CssClass = "defTitle login_utilizador_text_default";
    }

    protected void ASPxTextBoxServer_TextChanged(object sender, EventArgs e)
    {
        if (this.ASPxTextBoxServer.Text == "")
            this.ASPxTextBoxServer.CssClass = "defTitle login_utilizador_text";
        else
            this.ASPxTextBoxServer.CssClass = "defTitle login_utilizador_text_default";
    }

    protected void ASPxComboBoxServers_ValueChanged(object sender, EventArgs e)
    {
        this.ASPxTextBoxServer.Text = this.ASPxComboBoxServers.Value.ToString();
    }
}
