// Designer part of Warnings_EditWarning (missing): the controls of its markup that the page's code uses.
public partial class Warnings_EditWarning
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridViewWarnings;
}
