// Stand-in for the three interfaces of the tlbimp interop assembly MY3DPIELib that the repository lacks. They must sit
// in the same assembly as My3dpieClass (each names the other), so they are in this project, not in stubs/.
// The ActiveX control itself cannot be created under Mono: there is no ole32. The GUID of _DMy3dpieEvents is unknown.
using System.Runtime.InteropServices;

namespace MY3DPIELib
{
    [TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMy3dpieEvents
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DMy3dpieEvents_Event
    {
    }

    [ComImport, Guid("A0867C34-1E11-4F62-B450-123E14ECECE2"), CoClass(typeof(My3dpieClass))]
    public interface My3dpie : _DMy3dpie, _DMy3dpieEvents_Event
    {
    }
}
