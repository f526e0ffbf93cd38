using System.Threading;

namespace Resources
{
    /// <summary>
    /// The portal's global texts (App_GlobalResources/GlobalResource, missing), in the four languages of the portal.
    /// </summary>
    internal class GlobalResource
    {
        /// <summary>Text of the logout link.</summary>
        internal static string String12
        {
            get { return Text("Terminar sessão", "Log out", "Se déconnecter", "Cerrar sesión"); }
        }

        private static string Text(string pt, string en, string fr, string es)
        {
            switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "en": return en;
                case "fr": return fr;
                case "es": return es;
                default: return pt;
            }
        }
    }
}
