public partial class Configurations_AddDepartment
{
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelName;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabelCode;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCode;
    protected DevExpress.Web.ASPxLabel ASPxLabelDescription;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;
    protected DevExpress.Web.ASPxLabel ASPxLabelCss;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxCss;
    protected DevExpress.Web.ASPxLabel ASPxLabelDepartment;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
}
