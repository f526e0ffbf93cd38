/*
 * Declares two events carrying LookupEditProviderEventArgs, one for control creation and one for
 * hiding.
 */
using System;

namespace DevExpress.ExpressApp.Win.Editors {
    public interface ILookupEditProvider {
        event EventHandler<LookupEditProviderEventArgs> ControlCreated;
        event EventHandler<LookupEditProviderEventArgs> HideControl;
    }
}
