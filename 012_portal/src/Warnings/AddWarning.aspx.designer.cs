// Designer part of Warnings_AddWarning (missing): the controls of its markup that the page's code uses.
public partial class Warnings_AddWarning
{
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

    protected global::System.Web.UI.WebControls.Label lblMessage;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxTitle;

    protected global::DevExpress.Web.ASPxMemo ASPxMemo1;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditDatePublish;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendEmail;

    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
