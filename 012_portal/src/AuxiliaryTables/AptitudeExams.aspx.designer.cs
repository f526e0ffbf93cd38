// Designer part of AuxiliaryTables_AptitudeExams (missing): the controls of its markup that the page's code uses.
public partial class AuxiliaryTables_AptitudeExams
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
