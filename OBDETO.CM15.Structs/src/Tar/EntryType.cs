namespace OBDETO.CM15.Structs.Tar
{
   /// <summary>
   /// The archive entry type
   /// </summary>
   public enum EntryType : byte
   {
      /// <summary>
      /// A 'regular' file
      /// </summary>
      File = 0x00,
      /// <summary>
      /// A 'regular' file (aka FileObsolete)
      /// </summary>
      FileObsolete = 0x30,
      /// <summary>
      /// Entry is a hard link to another file system object
      /// </summary>
      HardLink = 0x31,
      /// <summary>
      /// Entry is a symbolic link to another file system object
      /// </summary>
      SymLink = 0x32,
      /// <summary>
      /// Character special file
      /// </summary>
      CharDevice = 0x33,
      /// <summary>
      /// Block special file
      /// </summary>
      BlockDevice = 0x34,
      /// <summary>
      /// Directory entry
      /// </summary>
      Directory = 0x35,
      /// <summary>
      /// FIFO special file
      /// </summary>
      Fifo = 0x36
   }
}
