namespace OBDETO.CM15.Structs.Tar
{
   /// <summary>
   /// Interface used to let a class implementation represent a stream to write 
   /// data to.
   /// </summary>
   public interface IArchiveDataWriter
   {
      /// <summary>
      /// Writes up to count bytes from the provided buffer and returns
      /// how many bytes were actually written.
      /// </summary>
      /// <param name="buffer"></param>
      /// <param name="count"></param>
      /// <returns>Count of bytes written, which could be less than 'count'</returns>
      int Write(byte[] buffer, int count);

      /// <summary>
      /// Returns a value indicating if data can be written to the 
      /// stream
      /// </summary>
      bool CanWrite { get; }
   }

   /// <summary>
   /// Interface that acts as a wrapper around an header implementation. 
   /// </summary>
   public interface ITarHeader
   {
      /// <summary>
      /// The filename of an archive entry
      /// </summary>
      string FileName { get; set; }

      /// <summary>
      /// The file mode
      /// </summary>
      int Mode { get; set; }

      /// <summary>
      /// The user's id
      /// </summary>
      int UserId { get; set; }

      /// <summary>
      /// The user name
      /// </summary>
      string UserName { get; set; }

      /// <summary>
      /// The group id
      /// </summary>
      int GroupId { get; set; }

      /// <summary>
      /// The group name
      /// </summary>
      string GroupName { get; set; }

      /// <summary>
      /// The size in bytes of the file
      /// </summary>
      long SizeInBytes { get; set; }

      /// <summary>
      /// Gets or sets the last modification time
      /// </summary>
      System.DateTime LastModification { get; set; }

      /// <summary>
      /// Returns the size of the header in bytes
      /// </summary>
      int HeaderSize { get; }

      /// <summary>
      /// The entry type
      /// </summary>
      EntryType EntryType { get; set; }
   }
}
