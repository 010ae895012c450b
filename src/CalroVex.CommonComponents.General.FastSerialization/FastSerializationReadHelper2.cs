using System.IO;

namespace CalroVex.CommonComponents.General.FastSerialization
{
    /// <summary>
    /// Reads a record's header and checks that the record is the owner's own and not newer than it.
    /// </summary>
    public class FastSerializationReadHelper2
    {
        private readonly short _id;
        private readonly byte _version;
        private readonly BinaryReader _reader;
        private readonly IFastSerializationLog _log;
        private readonly object _owner;
        private long _end;

        public FastSerializationReadHelper2(short id, byte version, BinaryReader reader, IFastSerializationLog log, object owner)
        {
            _id = id;
            _version = version;
            _reader = reader;
            _log = log;
            _owner = owner;
        }

        public bool PreRead(out byte version, out int byteCount)
        {
            var stream = _reader.BaseStream;
            var start = stream.Position;
            var id = _reader.ReadInt16();
            version = _reader.ReadByte();
            byteCount = _reader.ReadInt32();
            _end = stream.Position + byteCount;
            if (id == _id && version <= _version)
                return (true);

            _log?.Log($"{_owner}: record id {id} version {version} refused, expected id {_id} version {_version} or older");
            stream.Position = start;
            return (false);
        }

        /// <summary>
        /// Moves to the end of the record, past any content a newer writer added.
        /// </summary>
        public void PostRead()
        {
            _reader.BaseStream.Position = _end;
        }
    }
}
