/*
 * Answers whether an id appears among the comma-separated entries of the auth setting. Matching is
 * exact and case-sensitive, with no trimming.
 */
using System;

namespace torrelio
{
    public class AuthUtil
    {
        /// <summary>
        /// ログイン者がその権限を持っているかを返します(settings.xml の auth)。
        /// </summary>
        public static bool checkAuth(string id)
        {
            return Array.IndexOf(Settings.get("auth").Split(','), id) >= 0;
        }
    }
}
