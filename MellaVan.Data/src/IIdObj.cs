using System;

namespace MellaVan.Data
{
    /// <summary>
    /// Объект метабазы с целочисленным ключом (Id строки таблицы)
    /// </summary>
    public interface IIdObj
    {
        int Id { get; }
    }
}
