using AccessLogic.CustomerCore;
using DevExpress.Utils;
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class DashboardCountPeople : BasePage
{
    #region Global Variables

    public string delete;
    public string yes;
    public string no;

    protected string questionDelete = "";

    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    private DataTable DtTasks
    {
        get { return (DataTable)Session["dtTasks"]; }
        set { Session.Add("dtTasks", value); }
    }

    private DataTable dtMoviments
    {
        get { return (DataTable)Session["dtMoviments"]; }
        set { Session.Add("dtMoviments", value); }
    }

    #endregion

    #region Base Methods

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            string ptBase = AcTrack.Rm_GetString("ViewPage", "PT");
            string pt = string.Format(ptBase, AcTrack.Rm_GetString("Comms", "PT"));

            string enBase = AcTrack.Rm_GetString("ViewPage", "EN");
            string en = string.Format(enBase, AcTrack.Rm_GetString("Comms", "EN"));

            string frBase = AcTrack.Rm_GetString("ViewPage", "FR");
            string fr = string.Format(frBase, AcTrack.Rm_GetString("Comms", "FR"));

            string esBase = AcTrack.Rm_GetString("ViewPage", "ES");
            string es = string.Format(esBase, AcTrack.Rm_GetString("Comms", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", pt + " " + en + " " + fr + " " + es, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            loadInitialData();
        }

        if (dtMoviments != null)
        {
            ASPxGridView1.KeyFieldName = "idCountPeople";
            ASPxGridView1.DataSource = dtMoviments;
            ASPxGridView1.DataBind();
        }
    }

    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }

    #endregion

    private void loadInitialData()
    {
        if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            DtAccessZones = AcTrack.Zones.GetAllAccessZonesEnabled();
        }
            
        else
        {
            DtAccessZones = AcTrack.Zones.getAccessZonesByUsers(AcTrack.Users.IdUser);
        }

        DataRow dr = DtAccessZones.NewRow();
        dr["idAccessZones"] = "00000000-0000-0000-0000-000000000000";
        dr["name"] = AccessLogic.Resources.Localization.Resx.All;
        DtAccessZones.Rows.InsertAt(dr, 0);

        ASPxComboBoxAccessZones.DataSource = DtAccessZones;
        ASPxComboBoxAccessZones.ValueField = "idAccessZones";
        ASPxComboBoxAccessZones.TextField = "name";
        ASPxComboBoxAccessZones.DataBind();
        ASPxComboBoxAccessZones.SelectedIndex = 0;

        DataTable dtDevices;
        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            dtDevices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            dtDevices = AcTrack.Devs.DtDevices.Copy();
        }

        dtDevices = AccessLogic.AccessCore.CommonMethods.FilterTable(dtDevices, "enable = true");

        ASPxComboBoxDevice.Items.Clear();
        ASPxComboBoxDevice.DataSource = dtDevices;
        ASPxComboBoxDevice.ValueField = "idDevices";
        ASPxComboBoxDevice.TextField = "name";
        ASPxComboBoxDevice.DataBind();

        refreshData();
    }

    #region General Methods
    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        refreshData();
    }
    public void refreshData()
    {
        try
        {
            if (ASPxComboBoxAccessZones.SelectedItem == null)
            {
                ShowAlertBox("Tem de escolher uma zona", "Error", "");
                return;
            }

            AccessLogic.AccessDevices.Devices dev = AcTrack.Devs;

            string sqlQuery = "";

            DateTime lastDate = DateTime.Now;
            lastDate = lastDate.AddDays(-60);
            DataTable dt = dev.GetCountPeople(sqlQuery, lastDate.Date, DateTime.Now, ASPxComboBoxAccessZones.SelectedItem.Value.ToString());

            int lotation = 0;
            if (ASPxComboBoxAccessZones.SelectedItem.Value.ToString() == "00000000-0000-0000-0000-000000000000")
            {
                foreach (DataRow dr in DtAccessZones.Rows)
                {
                    if (dr["idAccessZones"].ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        lotation += Convert.ToInt32(dr["maxCapacity"]);
                    }
                }
            }
            else
            {
                DataRow[] row = DtAccessZones.Select(string.Format("idAccessZones = '{0}' ", ASPxComboBoxAccessZones.SelectedItem.Value.ToString()));
                if (row != null && row.Length > 0)
                {
                    lotation = Convert.ToInt32(row[0]["maxCapacity"]);
                }
            }

            ASPxLabelLotationValue.Text = lotation.ToString();
            List<string> lstZones = new List<string>();

            int numTotalEntries = 0;
            int numTotalExits = 0;

            if (dt != null)
            {
                dt.Columns.Add("movimentTypeImg", typeof(string));
                dtMoviments = dt.Clone();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!lstZones.Contains(dt.Rows[i]["idDevices"].ToString()))
                    {
                        lstZones.Add(dt.Rows[i]["idDevices"].ToString());
                        numTotalEntries += Convert.ToInt32(dt.Rows[i]["entryValue"]);
                        numTotalExits += Convert.ToInt32(dt.Rows[i]["exitValue"]);
                    }

                    #region Check Num Entry Exit

                    int entryValueRow = 0;
                    int exitValueRow = 0;

                    int indexNext = 0;
                    for (indexNext = i + 1; indexNext < dt.Rows.Count; indexNext++)
                    {
                        if (dt.Rows[indexNext]["idDevices"].ToString() == dt.Rows[i]["idDevices"].ToString())
                        {
                            entryValueRow = Convert.ToInt32(dt.Rows[indexNext]["entryValue"]);
                            exitValueRow = Convert.ToInt32(dt.Rows[indexNext]["exitValue"]);

                            break;
                        }
                    }

                    int result = Convert.ToInt32(dt.Rows[i]["entryValue"]) - entryValueRow;
                    int result2 = Convert.ToInt32(dt.Rows[i]["exitValue"]) - exitValueRow;

                    if (result > result2)
                    {
                        dt.Rows[i]["movimentTypeImg"] = "0";  //Has a Entrance
                        dt.Rows[i]["numberEntryExit"] = result;
                        dtMoviments.Rows.Add(dt.Rows[i].ItemArray);
                    }
                    else if (result < result2)
                    {
                        dt.Rows[i]["movimentTypeImg"] = "1"; //Has 1 exit
                        dt.Rows[i]["numberEntryExit"] = result2;
                        dtMoviments.Rows.Add(dt.Rows[i].ItemArray);
                    }

                    #endregion
                }

            }

            ASPxGridView1.DataSource = dtMoviments;
            ASPxGridView1.DataBind();

            int total = numTotalEntries - numTotalExits;

            if (total < 0)
            {
                total = 0;
            }

            ASPxLabelEntriesValue.Text = numTotalEntries.ToString();
            ASPxLabelExitsValue.Text = numTotalExits.ToString();

            if (numTotalEntries - numTotalExits >= lotation)
            {
                ASPxImageGreen.Visible = false;
                ASPxImageRed.Visible = true;
            }
            else
            {
                ASPxImageGreen.Visible = true;
                ASPxImageRed.Visible = false;
            }

            ASPxLabelTotal.Text = total.ToString();

            while (ASPxLabelTotal.Text.Length < 6)
            {
                ASPxLabelTotal.Text = "0" + ASPxLabelTotal.Text;
            }

            div_count_people.Visible = true;
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != DevExpress.Web.GridViewRowType.Data) return;

            ASPxGridView gridView = sender as ASPxGridView;

            System.Web.UI.WebControls.Image ImageHasDone = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasDone");
            System.Web.UI.WebControls.Image ImageNotHasDone = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasDone");

            ImageHasDone.Visible = false;
            ImageNotHasDone.Visible = false;
            
            if (Convert.ToInt32(gridView.GetRowValues(e.VisibleIndex, "movimentTypeImg")) == 0)
            {
                ImageHasDone.Visible = true;
            }
            else
            {
                ImageNotHasDone.Visible = true;
            }

        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }
    #endregion

    #region Export XLS

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtMoviments != null && dtMoviments.Rows.Count > 0)
            {
                string filename = "";

                string rootPath = Server.MapPath("~");
                if (!rootPath.EndsWith(@"\"))
                {
                    rootPath = rootPath + @"\";
                }
                string local = rootPath + @"Downloads\Excel";

                filename = local + "\\" + AccessLogic.Resources.Localization.Resx.Dashboard + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + filename);

                ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook();

                DataTable dtExcel = new DataTable();
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Zone, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Device, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.Date, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.NumberEntriesExits, typeof(string));
                dtExcel.Columns.Add(AccessLogic.Resources.Localization.Resx.MovementType, typeof(string));

                for (int i = 0; i < dtMoviments.Rows.Count; i++)
                {
                    string movementResult;
                    if (dtMoviments.Rows[i]["movimentTypeImg"].ToString() == "0")
                        movementResult = AccessLogic.Resources.Localization.Resx.Entry;
                    else
                        movementResult = AccessLogic.Resources.Localization.Resx.Exit1;

                    dtExcel.Rows.Add(dtMoviments.Rows[i]["zone"].ToString(), dtMoviments.Rows[i]["device"].ToString(), dtMoviments.Rows[i]["registerDate"].ToString(), dtMoviments.Rows[i]["numberEntryExit"].ToString(), movementResult);
                }

                workbook.Worksheets.Add(dtExcel, AccessLogic.Resources.Localization.Resx.Comms);
                workbook.SaveAs(filename);

                FileInfo f = new FileInfo(filename);
                if (f.Exists)
                {
                    string url = DataLayer.PortalUrl + "Downloads" + "/" + "Excel" + "/" + f.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }

            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    #endregion

    protected void ASPxButtonManualValues_Click(object sender, EventArgs e)
    {
        if (ASPxComboBoxDevice.Value == null)
        {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.MustChooseDevice, "Error", "");
            return;
        }

        AcTrack.Devs.AddCountPeopleManualValues(ASPxComboBoxDevice.Value.ToString(), DateTime.Now, Convert.ToInt32(ASPxSpinEditnumberEntries.Value), Convert.ToInt32(ASPxSpinEditnumberExits.Value));

        ASPxComboBoxDevice.Value = null;

        ShowAlertBox(AccessLogic.Resources.Localization.Resx.SuccessfullyAdded, "Success", "");

        refreshData();

    }
}
