// Designer part of GroupsShow (missing): the controls of its markup that the page's code uses.
public partial class GroupsShow
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
