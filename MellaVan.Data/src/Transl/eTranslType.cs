namespace MellaVan.Data.Transl
{
    /// <summary>
    /// Вид переводимой строки
    /// </summary>
    public enum eTranslType
    {
        Enum = 1,
        EnumVal = 2,
        Struct = 3,
        StructMember = 4,
        Units = 5,
        HardCodeExpr = 6,
        UserInterface = 7,
    }
}
