namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Values of the LANGUAGE_STATE column of language-dependent records: a record saved for the
    /// language, or one that hides the record of its parent language.
    /// </summary>
    public static class LanguageState
    {
        public const int SaveRec = 0;
        public const int DeleteRec = 1;
    }
}
