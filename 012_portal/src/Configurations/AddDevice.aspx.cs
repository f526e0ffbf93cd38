using AccessLogic;
using AccessUtils;
using DataLayer;
using DevExpress.Web;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Configurations_AddDevice
/// </summary>
public partial class Configurations_AddDevice : BasePage
{
    #region Controls

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDeviceBrand;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxBrand;
    protected DevExpress.Web.ASPxLabel ASPxLabelDeviceModel;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxModel;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxLabel ASPxLabelName;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabel8;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxEnable;
    protected DevExpress.Web.ASPxLabel ASPxLabelSerialNumber;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxSerialNumber;
    protected DevExpress.Web.ASPxLabel ASPxLabel7;
    protected DevExpress.Web.ASPxLabel ASPxLabelLogin;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxLogin;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxADMS;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxImportFP;
    protected DevExpress.Web.ASPxLabel ASPxLabel9;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDeleteMovimentsAfterImport;
    protected DevExpress.Web.ASPxLabel ASPxLabelValueAddInSummerTime;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditValueAddInSummerTime;
    protected DevExpress.Web.ASPxLabel ASPxLabelMovementType;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMovementType;
    protected DevExpress.Web.ASPxLabel ASPxLabelLocation;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxLocation;
    protected DevExpress.Web.ASPxLabel ASPxLabel6;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxTimeDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelIP;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxIP;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    protected DevExpress.Web.ASPxLabel ASPxLabelCommunicationPassword;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCommunicationPassword;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxClientMode;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxImportFaces;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxTimeAndAccessMovementDefinedInDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelSecondsToIgnoreMovementsFromIntegrationDevice;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditSecondsToIgnoreMovementsFromIntegrationDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelNumber;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxNumber;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAccessDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelPort;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxPort;
    protected DevExpress.Web.ASPxLabel ASPxLabelTimezone;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditTimezone;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxServerMode;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxExclusiveTaskDevice;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxIsIntegrated;
    protected DevExpress.Web.ASPxLabel ASPxLabelIntegrationDevice;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxIntegrationDevice;

    #endregion Controls

    #region Private declarations

    /// <summary>
    /// Device being changed ("-1" adds a new one)
    /// </summary>
    private string idDevice = "-1";

    /// <summary>
    /// Selected devices
    /// </summary>
    private string idSelectedDevices
    {
        get { return (string)Session["idSelectedDevices"]; }
        set { Session.Add("idSelectedDevices", value); }
    }

    /// <summary>
    /// Data
    /// </summary>
    private System.Data.DataTable dtDevice
    {
        get { return (System.Data.DataTable)Session["dtDevice"]; }
        set { Session.Add("dtDevice", value); }
    }
      /// <summary>
    /// Data
    /// </summary>
    private System.Data.DataTable dtDevicesTypeModel
    {
        get { return (System.Data.DataTable)Session["dtDevicesTypeModel"]; }
        set { Session.Add("dtDevicesTypeModel", value); }
    }
    #endregion Private declarations

    /// <summary>
    /// Page load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                if (Request.QueryString["idDevice"] != null)
                {
                    idDevice = Request.QueryString["idDevice"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idDevice to add data to form: ", ex);
                idDevice = "-1";
            }


            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                //Save Log
                var PT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Devices", "PT"));
                var EN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Devices", "EN"));
                var FR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Devices", "FR"));
                var ES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Devices", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                loadData();

                if (idDevice != "-1")
                {
                    BindDetails(idDevice);
                }
            }

