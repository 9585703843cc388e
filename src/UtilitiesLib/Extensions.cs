namespace UtilitiesLib.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Text;

    public static class ExtensionMethods
    {
        /// <summary>
        /// New dictionary with the entries of both; where a key is in both, the left value stays. A null side counts as empty.
        /// </summary>
        public static Dictionary<string, object> MergeLeft(this Dictionary<string, object> left, Dictionary<string, object> right)
        {
            var result = left is null ? new Dictionary<string, object>() : new Dictionary<string, object>(left);
            if (right is null) { return result; }
            foreach (var item in right)
            {
                result.TryAdd(item.Key, item.Value);
            }
            return result;
        }

        /// <summary>
        /// SHA-1 of the UTF-8 bytes as 40 lowercase hex digits, as PHP's sha1() gives it.
        /// </summary>
        public static string ToPhpSha1(this string value)
        {
            return Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(value)));
        }
    }
}
