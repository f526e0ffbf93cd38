namespace Bravero.My {
    using System.Configuration;

    // VB's My.Settings default instance; the library keeps no settings of its own.
    internal sealed partial class MySettings : ApplicationSettingsBase {
        private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
