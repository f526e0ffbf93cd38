#pragma warning disable CS1591

namespace MY3DPIELib
{
    /// <summary>
    /// With no class interface, the helper is reached only through _DMy3dpieEvents, and the hidden
    /// flag keeps it out of type-library browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DMy3dpieEvents_SinkHelper : _DMy3dpieEvents
    {
        /// <summary>Cookie value for the connection point</summary>
        public int m_dwCookie;
        /// <summary>Constructor</summary>
        internal _DMy3dpieEvents_SinkHelper()
        {
            // The cookie starts at zero and holds that value until code assigns the cookie for an
            // established connection.
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// ComImport leaves the class without a managed body, so constructing it makes COM create the
    /// object registered under this GUID. ComSourceInterfaces names _DMy3dpieEvents as its event
    /// source, and the double null ends that list of names.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1AB4498F-1CF6-4419-9ACF-66559782A377")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)34)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("MY3DPIELib._DMy3dpieEvents\0\0")]
    public class My3dpieClass : _DMy3dpie, My3dpie, _DMy3dpieEvents_Event
    {
        /// <summary>
        /// Members are extern InternalCall, so the runtime supplies the call into the COM object.
        /// DispId 1 must stay equal to SetRatio's id in _DMy3dpie.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetRatio(short nRatio);

        /// <summary>
        /// Each colour is passed as three separate 16-bit channels rather than one packed value. No
        /// range check happens on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetPlane1Color(short r, short g, short b);

        /// <summary>
        /// DispId 3 pairs with SetPlane2Color in the interface, and the ids run from 1 to 5 without
        /// gaps.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetPlane2Color(short r, short g, short b);

        /// <summary>
        /// DispId 4 must agree with SetBody1Color in _DMy3dpie.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void SetBody1Color(short r, short g, short b);

        /// <summary>
        /// DispId 5 is the highest id here, and it must agree with SetBody2Color in the interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void SetBody2Color(short r, short g, short b);
    }

    /// <summary>
    /// My3dpieClass implements this interface, so a caller holding only _DMy3dpie makes the same
    /// five calls.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)4112)]
    [global::System.Runtime.InteropServices.GuidAttribute("A0867C34-1E11-4F62-B450-123E14ECECE2")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute((short)2)]
    public interface _DMy3dpie
    {
        /// <summary>
        /// Calls through this interface are matched to native members by DispId, so changing an id
        /// here redirects the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetRatio(short nRatio);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetPlane1Color(short r, short g, short b);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetPlane2Color(short r, short g, short b);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetBody1Color(short r, short g, short b);

        /// <summary>
        /// The r, g and b order must stay as declared, because the arguments are passed by
        /// position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetBody2Color(short r, short g, short b);
    }
}
