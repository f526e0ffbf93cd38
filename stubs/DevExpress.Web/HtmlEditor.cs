// Stand-in for the DevExpress ASP.NET HTML editor (DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor): a text area
// holding the HTML source, posted back and kept in the view state.
// As DevExpress's client does, the browser posts the HTML encoded (a script on submit), so that request validation
// lets it through; the control decodes it.
using System.Collections.Specialized;
using System.Web;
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

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterOnSubmitStatement(GetType(), ClientID, "var e = document.getElementById('" + ClientID + "'); e.value = e.value.replace(/&/g, '&amp;').replace(/</g, '&lt;');");
        }

        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string html = HttpUtility.HtmlDecode(postCollection[postDataKey]);
            if (html == null || html == Text) return false;
            Text = html;
            return true;
        }
    }
}
