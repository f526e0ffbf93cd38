namespace Bravero.My {
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    [DebuggerNonUserCode]
    [global::Microsoft.VisualBasic.HideModuleName, StandardModule]
    internal sealed class MySettingsProperty {
        [HelpKeyword("My.Settings")]
        internal static MySettings Settings {
            get {
                return MySettings.Default;
            }
        }
    }

}
