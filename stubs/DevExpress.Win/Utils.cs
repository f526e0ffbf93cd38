// Stand-in for DevExpress WinForms (DevExpress.Utils, DevExpress.Data): the members that 011 pelveRo and
// 014 MonitorConfiguration use, done with plain Windows Forms and System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>The image strip a designer keeps in the form's resources: one bitmap, the images side by side.</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Image strip) { Strip = strip; }
        public Image Strip { get; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is byte[] bytes ? new ImageCollectionStreamer(new Bitmap(new MemoryStream(bytes))) : base.ConvertFrom(context, culture, value);
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        /// <summary>Cuts the strip into images of ImageSize.</summary>
        public ImageCollectionStreamer ImageStream
        {
            // Always null here, so the images cannot be written back; in DevExpress the getter
            // returns a streamer that holds the collection's images.
            get { return null; }
            set
            {
                Images.Clear();
                if (value == null) return;
                for (int x = 0; x + ImageSize.Width <= value.Strip.Width; x += ImageSize.Width)
                    Images.Add(((Bitmap)value.Strip).Clone(new Rectangle(x, 0, ImageSize.Width, ImageSize.Height), value.Strip.PixelFormat));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageCollectionImages : List<Image>
    {
        readonly Dictionary<string, int> keys = new Dictionary<string, int>();

        public void SetKeyName(int index, string name)
        {
            if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(index));
            keys[name] = index;
        }

        public Image this[string key] => keys.TryGetValue(key, out int i) ? this[i] : null;
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
