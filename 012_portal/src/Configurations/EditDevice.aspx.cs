using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using AccessUtils;
using DeviceConnections.Controllers;
using AccessLogic.Resources.Localization;
using AccessLogic;

public class Configurations_EditDevice : BasePage
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                if (!AcTrack.Users.FunctionsRoles.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b752"))
                {
                    ButtonNew.Visible = false;
                }

                var logMessage1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Search", "PT") + " " + AcTrack.Rm_GetString("Devices", "PT").ToLower());
                var logMessage2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Search", "EN") + " " + AcTrack.Rm_GetString("Devices", "EN").ToLower());
                var logMessage3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Search", "FR") + " " + AcTrack.Rm_GetString("Devices", "FR").ToLower());
                var logMessage4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Search", "ES") + " " + AcTrack.Rm_GetString("Devices", "ES").ToLower());

                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", (logMessage1 + " " + logMessage2 + " " + logMessage3 + " " + logMessage4), AcTrack.Users.IdUser, "Portal");
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }
            if (IsCallback || IsPostBack)
            {
                if (_dtDevices != null)
                {
                    ASPxGridView1.DataSource = _dtDevices;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch
        {
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }
    }

    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    private void LoadInitData()
    {
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            _dtDevices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            _dtDevices = AcTrack.Devs.GetAllDevices();
        }

        var rowsToRemove = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
        if (rowsToRemove.Length > 0)
        {
            _dtDevices.Rows.Remove(rowsToRemove[0]);
        }

        ASPxGridView1.DataSource = _dtDevices;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/AddDevice.aspx");
    }

    protected void ImageEditDevice_Command(object sender, CommandEventArgs e)
    {
        string idDevice = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddDevice.aspx?idDevice=" + idDevice);
    }

    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (_dtDevices != null && _dtDevices.Rows.Count > 0)
            {
                string functionsPath = Server.MapPath("~");
                if (!functionsPath.EndsWith("\\")) { functionsPath += "\\"; }
                string excelPath = functionsPath + "Downloads\\Excel";
                string excelTemplateName = Resx.Devices + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                string fileName = excelPath + "\\" + excelTemplateName;
                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);
                XLWorkbook wb = new XLWorkbook();
                DataTable syncTemp = new DataTable();
                syncTemp.Columns.Add(Resx.Name, typeof(string));
                syncTemp.Columns.Add(Resx.IpAdress, typeof(string));
                syncTemp.Columns.Add(Resx.SerialNumber, typeof(string));
                syncTemp.Columns.Add(Resx.LastCommunication, typeof(string));

                for (int i = 0; i < _dtDevices.Rows.Count; i++)
                {
                    syncTemp.Rows.Add(new object[] { _dtDevices.Rows[i]["name"].ToString(), _dtDevices.Rows[i]["ipAddress"].ToString(), _dtDevices.Rows[i]["serialNumber"].ToString(), _dtDevices.Rows[i]["lastCommunication"].ToString() });
                }

                wb.Worksheets.Add(syncTemp, Resx.Devices);
                wb.SaveAs(fileName);

                FileInfo excelFile = new FileInfo(fileName);
                if (excelFile.Exists)
                {
                    string urlShipment = DataLayer.PortalUrl + "Downloads/Excel/" + excelFile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlShipment + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ImageRestartDevice_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", (Resx.Restart + " " + aux[1]), AcTrack.Users.IdUser, DataLayer.BrandAppName);
        AcTrack.Param.AllAuxTab.CreateCommand(aux[0], "19023c07-3c3b-4a30-b17f-63a8ed6d419e", "", AcTrack.Users.IdUser, (Resx.Restart + " " + aux[1]));
        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }

    protected void ImageImportEmployees_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", ("Importar utilizadores do terminal " + aux[1]), AcTrack.Users.IdUser, DataLayer.BrandAppName);
        AcTrack.Param.AllAuxTab.CreateCommand(aux[0], "f080e568-b1bc-48ad-a13e-3d2baeed800f", "15|true|true", AcTrack.Users.IdUser, "Importar utilizadores do terminal");
        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }

    protected void ImageImportMovements_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", ("Importar movimentos do terminal " + aux[1]), AcTrack.Users.IdUser, DataLayer.BrandAppName);
        AcTrack.Param.AllAuxTab.CreateCommand(aux[0], "e14d30a5-ec57-4c23-b450-ffffbb0a9078", "false", AcTrack.Users.IdUser, "Importar movimentos do terminal");
        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }

    protected void ImageButtonOpenDoor1_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        GrantAccessCommand(aux[0], 1);
    }
    protected void ImageButtonOpenDoor2_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        GrantAccessCommand(aux[0], 2);
    }
    protected void ImageButtonOpenDoor3_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        GrantAccessCommand(aux[0], 3);
    }
    protected void ImageButtonOpenDoor4_Command(object sender, CommandEventArgs e)
    {
        string[] aux = e.CommandArgument.ToString().Split(';');
        GrantAccessCommand(aux[0], 4);
    }

    public void GrantAccessCommand(string idDevice, int relayNumber)
    {
        string result = "";

        try
        {
            string url = string.Format("http://{0}:{1}/opendoor", AcTrack.Param.IpServer, AcTrack.Param.ServerPort);
            AccessUtils.AccessUtils.Log.Debug("MakeHttpRequestValues: " + url);

            using (WebClient wb = new WebClient())
            {
                NameValueCollection data = new NameValueCollection
                {
                    { "iddevices", idDevice },
                    { "doornumber", relayNumber.ToString() }
                };
                byte[] response = wb.UploadValues(url, data);

                result = System.Text.Encoding.UTF8.GetString(response);
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("MakeHttpRequestValues: " + ex.Message, ex);
        }

        AccessUtils.AccessUtils.Log.Debug("result: " + result);

        if (result == "200")
        {
            ShowAlertBox(string.Format(Resx.Door0SuccessfullyOpened, relayNumber), "Success", "");
        }
        else if (result == "202")
        {
            ShowAlertBox(string.Format(Resx.WrongOpeningParametersPort0, relayNumber), "Error", "");
        }
        else
        {
            ShowAlertBox(string.Format(Resx.ItWasNotPossibleToOpenTheDoor0, relayNumber), "Error", "");
        }
    }
}
