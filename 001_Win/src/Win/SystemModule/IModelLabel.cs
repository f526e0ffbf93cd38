/*
 * Declares a layout label element persisted under the name LabelItem, combining layout item, view
 * layout element and control alignment contracts.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [DevExpressExpressAppWinLocalizedDescription("SystemModuleIModelLabel")]
    [ModelPersistentName("LabelItem")]
    public interface IModelLabel : IModelLayoutItem, IModelViewLayoutElement, IModelNode, ISupportControlAlignment {
        /// <summary>
        /// Localizable(true) marks the label text for translation.
        /// </summary>
        [Category("Data")]
        [LocalizableAttribute(true)]
        [DevExpressExpressAppWinLocalizedDescription("IModelLabelText")]
        string Text { get; set; }
    }
}
