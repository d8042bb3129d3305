using System;
using System.IO;

namespace MellaVan.Data
{
    /// <summary>
    /// Запись таблицы метабазы, которая умеет писать и читать себя в двоичном виде.
    /// GetRecordObjVer - версия формата записи; она пишется в заголовок таблицы и передаётся
    /// в Deserialize как recVer, чтобы читать записи старых версий.
    /// </summary>
    public interface IBinarySerializable
    {
        void Serialize(BinaryWriter writer, bool full);
        void Deserialize(BinaryReader reader, int recVer, bool full);
        int GetRecordObjVer();
    }
}
