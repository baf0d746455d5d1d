// Stand-in for the OPPO/Unity channel purchasing SDK's namespace OPPO.Unity.Purchasing.UnityChannel:
// the project only imports the namespace, so it holds nothing.
namespace OPPO.Unity.Purchasing.UnityChannel
{
    internal static class UnityChannel
    {
    }
}
