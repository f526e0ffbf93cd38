// Designer part of AuxiliaryTables_Cities (missing): the controls of its markup that the page's code uses.
public partial class AuxiliaryTables_Cities
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
