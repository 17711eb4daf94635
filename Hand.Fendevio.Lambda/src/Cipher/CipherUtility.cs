using System;

namespace Hand.Fendevio.FendevioCipher
{
    public static class CipherUtility
    {
        /// <summary>A new unique key (a random UUID, 36 characters).</summary>
        public static string UuidCreate()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
