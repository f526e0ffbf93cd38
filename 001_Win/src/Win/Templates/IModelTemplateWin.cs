/*
 * Per-template window state: dock manager settings as a string, plus child nodes for bar
 * customizations, form states and nav bar customization.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraBars.Docking;

namespace DevExpress.ExpressApp.Win.Templates{
    public interface IModelTemplateWin : IModelNode{
        string DockManagerSettings { get; set; }
        IModelTemplateXtraBarsCustomizations XtraBarsCustomizations { get; }
        IModelTemplateFormStates FormStates { get; }
        IModelTemplateNavBarCustomization NavBarCustomization { get; }

        /// <summary>
        /// These three navigation settings are marked Obsolete with error set to true, so any code
        /// that uses them fails to compile; docking layout belongs in DockManagerSettings.
        /// </summary>
        [Obsolete("Use DockManagerSettings instead", true)]
        [DefaultValue(0)]
        int NavigationWidth { get; set; }
        [DefaultValue(DockingStyle.Left)]
        [Obsolete("Use DockManagerSettings instead", true)]
        DockingStyle NavigationDock { get; set;}
        [DefaultValue(DockVisibility.Visible)]
        [Obsolete("Use DockManagerSettings instead", true)]
        DockVisibility NavigationVisibility { get; set;}
    }
}
