/*
 * Obsolete, hidden contract for a window that hosts MDI children, exposing UI and MDI modes,
 * floating forms, a tabbed MDI manager and a change event for the UI mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp.UserDesigner;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraTabbedMdi;

namespace DevExpress.ExpressApp.Win.Templates {
    [BrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [Obsolete("This interface is not used anymore. Use 'IXafDocumentsHostWindow' interface instead.")]
    public interface ISupportMdiContainer {
        UIMode UIMode { get; set; }
        MdiMode MdiMode { get; set; }
        ICollection<Form> FloatForms { get; }
        XtraTabbedMdiManager TabbedMdiManager { get; }
        event EventHandler<EventArgs> UIModeChanged;
    }
}
