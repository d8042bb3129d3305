using System;

namespace VALVIZODelete
{
    class Program
    {
        static void Main(string[] args)
        {
            string dirpath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                         + @"\VALVIZO";
            System.IO.Directory.Delete(dirpath, recursive: true);
        }
    }
}
