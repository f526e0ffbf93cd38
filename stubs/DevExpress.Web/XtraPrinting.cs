// Stand-in for DevExpress.XtraPrinting.Localization (PreviewLocalizer, PreviewStringId): the export footer texts.
namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { ExportPdf_PageFooterRight, ExportPdf_PageFooterCenter }

    public static class PreviewLocalizer
    {
        public static string GetString(PreviewStringId id)
        {
            return id == PreviewStringId.ExportPdf_PageFooterRight ? "[Page # of Pages #]" : "[Date Printed]";
        }
    }
}
