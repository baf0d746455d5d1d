// Stand-in for Unity IAP's UnityEngine.Purchasing.Security namespace: the code imports it and uses
// no validator; this exception type is all it holds here.
namespace UnityEngine.Purchasing.Security
{
    public class IAPSecurityException : System.Exception
    {
    }
}
