using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace OBDETO.Data.TCC
{
    /// <summary>
    /// Хранилище библиотек TCC: системная библиотека (System.tcclib рядом с программой, только
    /// чтение) и пользовательская (User.tcclib в документах пользователя). Обе - XmlSerializer
    /// массива TCCLibrary (корень ArrayOfTCCLibrary, наследники через xsi:type).
    /// Загруженные библиотеки кэшируются по UniqueKey.
    /// </summary>
    public static class TCCLibraryManager
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(TCCLibrary[]));
        private static string fUserPath;

        /// <summary>Библиотеки по UniqueKey</summary>
        public static Dictionary<string, TCCLibrary> Cached { get; } = new Dictionary<string, TCCLibrary>();

        /// <summary>
        /// Перечитать обе библиотеки. Системные загружаются первыми, поэтому при совпадении
        /// UniqueKey пользовательская копия системной кривой пропускается.
        /// </summary>
        public static void Init(string systemPath, string userPath)
        {
            fUserPath = userPath;
            Clear();
            AddToCache(Load(systemPath), eTCCStorages.System);
            AddToCache(Load(userPath), eTCCStorages.User);
        }

        public static void Clear()
        {
            Cached.Clear();
        }

        public static TCCLibrary[] GetLibraries()
        {
            return Cached.Values.ToArray();
        }

        /// <summary>
        /// Прочитать файл библиотек; отсутствующий файл - пустой список.
        /// </summary>
        public static TCCLibrary[] Load(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return new TCCLibrary[0];
            using (var stream = File.OpenRead(path))
            {
                return (TCCLibrary[])Serializer.Deserialize(stream) ?? new TCCLibrary[0];
            }
        }

        /// <summary>
        /// Сохранить пользовательские библиотеки из списка (остальные хранилища не пишутся) в
        /// файл, заданный в Init, и обновить их в кэше.
        /// </summary>
        public static void Save(IEnumerable<TCCLibrary> libraries)
        {
            // The list may be Cached.Values itself, so it is copied before the cache changes.
            TCCLibrary[] user = libraries.Where(o => o.StorageType == eTCCStorages.User).ToArray();
            string dir = Path.GetDirectoryName(fUserPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            using (var stream = File.Create(fUserPath))
            {
                Serializer.Serialize(stream, user);
            }
            foreach (var key in Cached.Where(o => o.Value.StorageType == eTCCStorages.User).Select(o => o.Key).ToArray())
                Cached.Remove(key);
            AddToCache(user, eTCCStorages.User);
        }

        private static void AddToCache(IEnumerable<TCCLibrary> libraries, eTCCStorages storage)
        {
            foreach (var lib in libraries)
            {
                lib.StorageType = storage;
                if (!Cached.ContainsKey(lib.UniqueKey))
                    Cached.Add(lib.UniqueKey, lib);
            }
        }
    }
}
