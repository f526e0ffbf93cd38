/*
 * Lets an implementer supply an XtraEditors RepositoryItem when asked.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.ExpressApp.Win.Editors
{
    public interface IInplaceEditSupport
    {
        RepositoryItem CreateRepositoryItem();
    }
}
