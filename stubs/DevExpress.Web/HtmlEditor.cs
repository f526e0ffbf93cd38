// Stand-in for the DevExpress ASP.NET HTML editor (DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor): a text area
// holding the HTML source, posted back and kept in the view state.
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxHtmlEditor
{
    public class ASPxHtmlEditor : TextBox
    {
        public ASPxHtmlEditor() { TextMode = TextBoxMode.MultiLine; }

        public string Html
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
