/*
 * Stands in for the device's messaging library: EmailSender over the device's message store, a
 * host program, and Message, the mail it sends. The store is replaced by folders. The accounts
 * are the lines of accounts.txt in the program's folder. Send writes the message as an RFC 822
 * file into ROOT/ACCOUNT/Outbox/, where ROOT is the folder named by the environment variable
 * MAIL_STORE, or mail in the program's folder when that is unset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Email
{
    public class Message
    {
        public string Subject { get; set; } = "";
        public string BodyText { get; set; } = "";
        internal readonly List<string> To = new List<string>();
        internal readonly List<string> Attachments = new List<string>();

        // What the program hands to EmailSender.Send.
        public Message Value
        {
            get { return this; }
        }

        public void AddTo(string address)
        {
            To.Add(address);
        }

        public void AddAttachment(string path)
        {
            Attachments.Add(path);
        }
    }

    public class EmailSender
    {
        private static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;

        public string[] GetAccounts()
        {
            return File.ReadAllLines(Path.Combine(folder, "accounts.txt"))
                .Select(line => line.Trim()).Where(line => line != "").ToArray();
        }

        // The owner form is the dialog a device shows over; writing a file needs none.
        public void Send(object ownerForm, string account, object message)
        {
            Message m = (Message)message;
            string root = Environment.GetEnvironmentVariable("MAIL_STORE");
            string outbox = Path.Combine(string.IsNullOrEmpty(root) ? Path.Combine(folder, "mail") : root, account, "Outbox");
            Directory.CreateDirectory(outbox);
            DateTimeOffset now = DateTimeOffset.Now;
            CultureInfo inv = CultureInfo.InvariantCulture;
            StringBuilder text = new StringBuilder();
            text.Append("From: " + account + "\r\n");
            text.Append("To: " + string.Join(", ", m.To) + "\r\n");
            text.Append("Subject: " + m.Subject + "\r\n");
            text.Append("Date: " + now.ToString("ddd, dd MMM yyyy HH:mm:ss ", inv) + now.ToString("zzz", inv).Replace(":", "") + "\r\n");
            text.Append("MIME-Version: 1.0\r\n");
            string plain = "Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: 8bit\r\n\r\n";
            if (m.Attachments.Count == 0)
            {
                text.Append(plain + m.BodyText + "\r\n");
            }
            else
            {
                string boundary = "part-" + Guid.NewGuid().ToString("N");
                text.Append("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");
                text.Append("--" + boundary + "\r\n" + plain + m.BodyText + "\r\n");
                foreach (string path in m.Attachments)
                {
                    string name = Path.GetFileName(path);
                    text.Append("--" + boundary + "\r\n");
                    text.Append("Content-Type: application/octet-stream; name=\"" + name + "\"\r\n");
                    text.Append("Content-Transfer-Encoding: base64\r\n");
                    text.Append("Content-Disposition: attachment; filename=\"" + name + "\"\r\n\r\n");
                    text.Append(Convert.ToBase64String(File.ReadAllBytes(path), Base64FormattingOptions.InsertLineBreaks) + "\r\n");
                }
                text.Append("--" + boundary + "--\r\n");
            }
            string file = Path.Combine(outbox, now.ToString("yyyyMMdd-HHmmss-fff", inv) + ".eml");
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
        }
    }
}
