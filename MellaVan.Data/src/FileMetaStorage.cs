/*
 * Stores metadata tables as entries of one zip archive, with a manifest entry recording the
 * format, the full flag, the version and per-table hashes. Create deletes any existing archive and
 * starts a fresh manifest; SaveTable then adds one entry per table type and records it in the
 * in-memory manifest, and SaveManifest must come last because it opens the existing archive and
 * writes that manifest into it. Open reads the manifest first so that LoadTable knows the format
 * and can check each text table's MD5 hash before parsing it. A tree override cache lives in a
 * separate binary entry, read through a type-restricting binder.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using CYDENOR.Common;
using System.Runtime.Serialization.Formatters.Binary;
using Ionic.Zip;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using System.Linq;

namespace MellaVan.Data
{
    internal class FileMetaStorage : IMetaStorage, IDisposable
    {
        /// <summary>
        /// Fixed entry name of the manifest; Open reads it and SaveManifest writes it.
        /// </summary>
        public const String MANIFEST_FILE = "Manifest.xml";

        private FileMetaStorage(String path)
        {
            FileInfo fi = new FileInfo(path);
            // Only the extension is checked, so the file need not exist yet, which Create relies
            // on.
            if (fi.Extension == null || !Helper.StrCmpI(fi.Extension, ".zip"))
                throw new Exception(@"Metabase storage container path must be *.zip-file");
            this.StoragePath = path;
        }
        public static FileMetaStorage Create(String path, eFileMetaStorageFormat format, Boolean full)
        {
            FileMetaStorage instance = new FileMetaStorage(path);
            // The snapshot starts from an empty container instead of adding to an older archive.
            if (File.Exists(path))
                File.Delete(path);
            instance.Manifest = new MetaSnapshotManifest() { Format = format, Full = full };
            return instance;
        }
        public static FileMetaStorage Open(String path)
        {
            FileMetaStorage instance = new FileMetaStorage(path);
            String str = DecompressString(path, MANIFEST_FILE);
            instance.Manifest = Helper.DeserializeFromString<MetaSnapshotManifest>(str);
            // A manifest that names no format is read as CSV.
            if (instance.Manifest.Format == eFileMetaStorageFormat.Unknown)
                instance.Manifest.Format = eFileMetaStorageFormat.CSV;
            return instance;
        }

        #region IMetaStorage
        public String StoragePath { get; private set; }
        public MetaSnapshotManifest Manifest { get; private set; }

        public void Dispose()
        {
        }
        #endregion

        private static String GetTableName(Type type)
        {
            // The entry name is the bare type name, e.g. FuncArg in the CSV format becomes
            // "FuncArg.csv".
            return type.Name;
        }
        private static String GetTableFileExtension(eFileMetaStorageFormat format)
        {
            switch (format)
            {
                case eFileMetaStorageFormat.XML: return ".xml";
                case eFileMetaStorageFormat.CSV: return ".csv";
                case eFileMetaStorageFormat.Binary: return ".bin";
                default: throw new Exception(Helper.Fill(@"Unsupported table format: {0}", format));
            }
        }
        private String GetTableFilename<T>()
            where T : class
        {
            String name = GetTableName(typeof(T));
            String fileName = Helper.Fill(@"{0}{1}", name, GetTableFileExtension(this.Manifest.Format) );
            return fileName;
        }
        
        internal void SaveTable<T>(List<T> list)
            where T : class, IIdObj, IBinarySerializable
        {
            String filename = GetTableFilename<T>();
            MetaSnapshotItem mitem = new MetaSnapshotItem(filename);

            switch (this.Manifest.Format)
            {
                case eFileMetaStorageFormat.XML:
                    {
                        String str = Helper.SerializeToString(list, false, false, true);

                        Compress(StoragePath, str, filename);
                        // The hash is MD5 over the UTF-8 bytes of the uncompressed text, which
                        // LoadTable recomputes and compares with the manifest.
                        mitem.Hash = Helper.CalcMD5Hash(UTF8Encoding.UTF8.GetBytes(str));
                    }
                    break;
                case eFileMetaStorageFormat.CSV:
                    {
                        // Tab is the separator, and LoadTable must read with the same one.
                        String str = CSVHelper.Save(list, '\t', false, true, false, this.Manifest.Full);

                        Compress(StoragePath, str, filename);
                        mitem.Hash = Helper.CalcMD5Hash(UTF8Encoding.UTF8.GetBytes(str));
                    }
                    break;
                case eFileMetaStorageFormat.Binary:
                    {
                        // Binary tables are written as raw bytes, and their manifest item gets no
                        // hash.
                        var data = BinarySerializerHelper.Serialize(list.ToArray(), this.Manifest.Full);

                        using (var zip = new ZipFile(StoragePath, UTF8Encoding.UTF8))
                        {
                            // Entries are stored without compression.
                            zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
                            zip.AddEntry(filename, data);
                            zip.Save();
                        }
                    }
                    break;
                default: throw new Exception(Helper.Fill(@"Unsupported table format: {0}", Manifest.Format));
            }

            // The item is recorded only in memory and reaches the archive when SaveManifest runs.
            Manifest.Items.Add(mitem);
        }
        
        private T[] LoadTable<T>()
            where T: class, IIdObj, IBinarySerializable, new()
        {
            String filename = GetTableFilename<T>();

            switch (this.Manifest.Format)
            {
                case eFileMetaStorageFormat.XML:
                    {
                        String str = DecompressString(StoragePath, filename);
                        // A mismatch with the hash stored in the manifest for this file name stops
                        // the load with an exception.
                        if (!Manifest.ValidateItem(filename, Helper.CalcMD5Hash(UTF8Encoding.UTF8.GetBytes(str))))
                            throw new Exception(Helper.Fill(@"Invalid table '{0}' hash", filename));

                        return Helper.DeserializeFromString<T[]>(str);
                    }
                case eFileMetaStorageFormat.CSV:
                    {
                        String str = DecompressString(StoragePath, filename);
                        if (!Manifest.ValidateItem(filename, Helper.CalcMD5Hash(UTF8Encoding.UTF8.GetBytes(str))))
                            throw new Exception(Helper.Fill(@"Invalid table '{0}' hash", filename));

                        return CSVHelper.Load<T>(ref str, '\t');
                    }
                case eFileMetaStorageFormat.Binary:
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // Decompress leaves the stream at position 0, so the deserializer
                            // reads from the start.
                            Decompress(StoragePath, filename, stream);
                            return BinarySerializerHelper.Deserialize<T>(stream);
                        }
                    }
                default: throw new Exception(Helper.Fill(@"Unsupported table format: {0}", Manifest.Format));
            }
        }

        private static void Decompress(string zipArchivePath, string zipEntryName, Stream stream)
        {
            using (var zip = ZipFile.Read(zipArchivePath))
            {
                // A missing entry raises an exception naming both the entry and the archive.
                var entry = zip[zipEntryName];
                if (entry == null)
                    throw new Exception(Helper.Fill("Decompression error: file '{0}' not exists in archive: '{1}'",
                        zipEntryName, zipArchivePath));
                entry.Extract(stream);
            }
            // Extract leaves the position at the end, and resetting it lets callers read the
            // content from the start.
            stream.Position = 0;
        }
        private static string DecompressString(string zipArchivePath, string zipEntryName)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                Decompress(zipArchivePath, zipEntryName, memory);
                // The reader uses its default encoding detection, UTF-8 unless a byte order mark
                // says otherwise, which matches the UTF-8 text written by Compress.
                using (StreamReader reader = new StreamReader(memory))
                    return reader.ReadToEnd();
            }
        }

        private static void Compress(string zipArchivePath, string content, string zipEntryName)
        {
            // Each call opens the archive at the given path, adds one entry and saves it back.
            using (var zip = new ZipFile(zipArchivePath, UTF8Encoding.UTF8))
            {
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
                zip.AddEntry(zipEntryName, content, UTF8Encoding.UTF8);
                zip.Save();
            }
        }

        #region IMetaStorage
        T[] IMetaStorage.QueryTable<T>()
        {
            return LoadTable<T>();
        }
        IDictionary<int, T> IMetaStorage.QueryTable2<T>()
        {
            var result = (this as IMetaStorage).QueryTable<T>();
            // ToDictionary throws if two rows share the same Id.
            return result.ToDictionary(o => o.Id, o => o);
        }
        
        public void SaveOvrCache(List<TreeOvrCache> list)
        {
            // The cache entry is always named TreeOvrCache.bin, whatever the manifest format, and
            // holds Helper.SerializeToBinary output.
            String filepath = Helper.Fill("{0}.bin", GetTableName(typeof(TreeOvrCache)));
            using (var zip = new ZipFile(StoragePath, UTF8Encoding.UTF8))
            {
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;

                var str = Helper.SerializeToBinary(list);
                zip.AddEntry(filepath, str);
                zip.Save();
            }
                
        }
        public List<TreeOvrCache> LoadOvrCache()
        {
            String filepath = Helper.Fill("{0}.bin", GetTableName(typeof(TreeOvrCache)));
            using (var zip = new ZipFile(StoragePath, UTF8Encoding.UTF8))
            {
                using (MemoryStream memory = new MemoryStream())
                {
                    var entry = zip[filepath];
                    if (entry == null)
                        throw new Exception(Helper.Fill("Decompression error: file '{0}' not exists in archive: '{1}'",
                            filepath, StoragePath));
                    entry.Extract(memory);
                    memory.Position = 0;
                    // The binder is assigned before Deserialize, so every type named in the stream
                    // passes through it.
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new OvrCacheBinder();
                    return (List<TreeOvrCache>)bf.Deserialize(memory);
                }
            }
        }
        public void SaveManifest(Version dbDataVer, Version obdetoMinVer)
        {
            // ZipFile.Read needs the archive to exist already, so at least one entry must have
            // been saved first.
            using (var zip = ZipFile.Read(StoragePath))
            {
                Manifest.Version = dbDataVer;
                Manifest.AppMinVersion = obdetoMinVer;
                // The version is also put in the archive comment, where it can be read without
                // parsing the manifest.
                zip.Comment = Manifest.Version.ToString();

                String str = Helper.SerializeToString(Manifest, false, false, true);
                zip.AddEntry(MANIFEST_FILE, str, System.Text.UTF8Encoding.UTF8);
                zip.Save();
            }
        }

        public Version MetadataVersion
        {
            get { return Manifest == null ? null : Manifest.Version; }
        }
        #endregion IMetaStorage

        /// <summary>
        /// Resolves each type named in the override cache stream and throws SerializationException
        /// for any type that cannot be found or that IsAllowed rejects.
        /// </summary>
        private sealed class OvrCacheBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type '" + typeName + "' is not allowed in the override cache");
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, and a generic fails if any type
                // argument fails; e.g. List<TreeOvrCache> passes because its argument comes from
                // the cache's assembly and List lives in System.Collections.Generic.
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (type.IsGenericType && type.GetGenericArguments().Any(o => !IsAllowed(o)))
                    return false;
                // Any type from the assembly of TreeOvrCache is accepted; beyond it only the core
                // library's primitives, enums, string, decimal, DateTime, TimeSpan, Guid, generic
                // collections and Nullable are, so Dictionary<string, Type> is refused because
                // Type is not on that list.
                if (type.Assembly == typeof(TreeOvrCache).Assembly)
                    return true;
                if (type.Assembly != typeof(object).Assembly)
                    return false;
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid)
                    || (type.IsGenericType && (type.Namespace == "System.Collections.Generic"
                        || type.GetGenericTypeDefinition() == typeof(Nullable<>)));
            }
        }
    }
}
