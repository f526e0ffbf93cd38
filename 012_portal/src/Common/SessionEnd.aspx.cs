/*
 * Page shown when a session has ended: it makes sure a language code is in session, taking it from
 * AcTrack when present, and sets its label to the localized session-expired text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class SessionEnd : System.Web.UI.Page
{
    private AccessLogic.AccessTrack acTrack;
    private string languageSession;

    protected void Page_Load(object sender, EventArgs e)
    {
        acTrack = (AccessLogic.AccessTrack)Session["AcTrack"];
        // Without AcTrack the language defaults to "PT".
        if (Session["languageSession"] == null) Session.Add("languageSession", acTrack == null ? "PT" : acTrack.GetStringLanguage(acTrack.Language));
        languageSession = Session["languageSession"].ToString();


        loadLanguageResources();
    }

    private void loadLanguageResources()
    {
        Label28.Text = AccessLogic.Resources.Localization.Resx.SessionExpired;
    }
}
