// Stand-in for DevExpress WinForms (DevExpress.XtraLayout, DevExpress.XtraTab): a layout control that keeps
// its controls where the designer put them and labels each with its item's text; tabs on a TabControl.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        public LayoutControlGroup Root { get; set; }

        public void BeginInit() { }

        /// <summary>Puts each item's text in a label to the left of its control.</summary>
        public void EndInit()
        {
            if (Root == null) return;
            foreach (var item in Root.Items)
                if (item is LayoutControlItem it && it.Control != null && it.TextVisible && !string.IsNullOrEmpty(it.Text))
                    Controls.Add(new Label { Text = it.Text, AutoSize = true, Location = new Point(it.Location.X + 12, it.Control.Top + 3) });
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>pelveRo names this namespace in a using directive; no grid type of it is used.</summary>
    internal static class NamespaceOnly { }
}
