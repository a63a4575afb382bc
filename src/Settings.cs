// Stand-in for the suite's sign-in system, which is not part of this program: the signed-in user
// (login_id, login_name), the authorities granted to that user (auth, comma-separated) and the
// database connection string (connection) are read from settings.xml beside the program.
using System;
using System.Collections;
using System.IO;
using System.Xml.Linq;

namespace torrelio
{
    /// <summary>
    /// settings.xml の設定値です(ログインの代わり)。
    /// </summary>
    internal static class Settings
    {
        internal static readonly Hashtable values = new Hashtable();

        static Settings()
        {
            XElement settings = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml"));
            foreach (XAttribute setting in settings.Attributes())
            {
                values[setting.Name.LocalName] = setting.Value;
            }
        }

        internal static string get(string key)
        {
            return (string)values[key];
        }
    }
}
