using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AccessUtils;
using System.IO;

using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;

using DevExpress.XtraPrinting;

using ClosedXML.Excel;

using AccessLogic.Resources.Localization;

public partial class EmployeesDeviceSync : BasePage {
    /// <summary>
    /// ///////////
    /// Declarations
    /// </summary>


    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;

    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label1;
    protected UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxConvert;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxDelete;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendPassword;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendCard;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendFingerPrint;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendFace;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendVisibleLight;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendBioPhoto;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendPalm;
    protected DevExpress.Web.ASPxButton Button1;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    public new MasterPage Master {
        get { return (MasterPage)base.Master; }
    }

    private DataTable _dtEmployees {
        get { return (DataTable)Session["dtEmployees"]; }
        set { Session.Add("dtEmployees", value); }
    }

    private DataTable _dtAllEmployees {
        get { return (DataTable)Session["dtAllEmployees"]; }
        set { Session.Add("dtAllEmployees", value); }
    }

    private DataTable _dtDevices {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    private DataTable departmentSession {
        get {
            return (DataTable)Session["departmentSession"];
        }
        set { Session.Add("departmentSession", value); }
    }

    protected override void OnInit(EventArgs e) {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent() {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(System.Object sender, System.EventArgs e) {
        if (Session.IsNewSession || AcTrack == null) {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        //Gets TreeView in AspxListBox
        if (TreeDeps == null) TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        TreeDeps.DataSource = DtDepartmentsTree;
        TreeDeps.DataBind();

        //load language resource in controls
        loadLanguageResources();
        if (!IsCallback && !IsPostBack) {

            TreeDeps.ExpandAll();

            var aI1 = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("DeviceSynchronization", "PT"));
            var aI2 = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("DeviceSynchronization", "EN"));
            var aI3 = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("DeviceSynchronization", "FR"));
            var aI4 = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("DeviceSynchronization", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", aI1 + " " + aI2 + " " + aI3 + " " + aI4, AcTrack.Users.IdUser, "Portal");
            this.SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, this.AccountID, Request.Url.AbsolutePath);

            _dtAllEmployees = null;
            loadInitialData();
            _dtAllEmployees = AcTrack.Employees.GetEmployeesDetailAccess("");
            _dtEmployees = _dtAllEmployees.Copy();
        }


        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataSource = _dtEmployees;
        ASPxGridView1.DataBind();
    }

    private void loadInitialData() {
        // Get Devices       
        this.departmentSession = AcTrack.Users.Departments.DtUserDeparments;
        DevExpress.Web.ASPxListBox lbDevices = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        GetDevices();
        lbDevices.Items.Clear();
        lbDevices.DataSource = _dtDevices;
        lbDevices.ValueField = "idDevices";
        lbDevices.TextField = "name";
        lbDevices.DataBind();

    }

    private void GetDevices() {
        DataTable dtDevices;

        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d") {
            dtDevices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else {
            dtDevices = AcTrack.Devs.DtDevices.Copy();
        }

        _dtDevices = dtDevices.Clone();

        for (int i = 0; i < dtDevices.Rows.Count; i++) {
            if (Convert.ToBoolean(dtDevices.Rows[i]["enable"]))
                _dtDevices.Rows.Add(dtDevices.Rows[i].ItemArray);
        }

        var drNew = _dtDevices.NewRow();
        drNew[0] = "00000000-0000-0000-0000-000000000000";
        drNew[1] = Resx.AllM;

        _dtDevices.Rows.InsertAt(drNew, 0);

        var drListenPort = _dtDevices.Select("idDevices = '" + "1b427d1e-48e0-43b4-b960-30020af78eaa" + "'");

        if (drListenPort.Length > 0) {
            _dtDevices.Rows.Remove(drListenPort[0]);
        }
    }

    void RefreshGridView() {
        string query = "";

        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes()) {
            if (query != "") {
                query += " OR ";
            }
            query += string.Format("idDepartment = '{0}'", node.Key);
        }

        if (query.Contains("623e6c22-5f51-469d-851e-818b95d5bf33")) {
            _dtEmployees = _dtAllEmployees.Copy();
        }
        else {
            _dtEmployees = FilterTable(_dtAllEmployees, query);
        }

        DataView dv = _dtEmployees.DefaultView;
        dv.Sort = "number";
        _dtEmployees = dv.ToTable();

        ASPxGridView1.DataSource = _dtEmployees;
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataBind();
    }

