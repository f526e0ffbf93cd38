public partial class MovementsList {
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabelStartDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelEndDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected Export btnExport;

    public new MasterPage Master {
        get {
            return ((MasterPage)(base.Master));
        }
    }
}
