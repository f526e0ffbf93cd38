// Stand-in for DevExpress XAF (DevExpress.ExpressApp.*, DevExpress.Persistent.*): the application-model types that
// 001_Win's interfaces derive from or name. Only the names, and the constructors its attributes are written with.
using System;
using System.ComponentModel;

namespace DevExpress.ExpressApp
{
    public enum UIType { SingleWindowSDI, MultipleWindowSDI, StandardMDI, TabbedMDI }
    public enum NewWindowTarget { Default, Separate, MdiChild }
}

namespace DevExpress.ExpressApp.Model
{
    /// <summary>
    /// IModelNode declares no members in this stub; in XAF it is the base of every application
    /// model node and gives access to the node's parent, application and values.
    /// </summary>
    public interface IModelNode { }
    public interface IModelList<T> { }
    public interface IModelLayoutItem { }
    public interface IModelViewLayoutElement { }
    public interface ISupportControlAlignment { }
    public interface IModelLayoutElementWithCaption { }
    public interface IModelLayoutElementWithCaptionOptions { }
    public interface IModelTemplateCustomization { }
    public enum SummaryType { None, Sum, Min, Max, Count, Average }

    public class ModelPersistentNameAttribute : Attribute
    {
        public ModelPersistentNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class ModelValueCalculatorAttribute : Attribute
    {
        public ModelValueCalculatorAttribute(string nodePath, string propertyName) { NodePath = nodePath; PropertyName = propertyName; }
        public string NodePath { get; }
        public string PropertyName { get; }
    }

    public class ModelBrowsableAttribute : Attribute
    {
        public ModelBrowsableAttribute(Type visibilityCalculatorType) { VisibilityCalculatorType = visibilityCalculatorType; }
        public Type VisibilityCalculatorType { get; }
    }
}

namespace DevExpress.ExpressApp.UserDesigner
{
    /// <summary>001 names this namespace in a using directive; no type of it is used.</summary>
    internal static class NamespaceOnly { }
}

namespace DevExpress.ExpressApp.Utils
{
    /// <summary>001 names this namespace in a using directive; no type of it is used.</summary>
    internal static class NamespaceOnly { }
}

namespace DevExpress.ExpressApp.Win
{
    /// <summary>The description of a model property, given by its localization key.</summary>
    public class DevExpressExpressAppWinLocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// The key itself becomes the description text here, while XAF's localized description
        /// attributes look the key up in localized resources.
        /// </summary>
        public DevExpressExpressAppWinLocalizedDescriptionAttribute(string key) : base(key) { }
    }
}

namespace DevExpress.ExpressApp.Win.Controls
{
    public interface IBarManagerHolder { }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    public class LookupEditProviderEventArgs : EventArgs { }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public class PrintingSettingsVisibilityCalculator { }
}

namespace DevExpress.ExpressApp.Win.Templates
{
    public interface IModelTemplateBarItem : DevExpress.ExpressApp.Model.IModelNode { }
    public interface IModelTemplateXtraBarsCustomizations : DevExpress.ExpressApp.Model.IModelNode { }
    public interface IModelTemplateFormStates : DevExpress.ExpressApp.Model.IModelNode { }
}

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers
{
    public class BarActionItemsFactory { }
    public class ClassicToRibbonTransformer { }
}

namespace DevExpress.Persistent.Base
{
    public class DataSourcePropertyAttribute : Attribute
    {
        public DataSourcePropertyAttribute(string dataSourceProperty) { DataSourceProperty = dataSourceProperty; }
        public string DataSourceProperty { get; }
    }
}

namespace DevExpress.Persistent.Validation
{
    public class RuleCriteriaAttribute : Attribute
    {
        public RuleCriteriaAttribute(string criteria) { Criteria = criteria; }
        public string Criteria { get; }
        public string UsedProperties { get; set; }
        public string CustomMessageTemplate { get; set; }
    }
}
