// Designer part of AuxiliaryTables_Countries (missing): the controls of its markup that the page's code uses.
public partial class AuxiliaryTables_Countries
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
