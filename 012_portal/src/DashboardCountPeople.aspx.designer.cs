public partial class DashboardCountPeople
{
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
    protected DevExpress.Web.ASPxLabel ASPxLabelAccessZones;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxAccessZones;
    protected DevExpress.Web.ASPxButton ButtonImport;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div_count_people;
    protected DevExpress.Web.ASPxLabel ASPxLabelLotation;
    protected DevExpress.Web.ASPxLabel ASPxLabelLotationValue;
    protected DevExpress.Web.ASPxImage ASPxImageEntries;
    protected DevExpress.Web.ASPxLabel ASPxLabelEntries;
    protected DevExpress.Web.ASPxLabel ASPxLabelEntriesValue;
    protected DevExpress.Web.ASPxImage ASPxImageExits;
    protected DevExpress.Web.ASPxLabel ASPxLabelExits;
    protected DevExpress.Web.ASPxLabel ASPxLabelExitsValue;
    protected DevExpress.Web.ASPxLabel ASPxLabelTotal;
    protected DevExpress.Web.ASPxImage ASPxImageGreen;
    protected DevExpress.Web.ASPxImage ASPxImageRed;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDevice;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxDevice;
    protected DevExpress.Web.ASPxLabel ASPxLabelnumberEntries;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditnumberEntries;
    protected DevExpress.Web.ASPxLabel ASPxLabelnumberExits;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditnumberExits;
    protected DevExpress.Web.ASPxButton ASPxButtonManualValues;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
}
