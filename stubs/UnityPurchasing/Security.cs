// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security) and the tangle
// classes that hold the store keys: no data is held and no key is made, so the validator refuses
// every receipt with IAPSecurityException.
using System;

namespace UnityEngine.Purchasing.Security
{
    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message) { }
    }

    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public static class GooglePlayTangle { public static byte[] Data() => new byte[0]; }
    public static class AppleTangle { public static byte[] Data() => new byte[0]; }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

        public IPurchaseReceipt[] Validate(string unityIAPReceipt) =>
            throw new IAPSecurityException("no store key to check the receipt against");
    }
}
