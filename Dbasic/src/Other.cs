/*
 * Helpers the subs call through b4p.Other: control names, substrings, bitmaps from files, objects
 * and embedded resources, file searches into a registered ArrayList, the comparer for sorting
 * and registry values as text. b4p is kept rather than b4pdir, because b4pdir is set after this
 * object is created.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace Dbasic
{
    public class Other
    {
        private b4p b4p;

        public Other(b4p b4p)
        {
            this.b4p = b4p;
        }

        /// <summary>
        /// Gives "_main_Sig0" for ("Sig0", "main"); the callers add the leading "_" and lowercase
        /// it to reach the htControls key "__main_sig0".
        /// </summary>
        public static string FixRuntimeControlName(string name, string module)
        {
            return "_" + module + "_" + name;
        }

        public string SubString(string s, int start, int length)
        {
            return s.Substring(start, length);
        }

        /// <summary>
        /// A string names an image file in the program's folder; any other value is an Image,
        /// such as an item of an image list. Either way the caller gets a bitmap of its own.
        /// </summary>
        public Bitmap GetBitmapFromString(object image)
        {
            string fileName = image as string;
            if (fileName == null)
                return new Bitmap((Image)image);
            // Read through a stream that is closed at once, so the file is not locked and the
            // program can overwrite it (wicon.gif is downloaded again and again).
            using (FileStream fs = new FileStream(Path.Combine(b4p.b4pdir, fileName), FileMode.Open, FileAccess.Read))
            {
                return CopyBitmap(fs);
            }
        }

        /// <summary>
        /// The image embedded in the program under exactly this name, e.g. "b4p.black.gif".
        /// </summary>
        public Bitmap GetBitmapFromResource(string name)
        {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                return CopyBitmap(s);
            }
        }

        // GDI+ needs the source stream for as long as an image made from it lives, so the image
        // is copied and the stream can be closed.
        private static Bitmap CopyBitmap(Stream s)
        {
            using (Image img = Image.FromStream(s))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// Adds the full path of each file in folder that matches pattern to the ArrayList
        /// registered in htControls under arrayListName, and returns how many were added.
        /// </summary>
        public int FileSearch(string arrayListName, string folder, string pattern)
        {
            ArrayList list = (ArrayList)b4p.htControls[arrayListName];
            string[] files = Directory.GetFiles(folder, pattern);
            list.AddRange(files);
            return files.Length;
        }

        /// <summary>
        /// The comparer for ArrayList.Sort, numbered in the order b4p declares them: 1 ignores
        /// case (file names, port lines), 2 respects case, any other number compares as numbers.
        /// </summary>
        public IComparer GetComparer(int type)
        {
            switch (type)
            {
                case 1:
                    return b4p.caseNotCompare;
                case 2:
                    return b4p.caseCompare;
                default:
                    return b4p.numbersCompare;
            }
        }

        /// <summary>
        /// A registry value as text: "" when there is none, binary data as the text it holds,
        /// a multi-string value joined by spaces, numbers formatted with b4p.cul.
        /// </summary>
        public string GetStringFromObject(object value)
        {
            if (value == null)
                return "";
            if (value is byte[])
                return Encoding.UTF8.GetString((byte[])value).TrimEnd('\0');
            if (value is string[])
                return string.Join(" ", (string[])value);
            return Convert.ToString(value, b4p.cul);
        }
    }
}
