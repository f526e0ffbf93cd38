// Designer part of GroupsDetails (missing): the controls of its markup that the page's code uses.
public partial class GroupsDetails
{
    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel000;

    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxCode;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxEnable;

    protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditDaillyEntries;

    protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditWeekEntries;
}
