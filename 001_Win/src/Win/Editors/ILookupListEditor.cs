/*
 * Declares switches for single-click selection and mouse tracking, plus paired events around
 * customization.
 */
using System;

namespace DevExpress.ExpressApp.Win.Editors
{
    public interface ILookupListEditor
    {
        bool ProcessSelectedItemBySingleClick { get; set; }
        bool TrackMousePosition { get; set; }
        event EventHandler BeginCustomization;
        event EventHandler EndCustomization;
    }
}
