/*
 * Stands in for the device's binary file library: byte reads and writes on a stream, and images
 * stored one after another in a file.
 *
 * Image record format (phases.dat is written in it): each record is a 4-byte little-endian Int32
 * byte count followed by that many bytes of an image file (GIF, PNG or JPEG). RetrieveImage reads
 * the record at the stream's position and leaves the position at the next one.
 */
using System.Drawing;
using System.IO;

namespace BinaryFile
{
    public class BinaryFile
    {
        private readonly Stream stream;

        // The program passes true or false as the second argument; none of the members it calls
        // depends on it.
        public BinaryFile(Stream stream, bool flag)
        {
            this.stream = stream;
        }

        // Returns the number of bytes read, 0 at the end of the stream.
        public int ReadBytes(byte[] buffer, int count)
        {
            return stream.Read(buffer, 0, count);
        }

        public void WriteBytes(byte[] buffer, int start, int count)
        {
            stream.Write(buffer, start, count);
        }

        public Bitmap RetrieveImage()
        {
            // The reader is not disposed: that would close the caller's stream.
            BinaryReader reader = new BinaryReader(stream);
            byte[] data = reader.ReadBytes(reader.ReadInt32());
            // GDI+ reads the image from its stream for as long as the bitmap lives.
            return new Bitmap(new MemoryStream(data));
        }
    }
}
