/*
 * Windows application options: form style, ribbon options, default MDI window target, messaging
 * name and UI type, with a validation rule that rejects one invalid pairing.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.ExpressApp.Win.Templates;

namespace DevExpress.ExpressApp.Win.SystemModule {
    /// <summary>
    /// The rule passes when UIType is not StandardMDI or when FormStyle is not Ribbon, so
    /// StandardMDI together with Ribbon is the only failing combination; UsedProperties ties the
    /// error to both fields.
    /// </summary>
    [RuleCriteriaAttribute("[UIType] != ##Enum#DevExpress.ExpressApp.UIType,StandardMDI# Or [FormStyle] != ##Enum#DevExpress.XtraBars.Ribbon.RibbonFormStyle,Ribbon#",
        UsedProperties = "UIType,FormStyle", CustomMessageTemplate = "The combination of UIType = 'StandardMDI' and FormStyle = 'Ribbon' settings is not supported. Please change one of these settings to proceed.")]
    public interface IModelOptionsWin : IModelNode {
        /// <summary>
        /// RefreshProperties.All asks the property grid to refresh every property after FormStyle
        /// changes.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(RibbonFormStyle.Ribbon)]
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsWinFormStyle")]
        [RefreshProperties(RefreshProperties.All)]
        RibbonFormStyle FormStyle { get; set; }
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsWinRibbonOptions")]
        IModelOptionsRibbon RibbonOptions { get; }
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsWinMdiDefaultNewWindowTarget")]
        [Category("Behavior")]
        [DefaultValue(default(NewWindowTarget))]
        NewWindowTarget MdiDefaultNewWindowTarget { get; set; }
        /// <summary>
        /// The setting is a plain string naming the messaging implementation by its full name, not
        /// a type reference.
        /// </summary>
        [DefaultValue("DevExpress.ExpressApp.Win.Core.Messaging")]
        [Category("Behavior")]
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsWinMessaging")]
        string Messaging { get; set; }
        /// <summary>
        /// Defaults to default(UIType), the enum's zero value; setting StandardMDI here while
        /// FormStyle is Ribbon fails the rule above.
        /// </summary>
        [DefaultValue(default(UIType))]
        [DevExpressExpressAppWinLocalizedDescription("IModelOptionsWinUIType")]
        [Category("Appearance")]
        UIType UIType { get; set; }
    }
}