    protected void ButtonSync_Click(object sender, EventArgs e) {

        string strEmployeesNumbers = "";
        DevExpress.Web.ASPxListBox lbDevices = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (lbDevices.SelectedItems.Count == 0) {
            ShowAlertBox(Resx.YouMustSelectADevice, "Warning");
            return;
        }

        List<object> noKeyFieldValues = ASPxGridView1.GetSelectedFieldValues("idEmployees");
        if (noKeyFieldValues.Count == 0) {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
            return;
        }

        List<object> Number = ASPxGridView1.GetSelectedFieldValues("number");

        foreach (var Num in Number) {
            if (strEmployeesNumbers != "") {
                strEmployeesNumbers += ",";
            }
            strEmployeesNumbers += Num.ToString();
        }

        var aI1 = string.Format(AcTrack.Rm_GetString("SyncEmployeesDevices", "PT"), strEmployeesNumbers, ASPxDropDownEdit1.Text);
        var aI2 = string.Format(AcTrack.Rm_GetString("SyncEmployeesDevices", "EN"), strEmployeesNumbers, ASPxDropDownEdit1.Text);
        var aI3 = string.Format(AcTrack.Rm_GetString("SyncEmployeesDevices", "FR"), strEmployeesNumbers, ASPxDropDownEdit1.Text);
        var aI4 = string.Format(AcTrack.Rm_GetString("SyncEmployeesDevices", "ES"), strEmployeesNumbers, ASPxDropDownEdit1.Text);

        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", aI1 + " " + aI2 + " " + aI3 + " " + aI4, AcTrack.Users.IdUser, "Portal");

        foreach (DevExpress.Web.ListEditItem items in lbDevices.SelectedItems) {
            string idDevice = items.Value.ToString();

            DataTable devices = AcTrack.Devs.GetDevicesById(idDevice);

            if (devices != null && devices.Rows.Count > 0) {

                foreach (var iEmployee in noKeyFieldValues) {
                    string noKeyFieldValue = iEmployee.ToString();
                    DataRow[] drEmployees = _dtEmployees.Select("idEmployees = '" + noKeyFieldValue + "'");
                    if (drEmployees.Length > 0) {
                        int numEmployee = Convert.ToInt32(drEmployees[0]["number"]);
                        int nPrivilege = Convert.ToInt32(drEmployees[0]["privilege"]);
                        Boolean hasPassword = Convert.ToBoolean(drEmployees[0]["password"]);
                        Boolean hasCard = Convert.ToBoolean(drEmployees[0]["card"]);
                        Boolean hasFingerPrint = Convert.ToBoolean(drEmployees[0]["fingerPrint"]);
                        Boolean hasFace = Convert.ToBoolean(drEmployees[0]["faces"]);
                        Boolean hasFaceVisibleLight = true;
                        Boolean hasPalm = Convert.ToBoolean(drEmployees[0]["palm"]);

                        if (ASPxCheckBoxDelete.Checked) {
                            //idTypeCommand Delete by user
                            AcTrack.Param.AllAuxTab.CreateCommand(idDevice, "81cc691b-22a2-4b42-8e55-370511a927bb", numEmployee.ToString(), AcTrack.Users.IdUser, string.Format("Eliminar utilizador número {0} do terminal", numEmployee));
                        }
                        else {
                            SendUsersCommand(idDevice, numEmployee, hasPassword, hasCard, hasFingerPrint, hasFace, hasFaceVisibleLight, nPrivilege, 15, hasPalm, ASPxCheckBoxSendPassword.Checked, ASPxCheckBoxSendCard.Checked, ASPxCheckBoxSendFingerPrint.Checked, ASPxCheckBoxSendFace.Checked, ASPxCheckBoxSendPalm.Checked, ASPxCheckBoxSendVisibleLight.Checked, ASPxCheckBoxSendBioPhoto.Checked);
                        }
                    }
                }
            }
        }

        ShowAlertBox(Resx.ProcessFinished, "Success");
    }


