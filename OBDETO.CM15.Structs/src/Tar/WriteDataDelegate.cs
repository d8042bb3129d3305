namespace OBDETO.CM15.Structs.Tar
{
   /// <summary>
   /// Delegate type to represent a method that will use 
   /// a TarArchive to write data
   /// </summary>
   /// <param name="writer">The writer the should handle the data</param>
   public delegate void WriteDataDelegate(IArchiveDataWriter writer);
}
