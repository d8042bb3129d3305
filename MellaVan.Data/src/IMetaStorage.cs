using System;
using System.Collections.Generic;
using MellaVan.Data.Dto;

namespace MellaVan.Data
{
    /// <summary>
    /// Хранилище таблиц метабазы (zip-снапшот или база данных)
    /// </summary>
    internal interface IMetaStorage
    {
        /// <summary>
        /// Все строки таблицы T
        /// </summary>
        T[] QueryTable<T>() where T : class, IIdObj, IBinarySerializable, new();

        /// <summary>
        /// Все строки таблицы T с ключом Id
        /// </summary>
        IDictionary<int, T> QueryTable2<T>() where T : class, IIdObj, IBinarySerializable, new();

        /// <summary>
        /// Версия данных хранилища
        /// </summary>
        Version MetadataVersion { get; }

        /// <summary>
        /// Кэш деревьев, зависящих от оверрайдов
        /// </summary>
        List<TreeOvrCache> LoadOvrCache();
    }
}
