namespace OBDETO.Localization
{
    /// <summary>Untranslated message texts, grouped by part and class.</summary>
    public static class TP
    {
        public static class CM15
        {
            public static class CM15Session
            {
                public const string PARSING_RESPONSE_IS_NOT_IMPLEMENTED_S = "Parsing of the response is not implemented: {0}";
            }
        }
    }
}
