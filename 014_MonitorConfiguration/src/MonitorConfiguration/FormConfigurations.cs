using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using static AccessUtils.AccessUtils;
using static AccessUtils.EncryptDecryptFiles;

namespace MonitorConfiguration
{
    public class FormConfigurations : XtraForm
    {
        public string Language { get; set; }
        public bool UseSQLLite { get; set; }
        public string SqlConnectionString { get; set; }
        public bool UseCloud { get; set; }
        public string PathToExe { get; set; }
        public string RootFolder { get; set; }
        public string PathToSaveScreenShot { get; set; }
        public bool CheckZonesCapacity { get; set; }
        public int CheckZonesCapacityInterval { get; set; }
        public bool TaskCheckDevice { get; set; }
        public bool TaskKeepAlive { get; set; }
        public bool VerifyDeleteInactiveEmployees { get; set; }
        public string CleanDailyVisitorsTickets { get; set; }
        public bool SyncPosUsers { get; set; }
        public int SyncPosInterval { get; set; }
        public string PosConnSQLServer { get; set; }
        public bool VerifyQualeno { get; set; }
        public bool FCP { get; set; }
        public bool OnlySendUserIfHaveSchedule { get; set; }
        public bool BraveroUdpCommunication { get; set; }
        public bool InbioMultiCard { get; set; }

