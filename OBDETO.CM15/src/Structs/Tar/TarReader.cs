using System;
using System.IO;
using System.Text;

namespace OBDETO.CM15.Structs.Tar
{
   /// <summary>
   /// Sequential reader of a ustar/v7 tar archive (512-byte blocks). MoveNext positions the reader
   /// at the next entry and fills FileInfo; Read copies that entry's data (or its first bytes).
   /// </summary>
   public class TarReader
   {
      private const int BLOCK = 512;

      private readonly Stream _inStream;
      private readonly byte[] _buffer = new byte[BLOCK];
      private long _remainingBytesInFile;
      private TarHeader _header;

      public TarReader(Stream tarredData)
      {
         if (tarredData == null) throw new ArgumentNullException("tarredData");
         _inStream = tarredData;
      }

      /// <summary>
      /// The header of the entry the reader stands at
      /// </summary>
      public ITarHeader FileInfo { get { return _header; } }

      /// <summary>
      /// Moves to the next entry. Data of the current entry not read so far is skipped (skipData
      /// only says so explicitly). Returns false at the end of the archive (two zero blocks or the
      /// end of the stream).
      /// </summary>
      public bool MoveNext(bool skipData)
      {
         if (_remainingBytesInFile > 0)
            SkipData();

         int read = ReadBlock(_buffer);
         if (read == 0)
            return false;
         if (read < BLOCK)
            throw new EndOfStreamException("Unexpected end of tar header block");

         if (IsZeroBlock(_buffer))
         {
            // Archive end is marked by zero blocks
            return false;
         }

         _header = TarHeader.Parse(_buffer);
         _remainingBytesInFile = _header.SizeInBytes;
         if (_header.EntryType == EntryType.Directory)
            _remainingBytesInFile = 0;
         return true;
      }

      /// <summary>
      /// Copies all data of the current entry to the destination
      /// </summary>
      public void Read(Stream dataDestination)
      {
         Read(dataDestination, long.MaxValue);
      }

      /// <summary>
      /// Copies at most maxBytes of the current entry's data to the destination; the rest of the
      /// entry is skipped, so the reader stays on the block boundary of the next header.
      /// </summary>
      public void Read(Stream dataDestination, long maxBytes)
      {
         long toCopy = Math.Min(maxBytes, _remainingBytesInFile);
         while (_remainingBytesInFile > 0)
         {
            int read = ReadBlock(_buffer);
            if (read < BLOCK)
               throw new EndOfStreamException(string.Format("Unexpected end of data of '{0}'", _header.FileName));
            int inBlock = (int)Math.Min(BLOCK, _remainingBytesInFile);
            if (toCopy > 0)
            {
               int n = (int)Math.Min(inBlock, toCopy);
               dataDestination.Write(_buffer, 0, n);
               toCopy -= n;
            }
            _remainingBytesInFile -= inBlock;
         }
      }

      private void SkipData()
      {
         Read(Stream.Null, 0);
      }

      private int ReadBlock(byte[] block)
      {
         int total = 0;
         while (total < BLOCK)
         {
            int n = _inStream.Read(block, total, BLOCK - total);
            if (n <= 0)
               break;
            total += n;
         }
         return total;
      }

      private static bool IsZeroBlock(byte[] block)
      {
         foreach (var b in block)
            if (b != 0)
               return false;
         return true;
      }

      /// <summary>
      /// The fields of a ustar header block; numbers are octal ASCII.
      /// </summary>
      private sealed class TarHeader : ITarHeader
      {
         private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

         public string FileName { get; set; }
         public int Mode { get; set; }
         public int UserId { get; set; }
         public string UserName { get; set; }
         public int GroupId { get; set; }
         public string GroupName { get; set; }
         public long SizeInBytes { get; set; }
         public DateTime LastModification { get; set; }
         public int HeaderSize { get { return BLOCK; } }
         public EntryType EntryType { get; set; }

         public static TarHeader Parse(byte[] b)
         {
            var h = new TarHeader();
            h.FileName = Str(b, 0, 100);
            h.Mode = (int)Octal(b, 100, 8);
            h.UserId = (int)Octal(b, 108, 8);
            h.GroupId = (int)Octal(b, 116, 8);
            h.SizeInBytes = Octal(b, 124, 12);
            h.LastModification = Epoch.AddSeconds(Octal(b, 136, 12)).ToLocalTime();
            long chksum = Octal(b, 148, 8);
            if (chksum != CalcChecksum(b))
               throw new InvalidDataException(string.Format("Tar header checksum of '{0}' is wrong", h.FileName));
            h.EntryType = (EntryType)b[156];
            bool ustar = Str(b, 257, 6).StartsWith("ustar");
            if (ustar)
            {
               h.UserName = Str(b, 265, 32);
               h.GroupName = Str(b, 297, 32);
               var prefix = Str(b, 345, 155);
               if (prefix.Length > 0)
                  h.FileName = prefix + "/" + h.FileName;
            }
            return h;
         }

         private static long CalcChecksum(byte[] b)
         {
            long sum = 0;
            for (int i = 0; i < BLOCK; i++)
               sum += (i >= 148 && i < 156) ? (byte)' ' : b[i];
            return sum;
         }

         private static string Str(byte[] b, int offset, int len)
         {
            int end = offset;
            while (end < offset + len && b[end] != 0)
               end++;
            return Encoding.ASCII.GetString(b, offset, end - offset);
         }

         private static long Octal(byte[] b, int offset, int len)
         {
            var s = Str(b, offset, len).Trim(' ', '\0');
            return s.Length == 0 ? 0 : Convert.ToInt64(s, 8);
         }
      }
   }
}
