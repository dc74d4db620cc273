/*
 * The file streams the program keeps in b4p.htStreams. Each is the plain .NET stream with the
 * constructor the callers use, and implements IStream so CloseProgram and the subs can close any
 * of them without knowing which kind it is.
 */
using System.IO;
using System.Text;

namespace Dbasic
{
    public interface IStream
    {
        void Close();
    }

    // Random access file, read and written through BinaryFile.
    public class CStreamRandom : FileStream, IStream
    {
        public CStreamRandom(string path, FileMode mode, FileAccess access)
            : base(path, mode, access)
        {
        }
    }

    // Text file read line by line.
    public class CStreamReader : StreamReader, IStream
    {
        public CStreamReader(string path, Encoding encoding)
            : base(path, encoding)
        {
        }
    }

    // Text file written line by line; append false overwrites the file.
    public class CStreamWriter : StreamWriter, IStream
    {
        public CStreamWriter(string path, bool append, Encoding encoding)
            : base(path, append, encoding)
        {
        }
    }
}
