using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections;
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

public class EmployeeContacts : BasePage
{
    #region Controlos

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    #endregion

    #region Atributos

    /// <summary>
    /// Tabela de memória com todos os Departamentos
    /// </summary>
    private DataTable DtServTree
    {
        get { return (DataTable)Session["DtServTree"]; }
        set { Session.Add("DtServTree", value); }
    }

    private ArrayList arrServId
    {
        get { return (ArrayList)Session["arrServId"]; }
        set { Session.Add("arrServId", value); }
    }

    /// <summary>
    /// DataTable com todos os serviços
    /// </summary>
    private DataTable DtServList
    {
        get { return (DataTable)Session["DtServList"]; }
        set { Session.Add("DtServList", value); }
    }

    /// <summary>
    /// Tabela com todos os utilizadores
    /// </summary>
    private DataTable dtContactEmployees
    {
        get { return (DataTable)Session["DTContactEmployees"]; }
        set { Session.Add("DTContactEmployees", value); }
    }

    /// <summary>
    /// Tabela com todos os grupos das assinaturas
    /// </summary>
    private DataTable dtGroups
    {
        get { return (DataTable)Session["dtGroups"]; }
        set { Session.Add("dtGroups", value); }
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
        try
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            TreeDeps.DataSource = DtDepartmentsTree;
            TreeDeps.DataBind();
            loadLanguageResources();

            // Verifica se veio de PostBack ou de Callback, 
            // caso não venha de nenhum deles, então vem do link do menu
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                string PT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("ContactList", "PT"));
                string EN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("ContactList", "EN"));
                string FR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("ContactList", "FR"));
                string ES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("ContactList", "ES"));
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
                SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
                ShowContacts();
            }

            if (IsPostBack && dtContactEmployees != null)
            {
                ASPxGridView1.KeyFieldName = "idEmployees";
                ASPxGridView1.DataSource = dtContactEmployees;
                ASPxGridView1.DataBind();
            }
        }
        catch (Exception r)
        {
            AccessUtils.AccessUtils.Log.Error("", r);
        }
    }
    #endregion

    #region Metodos Privados
    private void ShowContacts()
    {
        dtContactEmployees = new DataTable();
        dtContactEmployees.Columns.Add("idEmployees", typeof(string));   
        dtContactEmployees.Columns.Add("initials", typeof(string));
        dtContactEmployees.Columns.Add("number", typeof(string));
        dtContactEmployees.Columns.Add("name", typeof(string));
        dtContactEmployees.Columns.Add("phone", typeof(string));
        dtContactEmployees.Columns.Add("mobile", typeof(string));
        dtContactEmployees.Columns.Add("email", typeof(string));
        string Departments = "";
        var selectedNodes = TreeDeps.GetSelectedNodes();
        foreach (TreeListNode Node in selectedNodes)
        {
            if (Departments != "")
            {
                Departments += ", ";
            }
            Departments += string.Format("'{0}'", Node.Key.Replace("'", "''"));
        }

        DataTable empls = AcTrack.Employees.GetEmployeesContactsByDepartmentsList(Departments);

        if (empls == null)
        {
            return;
        }
        foreach (DataRow Dr in empls.Rows)
        {
            string MobilePhone = "...";
            string Phone = "...";

            if (Dr["companyMobilePhone"].ToString().CompareTo(string.Empty) != 0)
            {
                MobilePhone = Dr["companyMobilePhone"].ToString();
            }

            if (Dr["companyPhone"].ToString().CompareTo(string.Empty) != 0)
            {
                Phone = Dr["companyPhone"].ToString();
            }

            dtContactEmployees.Rows.Add(Dr["idEmployees"], Dr["initials"], Dr["number"], Dr["name"], Phone, MobilePhone, Dr["companyEmail"]);
        }

        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataSource = dtContactEmployees;
        ASPxGridView1.DataBind();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        string PT = string.Format(AcTrack.Rm_GetString("ConsultContacts", "PT"), AcTrack.Rm_GetString("ContactList", "PT"), ddNodes.Text);
        string EN = string.Format(AcTrack.Rm_GetString("ConsultContacts", "EN"), AcTrack.Rm_GetString("ContactList", "EN"), ddNodes.Text);
        string FR = string.Format(AcTrack.Rm_GetString("ConsultContacts", "FR"), AcTrack.Rm_GetString("ContactList", "FR"), ddNodes.Text);
        string ES = string.Format(AcTrack.Rm_GetString("ConsultContacts", "ES"), AcTrack.Rm_GetString("ContactList", "ES"), ddNodes.Text);
        AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT + " " + EN + " " + FR + " " + ES, AcTrack.Users.IdUser, "Portal");
        ShowContacts();
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtContactEmployees != null && dtContactEmployees.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\")) path += @"\";
                string direc = path + @"Downloads\Excel";
                string excelFilePath = direc + @"\" + AccessLogic.Resources.Localization.Resx.Contacts + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                AccessUtils.AccessUtils.Log.Debug("FileName: " + excelFilePath);
                // Cria um novo Workbook
                var wb = new XLWorkbook();

                DataTable Dt = new DataTable();
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Number, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Initials, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Name, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.PersonalHousePhone, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Mobile, typeof(string));
                Dt.Columns.Add(AccessLogic.Resources.Localization.Resx.Email, typeof(string));

                for (int i = 0; i < dtContactEmployees.Rows.Count; i++)
                {
                    Dt.Rows.Add(Convert.ToInt32(dtContactEmployees.Rows[i]["number"]),
                        dtContactEmployees.Rows[i]["initials"].ToString(),
                        dtContactEmployees.Rows[i]["name"].ToString(),
                        dtContactEmployees.Rows[i]["phone"].ToString(),
                        dtContactEmployees.Rows[i]["mobile"].ToString(),
                        dtContactEmployees.Rows[i]["email"].ToString()
                        );
                }

                // Adiciona um novo Worksheet ao Workbook e adiciona os resultados
                wb.Worksheets.Add(Dt, AccessLogic.Resources.Localization.Resx.Contacts);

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
}
