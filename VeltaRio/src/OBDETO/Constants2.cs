namespace OBDETO
{
    //! @cond
 
    // Версия включает изменения в одном из модулей или во всех модулях ПО

    // пример присвоения значений
    // 1) версия такая: 3.7.0.1 - это значит, что POS_LITE обрел версию 3, RC5 версии 7, OBDETO_NT версии 0, OBDETO_NT_AGENT версии 1
    // 2) версия такая: 3.7.0.0 - это значит, что POS_LITE обрел версию 3, RC5 версии 7, OBDETO_NT версии 0, OBDETO_NT_AGENT такой же, как и в POS_LITE
    internal static class Constants2
    {
        /// <summary>
        /// Four dot-separated parts, one per module in the order listed above; changing one part
        /// signals that module changed.
        /// </summary>
        internal const string VerString = "3.8.0.0"; // версия модуля POS-Lite
    }

    //! @endcond
 
}