            if (dtDevicesTypeModel != null)
            {
                ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
                ASPxComboBoxModel.DataBind();
            }

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
            Page.Response.Redirect("../SessionEnd.aspx");
        }
    }
    
    /// <summary>
    /// Load data 
    /// </summary>
    private void loadData()
    {
        ASPxCheckBoxEnable.Checked = true;
        ASPxCheckBoxTimeDevice.Checked = true;
        ASPxTextBoxName.Text = "";
        ASPxTextBoxIP.Text = "";
        ASPxTextBoxPort.Text = "4370";
        ASPxTextBoxNumber.Text = "1";
        ASPxTextBoxSerialNumber.Text = "";
        ASPxSpinEditTimezone.Text = "0";
        ASPxSpinEditValueAddInSummerTime.Text = "0";
        System.Data.DataTable dt = AcTrack.Devs.GetAllDevicesTypeBrand();

        if (dt != null)
        {
            ASPxComboBoxBrand.ValueField = "idDevicesTypeBrand";
            ASPxComboBoxBrand.TextField = "name";
            dt.Columns.Add("image", typeof(string));

            try
            {
                dt.Rows[0]["image"] = "~/images/brand/zkteco.png";
                dt.Rows[1]["image"] = "~/images/brand/anviz.png";
                dt.Rows[2]["image"] = "~/images/brand/suprema.png";
                dt.Rows[3]["image"] = "~/images/brand/virdi.png";
                dt.Rows[4]["image"] = "~/images/brand/bravero.png";
                dt.Rows[5]["image"] = "~/images/brand/hikivision.png";
                dt.Rows[6]["image"] = "~/images/brand/outros.png";
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("", ex);
            }

            ASPxComboBoxBrand.ImageUrlField = "image";
            ASPxComboBoxBrand.DataSource = dt;
            ASPxComboBoxBrand.DataBind();
        }

        if (ASPxComboBoxBrand.SelectedItem != null)
        {
            ASPxComboBoxModel.Enabled = true;
            this.dtDevicesTypeModel = AcTrack.Devs.GetDevicesTypeModel(ASPxComboBoxBrand.SelectedItem.Value.ToString(), "0");
            ASPxComboBoxModel.ValueField = "idDevicesTypeModel";
            this.dtDevicesTypeModel.Columns.Add("image", typeof(string));

            try
            {
                this.dtDevicesTypeModel.Rows[0]["image"] = "~/images/Devices/96x96/ASFR1200.png";
                this.dtDevicesTypeModel.Rows[1]["image"] = "~/images/Devices/96x96/ASFR1500.png";
                this.dtDevicesTypeModel.Rows[2]["image"] = "~/images/Devices/96x96/ASRPEH2.png";
                this.dtDevicesTypeModel.Rows[3]["image"] = "~/images/Devices/96x96/ASPFFP01.png";
                this.dtDevicesTypeModel.Rows[4]["image"] = "~/images/Devices/96x96/ASPFFD07.png";
                this.dtDevicesTypeModel.Rows[5]["image"] = "~/images/Devices/96x96/ASFP1022.png";
                this.dtDevicesTypeModel.Rows[6]["image"] = "~/images/Devices/96x96/ASMA300.png";
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("", ex);
            }

            ASPxComboBoxModel.ImageUrlField = "image";
            ASPxComboBoxModel.DataSource = this.dtDevicesTypeModel;
            ASPxComboBoxModel.DataBind();
        }

        ASPxComboBoxMovementType.DataSource = AcTrack.Moviments.DtMovDirectionTypes;
        ASPxComboBoxMovementType.ValueField = "idMovimentsDirection";
        ASPxComboBoxMovementType.TextField = "nameMovimentsDirection";
        ASPxComboBoxMovementType.DataBind();
        ASPxComboBoxMovementType.Value = "6140760b-0c4b-46d3-9cf9-4b00e8ffb793";
        UpdateLookUpEditIntegrationDevices();
    }

    /// <summary>
    /// Shows the device to change
    /// </summary>
    /// <param name="idDevice"></param>
    private void BindDetails(string idDevice)
    {
        dtDevice = AcTrack.Devs.GetDevicesById(idDevice);
        DataRow row = dtDevice.Rows[0];
        ASPxTextBoxName.Text = row["name"].ToString();
        ASPxTextBoxLocation.Text = row["location"].ToString();
        ASPxTextBoxNumber.Text = row["number"].ToString();
        ASPxTextBoxIP.Text = row["ipAddress"].ToString();
        ASPxTextBoxPort.Text = row["port"].ToString();
        ASPxTextBoxSerialNumber.Text = row["serialNumber"].ToString();
        ASPxTextBoxLogin.Text = row["communicationLogin"].ToString();
        ASPxTextBoxCommunicationPassword.Text = row["communicationPassword"].ToString();
        ASPxCheckBoxEnable.Checked = Convert.ToBoolean(row["enable"]);
        ASPxCheckBoxTimeDevice.Checked = Convert.ToBoolean(row["isTimeDevice"]);
        ASPxCheckBoxAccessDevice.Checked = Convert.ToBoolean(row["isAccessDevice"]);
        ASPxCheckBoxADMS.Checked = Convert.ToBoolean(row["isAdms"]);
        ASPxCheckBoxClientMode.Checked = Convert.ToBoolean(row["anvizMode"]);
        ASPxCheckBoxServerMode.Checked = Convert.ToBoolean(row["supremaMode"]);
        ASPxCheckBoxImportFP.Checked = Convert.ToBoolean(row["importFingerPrints"]);
        ASPxCheckBoxImportFaces.Checked = Convert.ToBoolean(row["importFaces"]);
        ASPxCheckBoxDeleteMovimentsAfterImport.Checked = Convert.ToBoolean(row["deleteMovimentsAfterImport"]);
        ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked = Convert.ToBoolean(row["timeAndAccessMovementDefinedInDevice"]);
        ASPxCheckBoxExclusiveTaskDevice.Checked = Convert.ToBoolean(row["exclusiveTaskDevice"]);
        ASPxCheckBoxIsIntegrated.Checked = Convert.ToBoolean(row["isIntegrated"]);
        ASPxSpinEditTimezone.Text = row["deviceTimeZone"].ToString();
        ASPxSpinEditValueAddInSummerTime.Text = row["valueAddInSummerTime"].ToString();
        ASPxSpinEditSecondsToIgnoreMovementsFromIntegrationDevice.Text = row["secondsToIgnoreMovementsFromIntegrationDevice"].ToString();
        ASPxComboBoxMovementType.Value = row["idMovimentsDirection"].ToString();
        ASPxComboBoxIntegrationDevice.Value = row["integrationDevice"] == DBNull.Value ? "-1" : row["integrationDevice"].ToString();
        ASPxComboBoxBrand.Value = row["idDevicesTypeBrand"].ToString();
        ASPxComboBoxBrand_SelectedIndexChanged(ASPxComboBoxBrand, EventArgs.Empty);
        ASPxComboBoxModel.Value = row["idDevicesTypeModel"].ToString();
    }

    /// <summary>
    /// Integration devices: none ("-1") and the devices
    /// </summary>
    private void UpdateLookUpEditIntegrationDevices()
    {
        DataTable dt = AcTrack.Devs.DtDevices.DefaultView.ToTable(false, "idDevices", "name");
        DataRow none = dt.NewRow();
        none["idDevices"] = "-1";
        none["name"] = "";
        dt.Rows.InsertAt(none, 0);
        ASPxComboBoxIntegrationDevice.ValueField = "idDevices";
        ASPxComboBoxIntegrationDevice.TextField = "name";
        ASPxComboBoxIntegrationDevice.DataSource = dt;
        ASPxComboBoxIntegrationDevice.DataBind();
        ASPxComboBoxIntegrationDevice.Value = "-1";
    }

    /// <summary>
    /// Brand changed: its models
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ASPxComboBoxBrand_SelectedIndexChanged(object sender, EventArgs e)
    {
        ASPxComboBoxModel.Enabled = true;
        dtDevicesTypeModel = AcTrack.Devs.GetDevicesTypeModel(ASPxComboBoxBrand.Value.ToString(), "0");
        ASPxComboBoxModel.ValueField = "idDevicesTypeModel";
        ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
        ASPxComboBoxModel.DataBind();
    }

    /// <summary>
    /// Back to the devices
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Configurations/EditDevice.aspx");
    }
}
