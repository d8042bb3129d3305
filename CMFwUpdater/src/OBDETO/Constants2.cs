namespace OBDETO
{
    // <summary>
    // Общие для всех проектов константы.
    // В этом классе не описываются константы, зависящие от места использования!
    // </summary>
    internal static class Constants2
    {
        // <summary>
        // Версия сборки.
        // </summary>
        internal const string VerString = "3.8.0.0";
    }
}
