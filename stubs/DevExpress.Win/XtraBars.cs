// Stand-in for DevExpress WinForms (DevExpress.XtraBars, DevExpress.XtraBars.Ribbon): bar items and a ribbon
// drawn with plain Windows Forms controls: a tab per page, a group box per group, a button per item link.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        public int LargeImageIndex { get; set; } = -1;
    }

    public class BarItem : Component
    {
        string caption;
        internal readonly List<Button> Links = new List<Button>();

        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public string Caption
        {
            get { return caption; }
            set { caption = value; foreach (var b in Links) b.Text = value; }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>The button that shows this item in a ribbon group.</summary>
        internal virtual Button CreateLink(ImageCollection images)
        {
            var button = new Button
            {
                Text = Caption, Name = Name, Size = new Size(110, 90), TextImageRelation = TextImageRelation.ImageAboveText,
                Image = images != null && ImageOptions.LargeImageIndex >= 0 && ImageOptions.LargeImageIndex < images.Images.Count
                    ? images.Images[ImageOptions.LargeImageIndex] : null
            };
            button.Click += (s, e) => PerformClick();
            Links.Add(button);
            return button;
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;

        public BarButtonStyle ButtonStyle { get; set; }

        /// <summary>Checked state of a Check-style button, shown by its link's look.</summary>
        public bool Down
        {
            get { return down; }
            set
            {
                down = value && ButtonStyle == BarButtonStyle.Check;
                foreach (var b in Links) b.BackColor = down ? SystemColors.ControlDark : SystemColors.Control;
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019 }

    public class RibbonForm : XtraForm
    {
        public DefaultBoolean AllowFormGlass { get; set; }
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }

    public class RibbonPage : Component
    {
        string text;
        internal TabPage Tab;

        public string Name { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();

        public string Text
        {
            get { return text; }
            set { text = value; if (Tab != null) Tab.Text = value; }
        }
    }

    /// <summary>Ribbon on top of the form; EndInit lays out its pages, groups and item links.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        public RibbonControl() { Dock = DockStyle.Top; }

        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        /// <summary>
        /// Only an ImageCollection gives images to the links here; DevExpress also takes other
        /// image lists, such as a Windows Forms ImageList.
        /// </summary>
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Stored only; the ribbon built in EndInit looks the same for every style, unlike the
        /// DevExpress ribbon, whose look follows RibbonStyle.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Builds the tabs once, from the collections as they are at this call, so pages, groups or
        /// items added afterwards are not shown; the DevExpress ribbon shows such changes.
        /// </summary>
        public void EndInit()
        {
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var page in Pages)
            {
                page.Tab = new TabPage(page.Text) { Name = page.Name };
                var row = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (var group in page.Groups)
                {
                    var box = new GroupBox { Text = group.Text, Name = group.Name, Size = new Size(group.ItemLinks.Count * 116 + 14, 120) };
                    var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    foreach (var item in group.ItemLinks)
                        buttons.Controls.Add(item.CreateLink(LargeImages as ImageCollection));
                    box.Controls.Add(buttons);
                    row.Controls.Add(box);
                }
                page.Tab.Controls.Add(row);
                tabs.TabPages.Add(page.Tab);
            }
            Controls.Add(tabs);
        }
    }
}
