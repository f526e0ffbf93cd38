// Stand-in for DevExpress WinForms types named by 001's XAF interfaces (DevExpress.ExpressApp.Win): the types, and
// the enum members those interfaces take as default values. Nothing else in the repository uses them.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarManager : Component { }
    public enum BarDockStyle { None, Top, Left, Right, Bottom, Standalone }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component { }
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }
}

namespace DevExpress.XtraBars.Docking2010
{
    public interface IDocumentsHostWindow { }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonFormStyle { Standard, Ribbon }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AlignInGroups, AutoSize, CustomSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AutoSize, CustomSize }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component { }
}
