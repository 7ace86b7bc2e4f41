using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// PermissionHelper.CheckExecutionPermissions in the form the client's designers call it: item.CheckExecutionPermissions(action).
    /// </summary>
    public static class PermissionHelperExtensions
    {
        public static bool CheckExecutionPermissions(this ISerializor serializorObject, string action)
        {
            return PermissionHelper.CheckExecutionPermissions(serializorObject, action);
        }
    }
}
