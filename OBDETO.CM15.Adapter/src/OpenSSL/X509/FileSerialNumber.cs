/*
 * Supplies increasing integer sequence numbers, either persisted in a text file shared across
 * processes or kept in memory.
 */
using System;
using System.IO;
using System.Threading;

namespace OpenSSL.X509
{
    public class FileSerialNumber : ISequenceNumber
    {
        public FileSerialNumber(string path)
        {
            this.path = path;
        }

        public int Next()
        {
            FileInfo file = new FileInfo(path);
            // Backslashes are swapped because Windows treats a backslash in a mutex name as a
            // namespace separator.
            string nameMutex = file.FullName.Replace('\\', '/');

            using (Mutex mtx = new Mutex(false, nameMutex))
            {
                mtx.WaitOne();
                try
                {

                // With no file yet, the first number is 1 and '1' is written; a file holding '41'
                // yields 42 and is rewritten as '42'.
                int id = 1;

                if (file.Exists)
                {
                    using (StreamReader reader = new StreamReader(file.FullName))
                    {
                        string text = reader.ReadToEnd();

                        id = Convert.ToInt32(text);
                        id++;
                    }
                }

                using (StreamWriter writer = new StreamWriter(file.FullName))
                    writer.Write(id.ToString());

                return id;
                }
                finally
                {
                    // Runs even when the content fails to parse, so other callers are not left
                    // blocked.
                    mtx.ReleaseMutex();
                }
            }

        }

        private string path;
    }

    public class SimpleSerialNumber : ISequenceNumber
    {
        public SimpleSerialNumber()
        {
            this.seq = 0;
        }
        public SimpleSerialNumber(int seed)
        {
            this.seq = seed;
        }
        public int Next()
        {
            // Pre-increment means the first call returns seed + 1, which is 1 by default.
            return (++this.seq);
		}

        private int seq;
    }
}
