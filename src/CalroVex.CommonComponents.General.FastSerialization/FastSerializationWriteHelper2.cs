/*
 * Writes a record header before the content and patches its byte count in afterwards, so PreWrite
 * must precede the content and PostWrite follow it, both on the same writer.
 */
using System.IO;

namespace CalroVex.CommonComponents.General.FastSerialization
{
    /// <summary>
    /// Writes a record's header: id, version and the byte count of the content written after it.
    /// </summary>
    public class FastSerializationWriteHelper2
    {
        private readonly short _id;
        private readonly byte _version;
        private readonly BinaryWriter _writer;
        private long _byteCountPosition;

        public FastSerializationWriteHelper2(short id, byte version, BinaryWriter writer)
        {
            _id = id;
            _version = version;
            _writer = writer;
        }

        public void PreWrite()
        {
            _writer.Write(_id);
            _writer.Write(_version);
            _byteCountPosition = _writer.BaseStream.Position;
            // Four zero bytes reserve the count; PostWrite comes back to the saved position.
            _writer.Write(0);
        }

        public void PostWrite()
        {
            var stream = _writer.BaseStream;
            var end = stream.Position;
            stream.Position = _byteCountPosition;
            // The count leaves out its own four bytes: a header at position 0 saves position 3,
            // and with no content end is 7, so 7 - 3 - 4 = 0 is written.
            _writer.Write((int)(end - _byteCountPosition - sizeof(int)));
            stream.Position = end;
        }
    }
}
