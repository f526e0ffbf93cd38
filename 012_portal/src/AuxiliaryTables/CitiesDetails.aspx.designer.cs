// Designer part of AuxiliaryTables_CitiesDetails (missing): the controls of its markup that the page's code uses.
public partial class AuxiliaryTables_CitiesDetails
{
    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;

    protected global::DevExpress.Web.ASPxButton ButtonSave;

    protected global::DevExpress.Web.ASPxButton ButtonBack;
}
