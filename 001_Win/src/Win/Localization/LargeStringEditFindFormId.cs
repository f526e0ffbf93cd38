/*
 * Identifiers for localizable find-form strings: label, menu item, button and form text.
 */
namespace DevExpress.ExpressApp.Win.Localization {
    public enum LargeStringEditFindFormId {
        FindLabelText,
        FindMenuItemText,
        FindNextButtonText,
        FormText
    }
}
