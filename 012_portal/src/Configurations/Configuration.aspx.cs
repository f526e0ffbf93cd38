using AccessLogic;
using AccessUtils;
using DevExpress.Utils.Controls;
using DevExpress.Web;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Configurations_Configuration : BasePage
{
    #region Objects
    private string photoFileName
    {
        get
        {
            return (string)Session["photoFileName"];
        }
        set
        {
            Session.Add("photoFileName", value);
        }
    }
    private string sessionPhotoPath
    {
        get
        {
            return (string)Session["sessionPhotoPath"];
        }
        set
        {
            Session.Add("sessionPhotoPath", value);
        }
    }
    private Bitmap companyPhoto
    {
        get
        {
            return (Bitmap)Session["companyPhoto"];
        }
        set
        {
            Session.Add("companyPhoto", value);
        }
    }
    #endregion

    #region Page_Load

    //*******************************************
    /// <summary>
    /// Page_Load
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

            FileUpload1.Attributes["onchange"] = "UploadFile(this)";
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                //Audit
                string pt1 = String.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Parameters", "PT"));
                string en1 = String.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Parameters", "EN"));
                string fr1 = String.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Parameters", "FR"));
                string es1 = String.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Parameters", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", pt1 + " " + en1 + " " + fr1 + " " + es1, AcTrack.Users.IdUser, "Portal");

                companyPhoto = null;
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                loadData();
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Page load configuration: ", ex);
            this.Page.Response.Redirect("../SessionEnd.aspx");
        }

    }
    #endregion

    private static Random random = new Random();

    public static string RandomString(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        return new string(Enumerable.Repeat(chars, length)
          .Select(s => s[random.Next(s.Length)]).ToArray());
    }

    #region Load Data
    private void loadData()
    {
        try
        {
            try
            {
                Bitmap picture = Bytes2Bitmap(AcTrack.Employees.GetEmployeePicture(AcTrack.Param.CompanyLogo, DataLayer.Pictures));
                photoFileName = AcTrack.Param.CompanyLogo;
                if (picture != null)
                {
                    string pictureName = RandomString(4) + photoFileName;
                    string image = DataLayer.Pictures;
                    sessionPhotoPath = "../images/" + pictureName;

                    if (DataLayer.UseCloud)
                    {
                        image += DataLayer.ClientId + "\\";

                        if (!Directory.Exists(image))
                        {
                            Directory.CreateDirectory(image);
                        }

                        sessionPhotoPath = "../images/" + DataLayer.ClientId + "/" + pictureName;
                    }

                    image += pictureName;

                    picture.Save(image);
                    ASPxImagePhoto.ImageUrl = sessionPhotoPath;
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting company photo", ex);
            }

            ASPxTextBoxCompanyName.Text = AcTrack.Param.CompanyName;
            ASPxTextBoxPostalCode.Text = AcTrack.Param.CompanyZipCode;
            ASPxTextBoxEmail.Text = AcTrack.Param.CompanyEmail;
            ASPxTextBoxNIF.Text = AcTrack.Param.CompanyNIF;
            ASPxTextBoxCity.Text = AcTrack.Param.CompanyCity;
            ASPxTextBoxPhone.Text = AcTrack.Param.CompanyPhone;
            ASPxTextBoxAddress.Text = AcTrack.Param.CompanyAddress;
            ASPxTextBoxCountry.Text = AcTrack.Param.CompanyCountry;
            ASPxTextBoxFax.Text = AcTrack.Param.CompanyFax;

            ASPxTextBoxRegular.Text = AcTrack.Param.PortalPasswordRegex;
            ASPxTextBoxIPServer.Text = AcTrack.Param.IpServer;
            ASPxSpinEditServerPort.Text = AcTrack.Param.ServerPort.ToString();
            ASPxSpinEditMinIntervalVisitors.Text = AcTrack.Param.MinIntervalVisitors.ToString();
            ASPxSpinEditMaxIntervalVisitors.Text = AcTrack.Param.MaxIntervalVisitors.ToString();

            ASPxTextBoxSendServerEmails.Text = AcTrack.Param.SmtpServer;
            ASPxSpinEditPortSend.Value = AcTrack.Param.SmtpPort;
            ASPxCheckBoxUseSmtp.Checked = AcTrack.Param.SmtpRelay;
            ASPxCheckBoxSendEmailsHtml.Checked = AcTrack.Param.SendEmailsInHtml;
            ASPxCheckBoxSslSend.Checked = AcTrack.Param.SmtpSsl;
            ASPxCheckBoxSendCredentials.Checked = AcTrack.Param.SmtpUseCredentials;
            ASPxTextBoxLoginSend.Text = AcTrack.Param.SmtpLogin;
            ASPxTextBoxPassword.Text = AcTrack.Param.SmtpPassword;
            ASPxSpinEditTimeSend.Value = AcTrack.Param.SmtpTimeout;
            ASPxTextBoxEmailSend.Text = AcTrack.Param.SmtpEmail;
            ASPxTextBoxNameSend.Text = AcTrack.Param.SmtpName;
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("Error getting company photo", ex);
        }
    }
    //*******************************************
    /// <summary>
    /// Bitmap2Bytes
    /// </summary>
    /// <returns></returns>
    private byte[] Bitmap2Bytes(Bitmap bmp)
    {
        using (MemoryStream memory = new MemoryStream())
        {
            bmp.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
            return memory.ToArray();
        }
    }

    //*******************************************
    /// <summary>
    /// Bytes2Bitmap
    /// </summary>
    /// <returns></returns>
    private Bitmap Bytes2Bitmap(byte[] bytes)
    {
        if (bytes != null)
        {
            return new Bitmap(new MemoryStream(bytes));
        }
        else
            return null;
    }
    #endregion

    #region Load Language Resources and configure elements
    //*******************************************
    /// <summary>
    /// loadLanguageResources
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ButtonSave.Text = Resources.Localization.Resx.Save;
        Label28.Text = Resources.Localization.Resx.Parameters;
        ASPxPageControl1.TabPages[0].Text = Resources.Localization.Resx.CompanyData;
        ASPxPageControl1.TabPages[1].Text = Resources.Localization.Resx.Parameters;
        ASPxPageControl1.TabPages[2].Text = Resources.Localization.Resx.EmailConfig;
        ASPxLabelCompanyName.Text = Resources.Localization.Resx.CompanyName + ":";
        ASPxLabelPostalCode.Text = Resources.Localization.Resx.PostalCode + ":";
        ASPxLabelEmail.Text = Resources.Localization.Resx.CompanyEmail + ":";
        ASPxLabelNIF.Text = Resources.Localization.Resx.Tin + ":";
        ASPxLabelCity.Text = Resources.Localization.Resx.City + ":";
        ASPxLabelPhone.Text = Resources.Localization.Resx.Phone + ":";
        ASPxLabelAddress.Text = Resources.Localization.Resx.Address + ":";
        ASPxLabelCountry.Text = Resources.Localization.Resx.Country + ":";
        ASPxLabelFax.Text = Resources.Localization.Resx.Fax + ":";
        ButtonBack.Text = Resources.Localization.Resx.Return;
        btnUpload.Text = Resources.Localization.Resx.Load;
        ASPxLabelLogo.Text = Resources.Localization.Resx.Logo + ":";
        ASPxLabel4.Text = Resources.Localization.Resx.Resolution + ": 225px x 75px";

        ASPxLabelSendServerEmails.Text = Resources.Localization.Resx.SmtpServer + ":";
        ASPxLabelPortSend.Text = Resources.Localization.Resx.SmtpPort + ":";
        ASPxCheckBoxUseSmtp.Text = Resources.Localization.Resx.UseReplay;
        ASPxCheckBoxUseSmtp.ToolTip = Resources.Localization.Resx.UseReplayInfo;
        ASPxCheckBoxSendEmailsHtml.Text = Resources.Localization.Resx.SendEmailsHtml;
        ASPxCheckBoxSendEmailsHtml.ToolTip = Resources.Localization.Resx.SendEmailsHtmlInfo;
        ASPxCheckBoxSslSend.Text = Resources.Localization.Resx.SmtpSsl;
        ASPxCheckBoxSendCredentials.Text = Resources.Localization.Resx.SmtpUseCredentials;
        ASPxCheckBoxSendCredentials.ToolTip = Resources.Localization.Resx.SmtpUseCredentialsInfo;
        ASPxLabelLoginSend.Text = Resources.Localization.Resx.SmtpLogin + ":";
        ASPxLabelPassword.Text = Resources.Localization.Resx.SmtpPassword + ":";
        ASPxLabelTimeSend.Text = Resources.Localization.Resx.SmtpTimeout + ":";
        ASPxLabelEmailSend.Text = Resources.Localization.Resx.SmtpEmail + ":";
        ASPxLabelNameSend.Text = Resources.Localization.Resx.SmtpName + ":";
        ASPxLabelRegular.Text = Resources.Localization.Resx.RegularPass + ":";

        ASPxButtonTestSendEmail.Text = Resources.Localization.Resx.TestSendEmails;
        ASPxLabelMaxIntervalVisitors.Text = Resources.Localization.Resx.MaxNumberVisitors + ":";
        ASPxLabelMinIntervalVisitors.Text = Resources.Localization.Resx.MinNumberVisitors + ":";
        ASPxLabelServerPort.Text = Resources.Localization.Resx.PortServer + ":";
        ASPxLabelIPServer.Text = Resources.Localization.Resx.IpServer + ":";
   }
    #endregion

    #region Saves the parameters.
    //*******************************************
    /// <summary>
    /// ButtonSave_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        string pt = AcTrack.Rm_GetString("ParametersChanged", "PT");
        string en = AcTrack.Rm_GetString("ParametersChanged", "EN");
        string fr = AcTrack.Rm_GetString("ParametersChanged", "FR");
        string es = AcTrack.Rm_GetString("ParametersChanged", "ES");
        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", pt + " " + en + " " + fr + " " + es, AcTrack.Users.IdUser, "Portal");

        DataTable dt = AcTrack.Param.DtAllParameters;
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string idParameters = dt.Rows[i]["idParameters"].ToString();
                switch (dt.Rows[i]["name"].ToString())
                {
                    case "companyLogo":
                        if (photoFileName != AcTrack.Param.CompanyLogo)
                        {
                            AcTrack.Param.ChangeParameters(idParameters, photoFileName);
                            if (photoFileName != string.Empty)
                            {
                                AcTrack.Employees.SaveEmployeePicture(AccessUtils.AccessUtils.Bitmap2Bytes(companyPhoto), photoFileName, DataLayer.Pictures);
                            }
                        }
                        break;
                    case "companyName":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxCompanyName.Text);
                        break;
                    case "companyZipCode":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxPostalCode.Text);
                        break;
                    case "companyEmail":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxEmail.Text);
                        break;
                    case "companyNIF":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxNIF.Text);
                        break;
                    case "companyCity":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxCity.Text);
                        break;
                    case "companyPhone":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxPhone.Text);
                        break;
                    case "companyAddress":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxAddress.Text);
                        break;
                    case "companyCountry":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxCountry.Text);
                        break;
                    case "companyFax":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxFax.Text);
                        break;
                    case "portalPasswordRegex":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxRegular.Text);
                        break;
                    case "ipServer":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxIPServer.Text);
                        break;
                    case "serverPort":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxSpinEditServerPort.Text);
                        break;
                    case "minIntervalVisitors":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxSpinEditMinIntervalVisitors.Text);
                        break;
                    case "maxIntervalVisitors":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxSpinEditMaxIntervalVisitors.Text);
                        break;
                    case "smtpServer":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxSendServerEmails.Text);
                        break;
                    case "smtpPort":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxSpinEditPortSend.Value.ToString());
                        break;
                    case "smtpRelay":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxCheckBoxUseSmtp.Checked.ToString());
                        break;
                    case "sendEmailsInHtml":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxCheckBoxSendEmailsHtml.Checked.ToString());
                        break;
                    case "smtpSsl":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxCheckBoxSslSend.Checked.ToString());
                        break;
                    case "smtpUseCredentials":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxCheckBoxSendCredentials.Checked.ToString());
                        break;
                    case "smtpLogin":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxLoginSend.Text);
                        break;
                    case "smtpPassword":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxPassword.Text);
                        break;
                    case "smtpTimeout":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxSpinEditTimeSend.Text);
                        break;
                    case "smtpEmail":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxEmailSend.Text);
                        break;
                    case "smtpName":
                        AcTrack.Param.ChangeParameters(idParameters, ASPxTextBoxNameSend.Text);
                        break;
                    default:
                        AccessUtils.AccessUtils.Log.Error("Unable to identify the configuration parameter (" + dt.Rows[i]["name"].ToString() + ")!");
                        break;
                }
            }

            AcTrack.Param.LoadAllParameters();
            AcTrack.Param.LoadAccessConfigurationParameters();

            loadData();

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", Resources.Localization.Resx.ApplicationParameters, AcTrack.Users.IdUser, DataLayer.BrandAppName);

            ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
        }
        else
        {
            ShowAlertBox(Resources.Localization.Resx.ErrorSelectingAvailableParametersInDatabase, "Error", "");
        }
    }
    #endregion

    #region Replaces the current page
    //*******************************************
    /// <summary>
    /// ButtonBack_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Common/Dashboard.aspx");
    }

    //*******************************************
    /// <summary>
    /// UploadControl_FileUploadComplete
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void UploadControl_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
    {
        e.CallbackData = SavePostedFile(e.UploadedFile);
    }
    //*******************************************
    /// <summary>
    /// ASPxCallbackPanel1_Callback
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ASPxCallbackPanel1_Callback(object sender, CallbackEventArgsBase e)
    {
        ((ASPxImage)((ASPxCallbackPanel)sender).FindControl("ASPxImagePhoto")).ImageUrl = sessionPhotoPath;
    }
    //*******************************************
    /// <summary>
    /// SavePostedFile
    /// </summary>
    /// <param name="uploadedFile"></param>
    /// <returns></returns>
    private string SavePostedFile(UploadedFile uploadedFile)
    {
        if (!uploadedFile.IsValid)
        {
            return string.Empty;
        }

        string fileName = Guid.NewGuid().ToString("N") + ".png";
        
        string image = DataLayer.Pictures;
        if (DataLayer.UseCloud)
        {
            image += DataLayer.ClientId + "\\";

            if (!Directory.Exists(image))
            {
                Directory.CreateDirectory(image);
            }
        }

        image += fileName;

        System.Drawing.Image.FromStream(uploadedFile.FileContent).Save(image, System.Drawing.Imaging.ImageFormat.Png);

        photoFileName = fileName;

        LoadImage(image);

        return photoFileName;
    }
    //*******************************************
    /// <summary>
    /// LoadImage
    /// </summary>
    /// <param name="fileName"></param>
    private void LoadImage(String fileName)
    {
        try
        {
            this.companyPhoto = ImageHelper.LoadImageFromFileEx(fileName) as Bitmap;
            try
            {
                string image = DataLayer.Pictures;
                sessionPhotoPath = "../images/" + photoFileName;
                if (DataLayer.UseCloud)
                {
                    image += DataLayer.ClientId + "\\";

                    if (!Directory.Exists(image))
                    {
                        Directory.CreateDirectory(image);
                    }

                    sessionPhotoPath = "../images/" + DataLayer.ClientId + "/" + photoFileName;
                }

                image += photoFileName;

                companyPhoto.Save(image);
                ASPxImagePhoto.ImageUrl = sessionPhotoPath;
                ASPxImagePhoto.DataBind();
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", ex);
            }
        }
        catch (Exception)
        {
            ShowAlertBox(Resources.Localization.Resx.ErrorSelectTheImage, "Error", "");
        }
    }
    //*******************************************
    /// <summary>
    /// UploadFile
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void UploadFile(object sender, EventArgs e)
    {
        string filename = Guid.NewGuid().ToString("N") + ".png";

        string image = DataLayer.Pictures;
        if (DataLayer.UseCloud)
        {
            image += DataLayer.ClientId + "\\";

            if (!Directory.Exists(image))
            {
                Directory.CreateDirectory(image);
            }
        }

        image += filename;

        try
        {
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(FileUpload1.FileContent))
            {
                img.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
        catch (Exception)
        {
            ShowAlertBox(Resources.Localization.Resx.ErrorSelectTheImage, "Error", "");
            return;
        }

        photoFileName = filename;

        LoadImage(image);

        lblMessage.Visible = true;
    }
    #endregion

    #region Test Send Email
    //*******************************************
    /// <summary>
    /// ASPxButtonTestSendEmail_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ASPxButtonTestSendEmail_Click(object sender, EventArgs e)
    {
        bool validMail = ASPxTextBoxEmailTest.Text != "" ? true : false;
    }
    #endregion
}
