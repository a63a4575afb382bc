/*
 * Shows a dialog built from an entry in messages.xml beside the program. The file is loaded on
 * first use and then kept in a static field.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace torrelio
{
    public class MessageUtil
    {
        private static XElement messages;

        /// <summary>
        /// messages.xml のそのIDのメッセージを、{0}… に args を入れて表示し、押されたボタンを返します。
        /// </summary>
        public static DialogResult showMessage(string id, params string[] args)
        {
            if (messages == null)
            {
                messages = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "messages.xml"));
            }
            // First throws when no message element has this id.
            XElement message = messages.Elements("message").First(m => (string)m.Attribute("id") == id);
            // The id becomes the caption. Buttons default to OK when the attribute is absent, but
            // the icon attribute must be present and must name a MessageBoxIcon member.
            return MessageBox.Show(string.Format(message.Value, args), id,
                (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), (string)message.Attribute("buttons") ?? "OK"),
                (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), (string)message.Attribute("icon")));
        }
    }
}