        public FormConfigurations()
        {
            Log.Debug("FormConfigurations");
            this.InitializeComponent();
            try
            {
                Log.Debug("InitializeComponent");
                this.PathToExe = System.Reflection.Assembly.GetEntryAssembly().Location;
                this.RootFolder = Path.GetDirectoryName(this.PathToExe);
                var parentFolder = Directory.GetParent(this.RootFolder) + "\\";
                this.RootFolder += "\\";
                Log.Debug("PathToExe: " + this.PathToExe);
                Log.Debug("RootFolder: " + this.RootFolder);

                var listLanguages = new DataTable();
                listLanguages.Columns.Add("id", typeof(string));
                listLanguages.Columns.Add("name", typeof(string));
                listLanguages.Rows.Add(new object[] { "AO", "Angola" });
                listLanguages.Rows.Add(new object[] { "MZ", "Moçambique" });
                listLanguages.Rows.Add(new object[] { "EN", "Others (English)" });
                listLanguages.Rows.Add(new object[] { "PT", "Portugal" });
                lookUpEditLanguage.Properties.Columns.Clear();
                lookUpEditLanguage.Properties.Columns.AddRange(
                    new LookUpColumnInfo[]
                    {
                        new LookUpColumnInfo("id", "id", 20, DevExpress.Utils.FormatType.None, " ", false, DevExpress.Utils.HorzAlignment.Default),
                        new LookUpColumnInfo("name", "Nome", 20, DevExpress.Utils.FormatType.None, " ", true, DevExpress.Utils.HorzAlignment.Default)
                    });
                lookUpEditLanguage.Properties.DataSource = listLanguages;
                lookUpEditLanguage.Properties.DisplayMember = "name";
                lookUpEditLanguage.Properties.ValueMember = "id";
                this.lookUpEditLanguage.EditValue = "PT";

                var listTypes = new DataTable();
                listTypes.Columns.Add("id", typeof(string));
                listTypes.Columns.Add("name", typeof(string));
                listTypes.Rows.Add(new object[] { "SQL", "SQL Server" });
                listTypes.Rows.Add(new object[] { "Cloud", "Cloud" });
                lookUpEditTypeDatabase.Properties.Columns.Clear();
                lookUpEditTypeDatabase.Properties.Columns.AddRange(
                    new LookUpColumnInfo[]
                    {
                        new LookUpColumnInfo("id", "id", 20, DevExpress.Utils.FormatType.None, " ", false, DevExpress.Utils.HorzAlignment.Default),
                        new LookUpColumnInfo("name", "Nome", 20, DevExpress.Utils.FormatType.None, " ", true, DevExpress.Utils.HorzAlignment.Default)
                    });
                lookUpEditTypeDatabase.Properties.DataSource = listTypes;
                lookUpEditTypeDatabase.Properties.DisplayMember = "name";
                lookUpEditTypeDatabase.Properties.ValueMember = "id";
                this.lookUpEditTypeDatabase.EditValue = "SQL";

                if (File.Exists(RootFolder + "AppDatabase.txt"))
                {
                    string fileText = File.ReadAllText(RootFolder + "AppDatabase.txt");
                    Log.Debug("file exist text length: " + fileText.Length);
                    string[] split = Decode(fileText, RootFolder).Split('|');
                    Log.Debug("split.Length: " + split.Length);
                    UseSQLLite = split.Length >= 1 ? Convert.ToBoolean(split[0]) : false;
                    SqlConnectionString = split.Length >= 2 ? split[1] : "";
                    UseCloud = split.Length >= 3 ? Convert.ToBoolean(split[2]) : false;
                    Language = split.Length >= 5 ? split[4] : "PT";
                }
                else
                {
                    string pathToDatabase = parentFolder + "AppDatabase.txt";
                    Log.Debug("file parent pathToDatabase: " + pathToDatabase);

                    if (File.Exists(pathToDatabase))
                    {
                        string fileText = File.ReadAllText(pathToDatabase);
                        Log.Debug("parent text length: " + fileText.Length);
                        string[] split = Decode(fileText, RootFolder).Split('|');
                        Log.Debug("parent split.Length: " + split.Length);
                        UseSQLLite = split.Length >= 1 ? Convert.ToBoolean(split[0]) : false;
                        SqlConnectionString = split.Length >= 2 ? split[1] : "";
                        UseCloud = split.Length >= 3 ? Convert.ToBoolean(split[2]) : false;
                        Language = split.Length >= 5 ? split[4] : "PT";

                        SaveDatabase();
                    }
                    else
                    {
                        Language = "PT";
                        UseSQLLite = false;
                        SqlConnectionString = "";
                        UseCloud = false;
                    }
                }

                if (File.Exists(RootFolder + "AppSettingsMonitor.txt"))
                {
                    string[] split = Decode(File.ReadAllText(RootFolder + "AppSettingsMonitor.txt"), RootFolder)
                        .Split('|');
                    PathToSaveScreenShot = split.Length >= 1 ? split[0] : RootFolder + "Images";
                    CheckZonesCapacity = split.Length >= 2 ? Convert.ToBoolean(split[1]) : false;
                    CheckZonesCapacityInterval = split.Length >= 3 ? Convert.ToInt32(split[2]) : 1;
                    TaskCheckDevice = split.Length >= 4 ? Convert.ToBoolean(split[3]) : false;
                    TaskKeepAlive = split.Length >= 5 ? Convert.ToBoolean(split[4]) : false;
                    VerifyDeleteInactiveEmployees = split.Length >= 6 ? Convert.ToBoolean(split[5]) : false;
                    CleanDailyVisitorsTickets = split.Length >= 7 ? split[6] : "";
                    SyncPosUsers = split.Length >= 8 ? Convert.ToBoolean(split[7]) : false;
                    SyncPosInterval = split.Length >= 9 ? Convert.ToInt32(split[8]) : 5;
                    PosConnSQLServer = split.Length >= 10 ? split[9] : "";
                    VerifyQualeno = split.Length >= 11 ? Convert.ToBoolean(split[10]) : false;
                    FCP = split.Length >= 12 ? Convert.ToBoolean(split[11]) : false;
                    OnlySendUserIfHaveSchedule = split.Length >= 13 ? Convert.ToBoolean(split[12]) : true;
                    BraveroUdpCommunication = split.Length >= 14 ? Convert.ToBoolean(split[13]) : false;
                    InbioMultiCard = split.Length >= 15 ? Convert.ToBoolean(split[14]) : false;
                }
                else
                {
                    PathToSaveScreenShot = RootFolder + "Images";
                    CheckZonesCapacity = false;
                    CheckZonesCapacityInterval = 1;
                    TaskCheckDevice = false;
                    TaskKeepAlive = false;
                    VerifyDeleteInactiveEmployees = false;
                    CleanDailyVisitorsTickets = "";
                    SyncPosUsers = false;
                    SyncPosInterval = 5;
                    PosConnSQLServer = "";
                    VerifyQualeno = false;
                    FCP = false;
                    OnlySendUserIfHaveSchedule = true;
                    BraveroUdpCommunication = false;
                    InbioMultiCard = false;
                }

                if ((this.SqlConnectionString) != "")
                {
                    var getSqlConnection = SqlConnectionString.Split(';');
                    this.textEditServer.Text = getSqlConnection[0].Split('=')[1];
                    this.textEditDatabase.Text = getSqlConnection[1].Split('=')[1];
                    this.textEditLogin.Text = getSqlConnection[2].Split('=')[1];
                    this.textEditPassword.Text = getSqlConnection[3].Split('=')[1];
                }
                else
                {
                    this.textEditServer.Text = "";
                    this.textEditDatabase.Text = "";
                    this.textEditLogin.Text = "";
                    this.textEditPassword.Text = "";
                }

                this.lookUpEditLanguage.EditValue = this.Language;
                this.textEditPathToSaveScreenShot.Text = this.PathToSaveScreenShot;
                this.checkEditCheckZonesCapacity.Checked = this.CheckZonesCapacity;
                this.spinEditCheckZonesCapacityInterval.Value = this.CheckZonesCapacityInterval;
                this.checkEditTaskCheckDevice.Checked = this.TaskCheckDevice;
                this.checkEditTaskKeepAlive.Checked = this.TaskKeepAlive;
                this.checkEditVerifyDeleteInactiveEmployees.Checked = this.VerifyDeleteInactiveEmployees;
                this.textEditCleanDailyVisitorsTickets.Text = this.CleanDailyVisitorsTickets;
                this.checkEditSyncPosUsers.Checked = this.SyncPosUsers;
                this.spinEditSyncPosInterval.Value = this.SyncPosInterval;
                this.textEditPosConnSQLServer.Text = this.PosConnSQLServer;
                this.checkEditVerifyQualeno.Checked = this.VerifyQualeno;
                this.checkEditFCP.Checked = this.FCP;
                this.checkEditOnlySendUserIfHaveSchedule.Checked = this.OnlySendUserIfHaveSchedule;
                this.checkEditBraveroUdpCommunication.Checked = this.BraveroUdpCommunication;
                this.checkEditInbioMultiCard.Checked = this.InbioMultiCard;
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }

        public void SaveDatabase()
        {
            var encodeText = Encode(this.UseSQLLite + "|" + this.SqlConnectionString + "|" + this.UseCloud + "|" +
                                    this.PathToExe + "|" + this.Language, RootFolder);
            File.WriteAllText(RootFolder + "AppDatabase.txt", encodeText);
        }

        public void SaveSettings()
        {
            var encodeText = Encode(this.PathToSaveScreenShot + "|" + this.CheckZonesCapacity + "|" +
                                    this.CheckZonesCapacityInterval + "|" + this.TaskCheckDevice + "|" +
                                    this.TaskKeepAlive + "|" + this.VerifyDeleteInactiveEmployees + "|" +
                                    this.CleanDailyVisitorsTickets + "|" + this.SyncPosUsers + "|" +
                                    this.SyncPosInterval + "|" + this.PosConnSQLServer + "|" + this.VerifyQualeno +
                                    "|" + this.FCP +"|" + this.OnlySendUserIfHaveSchedule +"|" + this.BraveroUdpCommunication +"|" + this.InbioMultiCard, RootFolder);
            File.WriteAllText(this.RootFolder + "AppSettingsMonitor.txt", encodeText);
        }

        public bool TestSqlConnection(string masterConnection)
        {
            using (SqlConnection connection = new SqlConnection(masterConnection))
            {
                try
                {
                    connection.Open();
                    return true;
                }
                catch (SqlException)
                {
                    return false;
                }
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            string masterConnection = new SqlConnectionStringBuilder {
                DataSource = this.textEditServer.Text,
                UserID = this.textEditLogin.Text,
                Password = this.textEditPassword.Text }.ConnectionString;

            var sqlConnectionString = new SqlConnectionStringBuilder {
                DataSource = this.textEditServer.Text,
                InitialCatalog = this.textEditDatabase.Text,
                UserID = this.textEditLogin.Text,
                Password = this.textEditPassword.Text }.ConnectionString;

            if (!TestSqlConnection(masterConnection))
            {
                XtraMessageBox.Show("Não foi possível obter ligação ao servidor! Verique os dados introduzidos!", "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (this.lookUpEditTypeDatabase.EditValue.ToString() == "SQL")
                {
                    this.UseCloud = false;

                    new AccessTrack("");
                }
                else if (this.lookUpEditTypeDatabase.EditValue.ToString() == "Cloud")
                {
                    this.UseCloud = true;
                }

                this.SqlConnectionString = sqlConnectionString;
                this.UseSQLLite = false;
                this.Language = this.lookUpEditLanguage.EditValue.ToString();
                this.SaveDatabase();

                this.PathToSaveScreenShot = this.textEditPathToSaveScreenShot.Text;
                this.CheckZonesCapacity = this.checkEditCheckZonesCapacity.Checked;
                this.CheckZonesCapacityInterval = (int) this.spinEditCheckZonesCapacityInterval.Value;
                this.TaskCheckDevice = this.checkEditTaskCheckDevice.Checked;
                this.TaskKeepAlive = this.checkEditTaskKeepAlive.Checked;
                this.VerifyDeleteInactiveEmployees = this.checkEditVerifyDeleteInactiveEmployees.Checked;
                this.CleanDailyVisitorsTickets = this.textEditCleanDailyVisitorsTickets.Text;
                this.SyncPosUsers = this.checkEditSyncPosUsers.Checked;
                this.SyncPosInterval = (int) this.spinEditSyncPosInterval.Value;
                this.PosConnSQLServer = this.textEditPosConnSQLServer.Text;
                this.VerifyQualeno = this.checkEditVerifyQualeno.Checked;
                this.FCP = this.checkEditFCP.Checked;
                this.OnlySendUserIfHaveSchedule = this.checkEditOnlySendUserIfHaveSchedule.Checked;
                this.BraveroUdpCommunication = this.checkEditBraveroUdpCommunication.Checked;
                this.InbioMultiCard = this.checkEditInbioMultiCard.Checked;
                this.SaveSettings();

                XtraMessageBox.Show("Dados guardados com sucesso!", "Informação", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
                XtraMessageBox.Show("Erro ao guardar dados!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonOk;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDatabase;
        private LayoutControl layoutControl2;
        private TextEdit textEditDatabase;
        private TextEdit textEditPassword;
        private TextEdit textEditLogin;
        private TextEdit textEditServer;
        private LookUpEdit lookUpEditTypeDatabase;
        private LookUpEdit lookUpEditLanguage;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageParameters;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControl layoutControl3;
        private TextEdit textEditPathToSaveScreenShot;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem3;
        private CheckEdit checkEditCheckZonesCapacity;
        private LayoutControlItem layoutControlItem11;
        private SpinEdit spinEditCheckZonesCapacityInterval;
        private LayoutControlItem layoutControlItem12;
        private CheckEdit checkEditInbioMultiCard;
        private CheckEdit checkEditBraveroUdpCommunication;
        private CheckEdit checkEditOnlySendUserIfHaveSchedule;
        private CheckEdit checkEditFCP;
        private CheckEdit checkEditVerifyQualeno;
        private TextEdit textEditPosConnSQLServer;
        private SpinEdit spinEditSyncPosInterval;
        private CheckEdit checkEditSyncPosUsers;
        private TextEdit textEditCleanDailyVisitorsTickets;
        private CheckEdit checkEditVerifyDeleteInactiveEmployees;
        private CheckEdit checkEditTaskKeepAlive;
        private CheckEdit checkEditTaskCheckDevice;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem24;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var superToolTip1 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageDatabase = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            textEditDatabase = new DevExpress.XtraEditors.TextEdit();
            textEditPassword = new DevExpress.XtraEditors.TextEdit();
            textEditLogin = new DevExpress.XtraEditors.TextEdit();
            textEditServer = new DevExpress.XtraEditors.TextEdit();
            lookUpEditTypeDatabase = new DevExpress.XtraEditors.LookUpEdit();
            lookUpEditLanguage = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            xtraTabPageParameters = new DevExpress.XtraTab.XtraTabPage();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            textEditPathToSaveScreenShot = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            checkEditCheckZonesCapacity = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            spinEditCheckZonesCapacityInterval = new DevExpress.XtraEditors.SpinEdit();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditTaskCheckDevice = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditTaskKeepAlive = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditVerifyDeleteInactiveEmployees = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            textEditCleanDailyVisitorsTickets = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditSyncPosUsers = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            spinEditSyncPosInterval = new DevExpress.XtraEditors.SpinEdit();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            textEditPosConnSQLServer = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditVerifyQualeno = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditFCP = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditOnlySendUserIfHaveSchedule = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditBraveroUdpCommunication = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditInbioMultiCard = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).BeginInit();
            xtraTabControl.SuspendLayout();
            xtraTabPageDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditDatabase.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditLogin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditServer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditTypeDatabase.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditLanguage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            xtraTabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPathToSaveScreenShot.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCheckZonesCapacity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditCheckZonesCapacityInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTaskCheckDevice.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTaskKeepAlive.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVerifyDeleteInactiveEmployees.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditCleanDailyVisitorsTickets.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditSyncPosUsers.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSyncPosInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditPosConnSQLServer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVerifyQualeno.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFCP.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditOnlySendUserIfHaveSchedule.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditBraveroUdpCommunication.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditInbioMultiCard.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButtonClose);
            layoutControl1.Controls.Add(simpleButtonOk);
            layoutControl1.Controls.Add(xtraTabControl);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(696, 499);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButtonClose.Location = new System.Drawing.Point(594, 449);
            simpleButtonClose.MaximumSize = new System.Drawing.Size(90, 38);
            simpleButtonClose.MinimumSize = new System.Drawing.Size(90, 38);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new System.Drawing.Size(90, 38);
            simpleButtonClose.StyleController = layoutControl1;
            toolTipItem1.Text = "Sair da aplicação.";
            superToolTip1.Items.Add(toolTipItem1);
            simpleButtonClose.SuperTip = superToolTip1;
            simpleButtonClose.TabIndex = 28;
            simpleButtonClose.Text = "Sair";
            simpleButtonClose.Click += simpleButtonClose_Click;
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Location = new System.Drawing.Point(500, 449);
            simpleButtonOk.MaximumSize = new System.Drawing.Size(90, 38);
            simpleButtonOk.MinimumSize = new System.Drawing.Size(90, 38);
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Size = new System.Drawing.Size(90, 38);
            simpleButtonOk.StyleController = layoutControl1;
            simpleButtonOk.TabIndex = 27;
            simpleButtonOk.Text = "Guardar";
            simpleButtonOk.Click += simpleButtonOk_Click;
            // 
            // xtraTabControl
            // 
            xtraTabControl.Location = new System.Drawing.Point(12, 12);
            xtraTabControl.Name = "xtraTabControl";
            xtraTabControl.SelectedTabPage = xtraTabPageDatabase;
            xtraTabControl.Size = new System.Drawing.Size(672, 433);
            xtraTabControl.TabIndex = 4;
            xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageDatabase, xtraTabPageParameters });
            // 
            // xtraTabPageDatabase
            // 
            xtraTabPageDatabase.Controls.Add(layoutControl2);
            xtraTabPageDatabase.Name = "xtraTabPageDatabase";
            xtraTabPageDatabase.Size = new System.Drawing.Size(670, 408);
            xtraTabPageDatabase.Text = "Base de dados";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(textEditDatabase);
            layoutControl2.Controls.Add(textEditPassword);
            layoutControl2.Controls.Add(textEditLogin);
            layoutControl2.Controls.Add(textEditServer);
            layoutControl2.Controls.Add(lookUpEditTypeDatabase);
            layoutControl2.Controls.Add(lookUpEditLanguage);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup1;
            layoutControl2.Size = new System.Drawing.Size(670, 408);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // textEditDatabase
            // 
            textEditDatabase.Location = new System.Drawing.Point(85, 132);
            textEditDatabase.Name = "textEditDatabase";
            textEditDatabase.Size = new System.Drawing.Size(573, 20);
            textEditDatabase.StyleController = layoutControl2;
            textEditDatabase.TabIndex = 34;
            // 
            // textEditPassword
            // 
            textEditPassword.Location = new System.Drawing.Point(85, 108);
            textEditPassword.Name = "textEditPassword";
            textEditPassword.Properties.PasswordChar = '*';
            textEditPassword.Size = new System.Drawing.Size(573, 20);
            textEditPassword.StyleController = layoutControl2;
            textEditPassword.TabIndex = 33;
            // 
            // textEditLogin
            // 
            textEditLogin.Location = new System.Drawing.Point(85, 84);
            textEditLogin.Name = "textEditLogin";
            textEditLogin.Size = new System.Drawing.Size(573, 20);
            textEditLogin.StyleController = layoutControl2;
            textEditLogin.TabIndex = 32;
            // 
            // textEditServer
            // 
            textEditServer.Location = new System.Drawing.Point(85, 60);
            textEditServer.Name = "textEditServer";
            textEditServer.Size = new System.Drawing.Size(573, 20);
            textEditServer.StyleController = layoutControl2;
            textEditServer.TabIndex = 26;
            // 
            // lookUpEditTypeDatabase
            // 
            lookUpEditTypeDatabase.Location = new System.Drawing.Point(85, 36);
            lookUpEditTypeDatabase.MinimumSize = new System.Drawing.Size(188, 20);
            lookUpEditTypeDatabase.Name = "lookUpEditTypeDatabase";
            lookUpEditTypeDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEditTypeDatabase.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idTypeID", "Name9", 20, DevExpress.Utils.FormatType.None, "  ", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idTypeName", "Tipo de ID", 20, DevExpress.Utils.FormatType.None, " ", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            lookUpEditTypeDatabase.Properties.DisplayMember = "idTypeName";
            lookUpEditTypeDatabase.Properties.NullText = "";
            lookUpEditTypeDatabase.Properties.ValueMember = "idTypeID";
            lookUpEditTypeDatabase.Size = new System.Drawing.Size(573, 20);
            lookUpEditTypeDatabase.StyleController = layoutControl2;
            lookUpEditTypeDatabase.TabIndex = 25;
            // 
            // lookUpEditLanguage
            // 
            lookUpEditLanguage.Location = new System.Drawing.Point(85, 12);
            lookUpEditLanguage.Name = "lookUpEditLanguage";
            lookUpEditLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEditLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idTypeID", "Name9", 20, DevExpress.Utils.FormatType.None, "  ", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idTypeName", "Tipo de ID", 20, DevExpress.Utils.FormatType.None, " ", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            lookUpEditLanguage.Properties.DisplayMember = "idTypeName";
            lookUpEditLanguage.Properties.NullText = "";
            lookUpEditLanguage.Properties.ValueMember = "idTypeID";
            lookUpEditLanguage.Size = new System.Drawing.Size(573, 20);
            lookUpEditLanguage.StyleController = layoutControl2;
            lookUpEditLanguage.TabIndex = 24;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem9, emptySpaceItem2 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(670, 408);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = lookUpEditLanguage;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(650, 24);
            layoutControlItem4.Text = "Idioma:";
            layoutControlItem4.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = lookUpEditTypeDatabase;
            layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(650, 24);
            layoutControlItem5.Text = "Tipo:";
            layoutControlItem5.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEditServer;
            layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(650, 24);
            layoutControlItem6.Text = "Servidor";
            layoutControlItem6.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEditLogin;
            layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(650, 24);
            layoutControlItem7.Text = "Login";
            layoutControlItem7.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEditPassword;
            layoutControlItem8.Location = new System.Drawing.Point(0, 96);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(650, 24);
            layoutControlItem8.Text = "Password";
            layoutControlItem8.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEditDatabase;
            layoutControlItem9.Location = new System.Drawing.Point(0, 120);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(650, 24);
            layoutControlItem9.Text = "Base de dados";
            layoutControlItem9.TextSize = new System.Drawing.Size(70, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 144);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(650, 244);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPageParameters
            // 
            xtraTabPageParameters.Controls.Add(layoutControl3);
            xtraTabPageParameters.Name = "xtraTabPageParameters";
            xtraTabPageParameters.Size = new System.Drawing.Size(670, 408);
            xtraTabPageParameters.Text = "Parâmetros";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, emptySpaceItem1, layoutControlItem3 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(696, 499);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraTabControl;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(676, 437);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButtonOk;
            layoutControlItem2.Location = new System.Drawing.Point(488, 437);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(94, 42);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 437);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(488, 42);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonClose;
            layoutControlItem3.Location = new System.Drawing.Point(582, 437);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(94, 42);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(checkEditInbioMultiCard);
            layoutControl3.Controls.Add(checkEditBraveroUdpCommunication);
            layoutControl3.Controls.Add(checkEditOnlySendUserIfHaveSchedule);
            layoutControl3.Controls.Add(checkEditFCP);
            layoutControl3.Controls.Add(checkEditVerifyQualeno);
            layoutControl3.Controls.Add(textEditPosConnSQLServer);
            layoutControl3.Controls.Add(spinEditSyncPosInterval);
            layoutControl3.Controls.Add(checkEditSyncPosUsers);
            layoutControl3.Controls.Add(textEditCleanDailyVisitorsTickets);
            layoutControl3.Controls.Add(checkEditVerifyDeleteInactiveEmployees);
            layoutControl3.Controls.Add(checkEditTaskKeepAlive);
            layoutControl3.Controls.Add(checkEditTaskCheckDevice);
            layoutControl3.Controls.Add(spinEditCheckZonesCapacityInterval);
            layoutControl3.Controls.Add(checkEditCheckZonesCapacity);
            layoutControl3.Controls.Add(textEditPathToSaveScreenShot);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(0, 0);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup2;
            layoutControl3.Size = new System.Drawing.Size(670, 408);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem10, layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem14, layoutControlItem15, layoutControlItem16, layoutControlItem17, layoutControlItem18, layoutControlItem19, layoutControlItem20, layoutControlItem21, layoutControlItem22, layoutControlItem23, layoutControlItem24, emptySpaceItem3 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(670, 408);
            layoutControlGroup2.TextVisible = false;
            // 
            // textEditPathToSaveScreenShot
            // 
            textEditPathToSaveScreenShot.Location = new System.Drawing.Point(251, 12);
            textEditPathToSaveScreenShot.Name = "textEditPathToSaveScreenShot";
            textEditPathToSaveScreenShot.Size = new System.Drawing.Size(407, 20);
            textEditPathToSaveScreenShot.StyleController = layoutControl3;
            textEditPathToSaveScreenShot.TabIndex = 27;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEditPathToSaveScreenShot;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(650, 24);
            layoutControlItem10.Text = "Caminho para guardar LPR screenshots:";
            layoutControlItem10.TextSize = new System.Drawing.Size(227, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 360);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(650, 28);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEditCheckZonesCapacity
            // 
            checkEditCheckZonesCapacity.Location = new System.Drawing.Point(12, 36);
            checkEditCheckZonesCapacity.Name = "checkEditCheckZonesCapacity";
            checkEditCheckZonesCapacity.Properties.Caption = "Verificar lotação das zonas";
            checkEditCheckZonesCapacity.Size = new System.Drawing.Size(646, 20);
            checkEditCheckZonesCapacity.StyleController = layoutControl3;
            checkEditCheckZonesCapacity.TabIndex = 28;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = checkEditCheckZonesCapacity;
            layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(650, 24);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // spinEditCheckZonesCapacityInterval
            // 
            spinEditCheckZonesCapacityInterval.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditCheckZonesCapacityInterval.Location = new System.Drawing.Point(251, 60);
            spinEditCheckZonesCapacityInterval.Name = "spinEditCheckZonesCapacityInterval";
            spinEditCheckZonesCapacityInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditCheckZonesCapacityInterval.Properties.Mask.EditMask = "f0";
            spinEditCheckZonesCapacityInterval.Properties.MaxValue = new decimal(new int[] { 999999, 0, 0, 0 });
            spinEditCheckZonesCapacityInterval.Size = new System.Drawing.Size(407, 20);
            spinEditCheckZonesCapacityInterval.StyleController = layoutControl3;
            spinEditCheckZonesCapacityInterval.TabIndex = 29;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = spinEditCheckZonesCapacityInterval;
            layoutControlItem12.Location = new System.Drawing.Point(0, 48);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(650, 24);
            layoutControlItem12.Text = "Intevalo para verificar lotação das zonas (min):";
            layoutControlItem12.TextSize = new System.Drawing.Size(227, 13);
            // 
            // checkEditTaskCheckDevice
            // 
            checkEditTaskCheckDevice.Location = new System.Drawing.Point(12, 84);
            checkEditTaskCheckDevice.Name = "checkEditTaskCheckDevice";
            checkEditTaskCheckDevice.Properties.Caption = "Verificar comunicação com os terminais de minuto em minuto";
            checkEditTaskCheckDevice.Size = new System.Drawing.Size(646, 20);
            checkEditTaskCheckDevice.StyleController = layoutControl3;
            checkEditTaskCheckDevice.TabIndex = 30;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = checkEditTaskCheckDevice;
            layoutControlItem13.Location = new System.Drawing.Point(0, 72);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(650, 24);
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // checkEditTaskKeepAlive
            // 
            checkEditTaskKeepAlive.Location = new System.Drawing.Point(12, 108);
            checkEditTaskKeepAlive.Name = "checkEditTaskKeepAlive";
            checkEditTaskKeepAlive.Properties.Caption = "Timer para processar eliminação e ativação de utilizadores através do WS ou API, e para limpar visitantes da biomax";
            checkEditTaskKeepAlive.Size = new System.Drawing.Size(646, 20);
            checkEditTaskKeepAlive.StyleController = layoutControl3;
            checkEditTaskKeepAlive.TabIndex = 31;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = checkEditTaskKeepAlive;
            layoutControlItem14.Location = new System.Drawing.Point(0, 96);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(650, 24);
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // checkEditVerifyDeleteInactiveEmployees
            // 
            checkEditVerifyDeleteInactiveEmployees.Location = new System.Drawing.Point(12, 132);
            checkEditVerifyDeleteInactiveEmployees.Name = "checkEditVerifyDeleteInactiveEmployees";
            checkEditVerifyDeleteInactiveEmployees.Properties.Caption = "Eliminar ou ativar utilizadores sincronizados do WS ou API";
            checkEditVerifyDeleteInactiveEmployees.Size = new System.Drawing.Size(646, 20);
            checkEditVerifyDeleteInactiveEmployees.StyleController = layoutControl3;
            checkEditVerifyDeleteInactiveEmployees.TabIndex = 32;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = checkEditVerifyDeleteInactiveEmployees;
            layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(650, 24);
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // textEditCleanDailyVisitorsTickets
            // 
            textEditCleanDailyVisitorsTickets.Location = new System.Drawing.Point(251, 156);
            textEditCleanDailyVisitorsTickets.Name = "textEditCleanDailyVisitorsTickets";
            textEditCleanDailyVisitorsTickets.Size = new System.Drawing.Size(407, 20);
            textEditCleanDailyVisitorsTickets.StyleController = layoutControl3;
            textEditCleanDailyVisitorsTickets.TabIndex = 33;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = textEditCleanDailyVisitorsTickets;
            layoutControlItem16.Location = new System.Drawing.Point(0, 144);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(650, 24);
            layoutControlItem16.Text = "Hora para limpar visitantes biomax (HH:mm):";
            layoutControlItem16.TextSize = new System.Drawing.Size(227, 13);
            // 
            // checkEditSyncPosUsers
            // 
            checkEditSyncPosUsers.Location = new System.Drawing.Point(12, 180);
            checkEditSyncPosUsers.Name = "checkEditSyncPosUsers";
            checkEditSyncPosUsers.Properties.Caption = "Sincronizar utilizadores com o POS";
            checkEditSyncPosUsers.Size = new System.Drawing.Size(646, 20);
            checkEditSyncPosUsers.StyleController = layoutControl3;
            checkEditSyncPosUsers.TabIndex = 34;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = checkEditSyncPosUsers;
            layoutControlItem17.Location = new System.Drawing.Point(0, 168);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(650, 24);
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // spinEditSyncPosInterval
            // 
            spinEditSyncPosInterval.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSyncPosInterval.Location = new System.Drawing.Point(251, 204);
            spinEditSyncPosInterval.Name = "spinEditSyncPosInterval";
            spinEditSyncPosInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditSyncPosInterval.Properties.Mask.EditMask = "f0";
            spinEditSyncPosInterval.Properties.MaxValue = new decimal(new int[] { 999999, 0, 0, 0 });
            spinEditSyncPosInterval.Size = new System.Drawing.Size(407, 20);
            spinEditSyncPosInterval.StyleController = layoutControl3;
            spinEditSyncPosInterval.TabIndex = 35;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = spinEditSyncPosInterval;
            layoutControlItem18.Location = new System.Drawing.Point(0, 192);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(650, 24);
            layoutControlItem18.Text = "Intervalo para sincronização com POS:";
            layoutControlItem18.TextSize = new System.Drawing.Size(227, 13);
            // 
            // textEditPosConnSQLServer
            // 
            textEditPosConnSQLServer.Location = new System.Drawing.Point(251, 228);
            textEditPosConnSQLServer.Name = "textEditPosConnSQLServer";
            textEditPosConnSQLServer.Size = new System.Drawing.Size(407, 20);
            textEditPosConnSQLServer.StyleController = layoutControl3;
            textEditPosConnSQLServer.TabIndex = 36;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = textEditPosConnSQLServer;
            layoutControlItem19.Location = new System.Drawing.Point(0, 216);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(650, 24);
            layoutControlItem19.Text = "Dados da base de dados do POS:";
            layoutControlItem19.TextSize = new System.Drawing.Size(227, 13);
            // 
            // checkEditVerifyQualeno
            // 
            checkEditVerifyQualeno.Location = new System.Drawing.Point(12, 252);
            checkEditVerifyQualeno.Name = "checkEditVerifyQualeno";
            checkEditVerifyQualeno.Properties.Caption = "Utilizar regras de autenticação de bilhética, terminais biomax";
            checkEditVerifyQualeno.Size = new System.Drawing.Size(646, 20);
            checkEditVerifyQualeno.StyleController = layoutControl3;
            checkEditVerifyQualeno.TabIndex = 37;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = checkEditVerifyQualeno;
            layoutControlItem20.Location = new System.Drawing.Point(0, 240);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(650, 24);
            layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem20.TextVisible = false;
            // 
            // checkEditFCP
            // 
            checkEditFCP.Location = new System.Drawing.Point(12, 276);
            checkEditFCP.Name = "checkEditFCP";
            checkEditFCP.Properties.Caption = "Permitir utilizadores sem acesso num terminal suprema, possam fazer marcação de assiduidade";
            checkEditFCP.Size = new System.Drawing.Size(646, 20);
            checkEditFCP.StyleController = layoutControl3;
            checkEditFCP.TabIndex = 38;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = checkEditFCP;
            layoutControlItem21.Location = new System.Drawing.Point(0, 264);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(650, 24);
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextVisible = false;
            // 
            // checkEditOnlySendUserIfHaveSchedule
            // 
            checkEditOnlySendUserIfHaveSchedule.Location = new System.Drawing.Point(12, 300);
            checkEditOnlySendUserIfHaveSchedule.Name = "checkEditOnlySendUserIfHaveSchedule";
            checkEditOnlySendUserIfHaveSchedule.Properties.Caption = "Apenas enviar para os terminais, utilizadores com horário de acesso atribuído";
            checkEditOnlySendUserIfHaveSchedule.Size = new System.Drawing.Size(646, 20);
            checkEditOnlySendUserIfHaveSchedule.StyleController = layoutControl3;
            checkEditOnlySendUserIfHaveSchedule.TabIndex = 39;
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = checkEditOnlySendUserIfHaveSchedule;
            layoutControlItem22.Location = new System.Drawing.Point(0, 288);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(650, 24);
            layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem22.TextVisible = false;
            // 
            // checkEditBraveroUdpCommunication
            // 
            checkEditBraveroUdpCommunication.Location = new System.Drawing.Point(12, 324);
            checkEditBraveroUdpCommunication.Name = "checkEditBraveroUdpCommunication";
            checkEditBraveroUdpCommunication.Properties.Caption = "Comunicação com terminais biomax, feita através de UDP";
            checkEditBraveroUdpCommunication.Size = new System.Drawing.Size(646, 20);
            checkEditBraveroUdpCommunication.StyleController = layoutControl3;
            checkEditBraveroUdpCommunication.TabIndex = 35;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = checkEditBraveroUdpCommunication;
            layoutControlItem23.Location = new System.Drawing.Point(0, 312);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(650, 24);
            layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem23.TextVisible = false;
            // 
            // checkEditInbioMultiCard
            // 
            checkEditInbioMultiCard.Location = new System.Drawing.Point(12, 348);
            checkEditInbioMultiCard.Name = "checkEditInbioMultiCard";
            checkEditInbioMultiCard.Properties.Caption = "Utilizar autenticação Multicard em terminais Inbio/C3";
            checkEditInbioMultiCard.Size = new System.Drawing.Size(646, 20);
            checkEditInbioMultiCard.StyleController = layoutControl3;
            checkEditInbioMultiCard.TabIndex = 40;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = checkEditInbioMultiCard;
            layoutControlItem24.Location = new System.Drawing.Point(0, 336);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(650, 24);
            layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem24.TextVisible = false;
            // 
            // FormConfigurations
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(696, 499);
            Controls.Add(layoutControl1);
            IconOptions.Image = Properties.Resources.access_monitor;
            Name = "FormConfigurations";
            Text = "FormConfigurations";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).EndInit();
            xtraTabControl.ResumeLayout(false);
            xtraTabPageDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditDatabase.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPassword.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditLogin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditServer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditTypeDatabase.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditLanguage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            xtraTabPageParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPathToSaveScreenShot.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCheckZonesCapacity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditCheckZonesCapacityInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTaskCheckDevice.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTaskKeepAlive.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVerifyDeleteInactiveEmployees.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditCleanDailyVisitorsTickets.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditSyncPosUsers.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSyncPosInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditPosConnSQLServer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVerifyQualeno.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFCP.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditOnlySendUserIfHaveSchedule.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditBraveroUdpCommunication.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditInbioMultiCard.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
            ResumeLayout(false);

        }
    }
}
