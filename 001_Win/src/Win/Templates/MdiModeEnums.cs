/*
 * Two mode enums: the obsolete, hidden UIMode with Sdi and Mdi, and MdiMode, which chooses
 * Standard or Tabbed.
 */
using System;
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.Templates
{
    [System.Obsolete("This enumeration is not used anymore.")]
    [BrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum UIMode
    {
        Sdi,
        Mdi
    }

    public enum MdiMode
    {
        Standard,
        Tabbed
    }
}
