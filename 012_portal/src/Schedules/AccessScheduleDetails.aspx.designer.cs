public partial class Schedules_AccessScheduleDetails
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Panel MainGridPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelName;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelErroNome;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelStart;

    protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditStart;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelCode;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxCode;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelStop;

    protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditStop;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelDescription;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;

    protected global::DevExpress.Web.ASPxButton ButtonBack;

    protected global::DevExpress.Web.ASPxButton ButtonSave;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxHidden;
}
