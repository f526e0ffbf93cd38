/*
 * Declares a skin name setting whose editor takes its choices from a hidden Skins list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelApplicationOptionsSkin {
        [Browsable(false)]
        List<string> Skins { get; }
        /// <summary>
        /// DataSourceProperty points the editor at the Skins list above, so the offered values come
        /// from it.
        /// </summary>
        [Category("Appearance")]
        [DataSourceProperty("Skins")]
        [DevExpressExpressAppWinLocalizedDescription("IModelApplicationOptionsSkinSkin")]
        string Skin { get; set; }
    }
}
