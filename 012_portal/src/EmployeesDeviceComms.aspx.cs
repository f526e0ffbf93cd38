using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DataLayer;
using AccessUtils;
using ClosedXML.Excel;
using AccessLogic.Resources.Localization;
using System.Linq;

public class EmployeesDeviceComms : BasePage
{
    #region Controlos

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ButtonImport;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    protected DevExpress.Web.ASPxButton ASPxButtonDeleteSelected;
    #endregion

    #region Atributos

    /// <summary>
    /// Tabela de memória com todos os Dispositivos
    /// </summary>
    private DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    /// <summary>
    /// Tabela de memória com todas as Tarefas
    /// </summary>
    private DataTable DtTasks
    {
        get { return (DataTable)Session["dtTasks"]; }
        set { Session.Add("dtTasks", value); }
    }



    /// <summary>
    /// Tabela de memória com todos os Movimentos
    /// </summary>
    private DataTable movs
    {
        get { return (DataTable)Session["movs"]; }
        set { Session.Add("movs", value); }
    }
    #endregion

    #region Construtor

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    #endregion

    #region Eventos

    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Método executado quando a página é carregada
    /// </summary>
    /// <param name="sender">Objecto que despoletou o evento</param>
    /// <param name="e">Contém as informações do evento</param>
    private void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        // Verifica se veio de PostBack ou de Callback, 
        // caso não venha de nenhum deles, então vem do link do menu
        if (!IsCallback && !IsPostBack)
        {
            string PT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("Comms", "PT"));
            string EN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("Comms", "EN"));
            string FR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("Comms", "FR"));
            string ES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("Comms", "ES"));
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            ASPxDateEdit1.Date = DateTime.Now;
            ASPxDateEdit2.Date = DateTime.Now;

            loadInitialData();
        }

        if (movs != null)
        {
            ASPxGridView1.KeyFieldName = "idCommandsDevices";
            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
        }
    }
    #endregion

    #region Metodos Privados

    /// <summary>
    /// Popular dados iniciais
    /// </summary>
    private void loadInitialData()
    {
        DevExpress.Web.ASPxListBox Lb = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetDevices();

        // Limpa os itens
        Lb.Items.Clear();
        Lb.DataSource = _dtDevices;
        Lb.ValueField = "idDevices";
        Lb.TextField = "name";
        Lb.DataBind();

        AccessLogic.AllAuxTables Cmd = AcTrack.Param.AllAuxTab;

        movs = Cmd.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "1b427d1e-48e0-43b4-b960-30020af78eaa", "", false, "", "", 600, 0);

    }

    /// <summary>
    /// Carrega os dispotivos
    /// </summary>
    private void GetDevices()
    {
        DataTable DtUsersDevice;

        if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
        {
            DtUsersDevice = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
        }
        else
        {
            DtUsersDevice = AcTrack.Devs.DtDevices.Copy();
        }
        this._dtDevices = DtUsersDevice.Clone();

        DataRow NewRow = _dtDevices.NewRow();
        NewRow[0] = "00000000-0000-0000-0000-000000000000";
        NewRow[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(NewRow, 0);

        for (int i = 0; i < DtUsersDevice.Rows.Count; i++)
        {
            if (Convert.ToBoolean(DtUsersDevice.Rows[i]["enable"]) == true) // Apenas os ativos
            {
                _dtDevices.Rows.Add(DtUsersDevice.Rows[i].ItemArray);
            }
        }
    }


    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        if (movs != null)
        {
            movs.Rows.Clear();
        }

        try
        {
            string Devices = "";
            DevExpress.Web.ASPxListBox Lb = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (Lb.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Error", "");
                return;
            }

            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateIsGreaterThanTheEndDate, "Error", "");
                return;
            }


            // Percorre os dispositivos



            foreach (DevExpress.Web.ListEditItem item in Lb.SelectedItems)
            {
                if (item.Selected)
                {
                    if (Devices != "")
                    {
                        Devices += ", ";
                    }
                    Devices += string.Format("'{0}'", item.Value.ToString().Replace("'", "''"));

                }
            }


            AccessLogic.AllAuxTables Cmd = AcTrack.Param.AllAuxTab;
            movs = Cmd.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", "", false, Devices, "", 600, 0);

            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();

            if (movs == null || movs.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoData, "Info", "");
            }
        }
        catch (Exception error)
        {
            AccessUtils.AccessUtils.Log.Error("Error doSomething in ReEmployeesListAllMovs: " + error.Message, error);
        }
    }

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        try
        {
            if (movs == null)
            {
                return;
            }

            List<object> fieldValues = ASPxGridView1.GetSelectedFieldValues("idCommandsDevices");

            if (fieldValues.Count == 0)
            {
                ShowAlertBox(Resx.YouMustChooseTheLineToDelete, "Warning", "");
                return;
            }

            foreach (var line in fieldValues)
            {
                DataRow[] command = movs.Select(string.Format("idCommandsDevices = '{0}' ", line.ToString()));

                if (command != null && command.Length > 0 && Convert.ToBoolean(command[0]["done"]) == false)
                {
                    AcTrack.Param.AllAuxTab.DeleteCommand(line.ToString(), 1, string.Format("Registo eliminado pelo utilizador {0}", AcTrack.Users.Login), "");
                }
            }
            SearchData();
        }
        catch (Exception error)
        {
            AccessUtils.AccessUtils.Log.Error("", error);
        }
    }

    private void SearchData()
    {
        if (movs != null)
        {
            movs.Rows.Clear();
        }

        try
        {
            string Devices = "";
            DevExpress.Web.ASPxListBox Lb = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            foreach (DevExpress.Web.ListEditItem item in Lb.SelectedItems)
            {
                if (item.Selected)
                {
                    if (Devices != "")
                    {
                        Devices += ", ";
                    }
                    Devices += string.Format("'{0}'", item.Value.ToString().Replace("'", "''"));

                }
            }

            AccessLogic.AllAuxTables Cmd = AcTrack.Param.AllAuxTab;
            movs = Cmd.GetCommands(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", "", false, Devices, "", 600, 0);

            ASPxGridView1.DataSource = movs;
            ASPxGridView1.DataBind();
        }
        catch (Exception error)
        {
            AccessUtils.AccessUtils.Log.Error("Error doSomething in ReEmployeesListAllMovs: " + error.Message, error);
        }
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data) return; // Só para as linhas
            ASPxGridView Grd = sender as ASPxGridView;
            System.Web.UI.WebControls.Image IH = (System.Web.UI.WebControls.Image)Grd.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasDone");
            System.Web.UI.WebControls.Image INH = (System.Web.UI.WebControls.Image)Grd.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasDone");
            IH.Visible = false;
            INH.Visible = false;
            if ((bool)Grd.GetRowValues(e.VisibleIndex, "done"))
            {
                IH.Visible = true;
            }
            else
            {
                INH.Visible = true;
            }
        }
        catch (Exception error)
        {
            AccessUtils.AccessUtils.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + error.Message, error);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (movs != null && movs.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\")) path += @"\";
                string direc = path + @"Downloads\Excel";
                string excelFilePath = direc + @"\" + AccessLogic.Resources.Localization.Resx.Comms + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + excelFilePath);
                // Cria um novo Workbook
                var wb = new XLWorkbook();

                DataTable Dt = new DataTable();
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Device, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.RequisitionDate, typeof(string));
                Dt.Columns.Add("Tipo do pedido", typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Description, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Concluded, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.ConcludedDate, typeof(string));


                for (int i = 0; i < movs.Rows.Count; i++)
                {
                    string concluded = "";
                    string doneValue = movs.Rows[i]["done"].ToString();
                    if (doneValue == "0" || doneValue == bool.FalseString)
                    {
                        concluded = AccessLogic.Resources.Localization.Resx.No;
                    }
                    else
                    {
                        concluded = AccessLogic.Resources.Localization.Resx.Yes;
                    }
                    Dt.Rows.Add(
                        movs.Rows[i]["device"].ToString(),
                        movs.Rows[i]["requestDate"].ToString(),
                        movs.Rows[i]["nameCommandsDevicesType"].ToString(),
                        movs.Rows[i]["description"].ToString(),
                        concluded,
                        movs.Rows[i]["conclusionDate"].ToString()
                        );
                }

                // Adiciona um novo Worksheet ao Workbook e adiciona os resultados
                wb.Worksheets.Add(Dt, AccessLogic.Resources.Localization.Resx.Comms);

                // Guarda o excel
                wb.SaveAs(excelFilePath);

                // Se gerou o ficheiro
                System.IO.FileInfo Fi = new System.IO.FileInfo(excelFilePath);
                if (Fi.Exists)
                {
                    string sURL = DataLayer.PortalUrl + "Downloads/Excel/" + Fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + sURL + "','_blank');", true);
                }
            }
        }
        catch (Exception error)
        {
            AccessUtils.AccessUtils.Log.Error("", error);
        }
    }
    #endregion

    #region Propriedades

    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    #endregion

    #region Atributos


    protected string questionDelete = "";
    public string delete;
    public string yes;
    public string no;

    #endregion


}
