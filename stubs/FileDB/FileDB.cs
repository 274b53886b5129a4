// Stand-in for the FileDB library (Numeria.IO): a small store of named entries kept in one file.
// Written for this project from the calls of LocalPersisterStorageWithFileDb; only those members exist.
// File layout: a header ("FileDB" and the format version byte 1), then one record per stored entry:
//   [byte live][16 bytes id][int32 name length][name UTF-8][int64 data length][data]
// Delete clears the live byte; Shrink rewrites the file with the live records only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Numeria.IO
{
    /// <summary>Stand-in: what the store returns for one entry.</summary>
    public class EntryInfo
    {
        public EntryInfo(Guid id, string fileName, long fileLength)
        {
            ID = id;
            FileName = fileName;
            FileLength = fileLength;
        }

        public Guid ID { get; private set; }
        public string FileName { get; private set; }
        public long FileLength { get; private set; }
    }

    /// <summary>Stand-in: a store of entries (file name + content) in a single file.</summary>
    public class FileDB : IDisposable
    {
        private static readonly byte[] Header = { (byte)'F', (byte)'i', (byte)'l', (byte)'e', (byte)'D', (byte)'B', 1 };

        private readonly string _path;
        private readonly FileAccess _access;
        private FileStream _stream;

        public FileDB(string path, FileAccess access)
        {
            _path = path;
            _access = access;
            Open();
        }

        public static void CreateEmptyFile(string path)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                fs.Write(Header, 0, Header.Length);
            }
        }

        public EntryInfo Store(string fileName, Stream input)
        {
            if (fileName == null) throw new ArgumentNullException("fileName");
            if (input == null) throw new ArgumentNullException("input");
            if (_access == FileAccess.Read) throw new InvalidOperationException("FileDB opened read-only.");

            var id = Guid.NewGuid();
            var name = Encoding.UTF8.GetBytes(fileName);

            _stream.Seek(0, SeekOrigin.End);
            var writer = new BinaryWriter(_stream, Encoding.UTF8);
            writer.Write((byte)1);
            writer.Write(id.ToByteArray());
            writer.Write(name.Length);
            writer.Write(name);
            long lengthPosition = _stream.Position;
            writer.Write(0L);
            long length = 0;
            var buffer = new byte[81920];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                _stream.Write(buffer, 0, read);
                length += read;
            }
            long end = _stream.Position;
            _stream.Position = lengthPosition;
            writer.Write(length);
            _stream.Position = end;
            _stream.Flush();

            return new EntryInfo(id, fileName, length);
        }

        public bool Delete(Guid id)
        {
            if (_access == FileAccess.Read) throw new InvalidOperationException("FileDB opened read-only.");

            foreach (var record in Scan())
            {
                if (record.Info.ID != id) continue;
                _stream.Position = record.Offset;
                _stream.WriteByte(0);
                _stream.Flush();
                return true;
            }
            return false;
        }

        public EntryInfo[] ListFiles()
        {
            var list = new List<EntryInfo>();
            foreach (var record in Scan())
                list.Add(record.Info);
            return list.ToArray();
        }

        public EntryInfo Read(Guid id, Stream output)
        {
            foreach (var record in Scan())
            {
                if (record.Info.ID != id) continue;
                _stream.Position = record.DataOffset;
                Copy(_stream, output, record.Info.FileLength);
                return record.Info;
            }
            return null;
        }

        /// <summary>Rewrites the file with the live entries only.</summary>
        public void Shrink()
        {
            var tempPath = _path + ".shrink";
            using (var target = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                target.Write(Header, 0, Header.Length);
                var writer = new BinaryWriter(target, Encoding.UTF8);
                foreach (var record in Scan())
                {
                    var name = Encoding.UTF8.GetBytes(record.Info.FileName);
                    writer.Write((byte)1);
                    writer.Write(record.Info.ID.ToByteArray());
                    writer.Write(name.Length);
                    writer.Write(name);
                    writer.Write(record.Info.FileLength);
                    writer.Flush();
                    _stream.Position = record.DataOffset;
                    Copy(_stream, target, record.Info.FileLength);
                }
            }
            _stream.Dispose();
            File.Copy(tempPath, _path, true);
            File.Delete(tempPath);
            Open();
        }

        public void Dispose()
        {
            if (_stream == null) return;
            _stream.Dispose();
            _stream = null;
        }

        private void Open()
        {
            _stream = new FileStream(_path, FileMode.Open, _access, FileShare.ReadWrite);
            var header = new byte[Header.Length];
            if (_stream.Read(header, 0, header.Length) != header.Length || !IsHeader(header))
            {
                _stream.Dispose();
                throw new InvalidDataException("Not a FileDB file: " + _path);
            }
        }

        private static bool IsHeader(byte[] header)
        {
            for (int i = 0; i < Header.Length; i++)
                if (header[i] != Header[i]) return false;
            return true;
        }

        private IEnumerable<Record> Scan()
        {
            var reader = new BinaryReader(_stream, Encoding.UTF8);
            long position = Header.Length;
            long fileLength = _stream.Length;
            while (position < fileLength)
            {
                _stream.Position = position;
                byte live = reader.ReadByte();
                var id = new Guid(reader.ReadBytes(16));
                int nameLength = reader.ReadInt32();
                var name = Encoding.UTF8.GetString(reader.ReadBytes(nameLength));
                long length = reader.ReadInt64();
                long dataOffset = _stream.Position;
                var record = new Record { Offset = position, DataOffset = dataOffset, Info = new EntryInfo(id, name, length) };
                position = dataOffset + length;
                if (live == 1) yield return record;
            }
        }

        private static void Copy(Stream source, Stream target, long count)
        {
            var buffer = new byte[81920];
            while (count > 0)
            {
                int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
                if (read <= 0) throw new EndOfStreamException();
                target.Write(buffer, 0, read);
                count -= read;
            }
        }

        private class Record
        {
            public long Offset;
            public long DataOffset;
            public EntryInfo Info;
        }
    }
}
