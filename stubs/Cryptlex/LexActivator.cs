// Stand-in for the LexActivator licence library (namespace Cryptlex). There is no licence server
// here, so it always refuses: the genuineness checks and activation never return LA_OK, and no
// product data, product id or key changes that.
using System;

namespace Cryptlex
{
    public static class LexStatusCodes
    {
        public const int LA_OK = 0;
        public const int LA_FAIL = 1;
        public const int LA_E_LICENSE_KEY = 54;
    }

    public class LexActivatorException : Exception
    {
        public LexActivatorException(int code, string message) : base(message)
        {
            Code = code;
        }

        public int Code { get; private set; }
    }

    public static class LexActivator
    {
        public enum PermissionFlags : uint
        {
            LA_USER = 1,
            LA_SYSTEM = 2
        }

        public static void SetProductData(string productData) { }

        public static void SetProductId(string productId, PermissionFlags flags) { }

        public static void SetLicenseKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new LexActivatorException(LexStatusCodes.LA_E_LICENSE_KEY, "Invalid licence key.");
        }

        /// <summary>Refuses: no licence server can confirm the key.</summary>
        public static int ActivateLicense()
        {
            return LexStatusCodes.LA_FAIL;
        }

        public static int IsLicenseGenuine()
        {
            return LexStatusCodes.LA_FAIL;
        }

        public static int IsTrialGenuine()
        {
            return LexStatusCodes.LA_FAIL;
        }
    }
}
