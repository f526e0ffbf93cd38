// Names the parts import with "using" but never call: they are declared here so that those using lines resolve.
// Microsoft.ApplicationBlocks.Data stands in for Microsoft's Data Access Application Block (SqlHelper), of which
// no member is called.
namespace Microsoft.ApplicationBlocks.Data { }
namespace DataLayer.Utils { }
namespace AccessUtils.Roots.Model { }

namespace AccessUtils
{
    /// <summary>Imported by "using static" in PushServer.3.cs; no member is used.</summary>
    internal static class DevicesCollection { }
}