    protected void ASPxGridView1_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e) {
        try {
            if (e.RowType != DevExpress.Web.GridViewRowType.Data)
                return;

            DevExpress.Web.ASPxGridView grid = sender as DevExpress.Web.ASPxGridView;
            System.Web.UI.WebControls.Image imagePassw = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasPassword");
            System.Web.UI.WebControls.Image imagenotNoPassw = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasPassword");
            System.Web.UI.WebControls.Image imageCard = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasCard");
            System.Web.UI.WebControls.Image imageNotCard = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasCard");
            System.Web.UI.WebControls.Image imageFP = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFP");
            System.Web.UI.WebControls.Image imagenotNoFP = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFP");
            System.Web.UI.WebControls.Image imageFace = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFace");
            System.Web.UI.WebControls.Image imagenotNoFace = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFace");
            System.Web.UI.WebControls.Image imageFaceVisibleLight = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFaceVisibleLight");
            System.Web.UI.WebControls.Image imagenotNoFaceVisibleLight = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFaceVisibleLight");
            System.Web.UI.WebControls.Image imageBioPhoto = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageBioPhoto");
            System.Web.UI.WebControls.Image imagenotNoBioPhoto = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotBioPhoto");
            System.Web.UI.WebControls.Image imagePalm = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasPalm");
            System.Web.UI.WebControls.Image imagenotNoPalm = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasPalm");

            imagePassw.Visible = false;
            imagenotNoPassw.Visible = false;
            imageCard.Visible = false;
            imageNotCard.Visible = false;
            imageFP.Visible = false;
            imagenotNoFP.Visible = false;
            imageFace.Visible = false;
            imagenotNoFace.Visible = false;
            imageFaceVisibleLight.Visible = false;
            imagenotNoFaceVisibleLight.Visible = false;
            imageBioPhoto.Visible = false;
            imagenotNoBioPhoto.Visible = false;
            imagePalm.Visible = false;
            imagenotNoPalm.Visible = false;

            bool hasPassword = (bool)grid.GetRowValues(e.VisibleIndex, "password");
            bool hasCard = (bool)grid.GetRowValues(e.VisibleIndex, "card");
            bool hasFingerPrint = (bool)grid.GetRowValues(e.VisibleIndex, "fingerPrint");
            bool hasFace = (bool)grid.GetRowValues(e.VisibleIndex, "faces");
            bool hasFaceVisibleLight = (bool)grid.GetRowValues(e.VisibleIndex, "faceVisibleLight");
            bool hasBioPhoto = (bool)grid.GetRowValues(e.VisibleIndex, "bioPhoto");
            bool hasPalm = (bool)grid.GetRowValues(e.VisibleIndex, "palm");

            if (hasPassword) {
                imagePassw.Visible = true;
            }
            else {
                imagenotNoPassw.Visible = true;
            }
            if (hasCard) {
                imageCard.Visible = true;
            }
            else {
                imageNotCard.Visible = true;
            }
            if (hasFingerPrint) {
                imageFP.Visible = true;
            }
            else {
                imagenotNoFP.Visible = true;
            }
            if (hasFace) {
                imageFace.Visible = true;
            }
            else {
                imagenotNoFace.Visible = true;
            }
            if (hasFaceVisibleLight) {
                imageFaceVisibleLight.Visible = true;
            }
            else {
                imagenotNoFaceVisibleLight.Visible = true;
            }
            if (hasBioPhoto) {
                imageBioPhoto.Visible = true;
            }
            else {
                imagenotNoBioPhoto.Visible = true;
            }
            if (hasPalm) {
                imagePalm.Visible = true;
            }
            else {
                imagenotNoPalm.Visible = true;
            }

        }
        catch (Exception ex) {
            AccessUtils.AccessUtils.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e) {
        var aI1 = string.Format(AcTrack.Rm_GetString("ConsultEmployeesDeviceSync", "PT"), AcTrack.Rm_GetString("DeviceSynchronization", "PT"), ddNodes.Text, ASPxDropDownEdit1.Text, AcTrack.Rm_GetString("ConvertCardNumber", "PT"), AcTrack.Rm_GetString("Delete", "PT"));
        var aI2 = string.Format(AcTrack.Rm_GetString("ConsultEmployeesDeviceSync", "EN"), AcTrack.Rm_GetString("DeviceSynchronization", "EN"), ddNodes.Text, ASPxDropDownEdit1.Text, AcTrack.Rm_GetString("ConvertCardNumber", "EN"), AcTrack.Rm_GetString("Delete", "EN"));
        var aI3 = string.Format(AcTrack.Rm_GetString("ConsultEmployeesDeviceSync", "FR"), AcTrack.Rm_GetString("DeviceSynchronization", "FR"), ddNodes.Text, ASPxDropDownEdit1.Text, AcTrack.Rm_GetString("ConvertCardNumber", "FR"), AcTrack.Rm_GetString("Delete", "FR"));
        var aI4 = string.Format(AcTrack.Rm_GetString("ConsultEmployeesDeviceSync", "ES"), AcTrack.Rm_GetString("DeviceSynchronization", "ES"), ddNodes.Text, ASPxDropDownEdit1.Text, AcTrack.Rm_GetString("ConvertCardNumber", "ES"), AcTrack.Rm_GetString("Delete", "ES"));

        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", aI1 + " " + aI2 + " " + aI3 + " " + aI4, AcTrack.Users.IdUser, "Portal");

        RefreshGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender,
        DevExpress.Web.Data.ASPxDataUpdatingEventArgs e) {
        ASPxGridView1.CancelEdit();
        e.Cancel = true;

        DataRow[] drEmployees = _dtEmployees.Select(string.Format("idEmployees = '{0}'", e.Keys["idEmployees"].ToString()));
        if (drEmployees.Length > 0)
            drEmployees[0]["privilege"] = e.NewValues["privilege"].ToString();
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e) {
        try {
            if (_dtEmployees != null && _dtEmployees.Rows.Count > 0) {
                string tFolder = Server.MapPath("~");
                if (!tFolder.EndsWith(@"\")) {
                    tFolder += @"\";
                }

                string path = tFolder + @"Downloads\Excel";
                string fileName = path + "\\" + Resx.EmployeesOnDevices + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);

                // Create the workbook
                XLWorkbook workbook = new XLWorkbook();

                // Add the datatable as worksheet
                DataTable dtEmployees = new DataTable();

                dtEmployees.Columns.Add(Resx.Number, typeof(string));
                dtEmployees.Columns.Add(Resx.Name, typeof(string));
                dtEmployees.Columns.Add(Resx.Privilege, typeof(string));
                dtEmployees.Columns.Add(Resx.Pin, typeof(string));
                dtEmployees.Columns.Add(Resx.Card, typeof(string));
                dtEmployees.Columns.Add(Resx.Fingerprint, typeof(string));
                dtEmployees.Columns.Add(Resx.Face, typeof(string));
                dtEmployees.Columns.Add(Resx.Face + " v2", typeof(string));
                dtEmployees.Columns.Add(Resx.Photo, typeof(string));
                dtEmployees.Columns.Add(Resx.Palm, typeof(string));

                for (int i = 0; i < _dtEmployees.Rows.Count; i++) {

                    string privilege = "";
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "0") { privilege = "User"; }
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "1") { privilege = "Enroll"; }
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "2") { privilege = "Admin"; }
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "3") { privilege = "SuperAdmin"; }

                    string Password = "";
                    if (_dtEmployees.Rows[i]["password"].ToString() == "True") { Password = Resx.Yes; } else { Password = Resx.No; }

                    string Card = "";
                    if (_dtEmployees.Rows[i]["card"].ToString() == "True") { Card = Resx.Yes; } else { Card = Resx.No; }

                    string FP = "";
                    if (_dtEmployees.Rows[i]["fingerPrint"].ToString() == "True") { FP = Resx.Yes; } else { FP = Resx.No; }

                    string Face = "";
                    if (_dtEmployees.Rows[i]["faces"].ToString() == "True") { Face = Resx.Yes; } else { Face = Resx.No; }

                    string FaceVisibleLigth = "";
                    if (_dtEmployees.Rows[i]["faceVisibleLight"].ToString() == "True") { FaceVisibleLigth = Resx.Yes; } else { FaceVisibleLigth = Resx.No; }

                    string BioPhoto = "";
                    if (_dtEmployees.Rows[i]["bioPhoto"].ToString() == "True") { BioPhoto = Resx.Yes; } else { BioPhoto = Resx.No; }

                    string Palm = "";
                    if (_dtEmployees.Rows[i]["palm"].ToString() == "True") { Palm = Resx.Yes; } else { Palm = Resx.No; }

                    dtEmployees.Rows.Add(_dtEmployees.Rows[i]["number"].ToString(),
                        _dtEmployees.Rows[i]["name"].ToString(),
                        privilege, Password, Card, FP, Face, FaceVisibleLigth, BioPhoto, Palm);


                }

                workbook.Worksheets.Add(dtEmployees, Resx.EmployeesOnDevices);

                // Export to the Path
                workbook.SaveAs(fileName);
                FileInfo f = new FileInfo(fileName);
                if (f.Exists) {
                    string url = DataLayer.PortalUrl + "Downloads/Excel/" + f.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex) {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }
}
