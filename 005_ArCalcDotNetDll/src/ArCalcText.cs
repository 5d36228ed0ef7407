namespace ArCalcDotNetDll
{
    /// <summary>
    /// Texts of the ArCalc dialogs and trees that are not set by a designer: questions, menu items
    /// and node names. Texts with {0} take the name they speak of.
    /// </summary>
    public static class ArCalcText
    {
        public const string IDS_MSGBOX_TITLE_QUESTION = "Frage";
        public const string IDS_SURE = "Sind Sie sicher?";
        public const string IDS_NO_VARIANT = "Das Projekt hat keine weitere Variante.";
        public const string IDS_COST_ELEMENTS = "Kostenelemente";
        public const string IDS_DEL_ASSIGN_QUESTION = "Soll die Zuordnung gelöscht werden?";
        public const string IDS_NEW_GROUP = "Neue Gruppe";
        public const string IDS_NEW_SYNONYM = "Neues Synonym";
        public const string IDS_CHANGE_DESC = "Umbenennen";
        public const string IDS_DEL_ELEM = "Löschen";
        public const string IDS_MATERIALS = "Materialien";
        public const string IDS_NAMES = "Namen";
        public const string IDS_ADD_VALUES_QUESTION = "Sollen die gewählten Werte der Gruppe \"{0}\" zugeordnet werden?";
        public const string IDS_ERROR_NAME_EXISTS = "Der Name \"{0}\" ist bereits vergeben.";
    }
}
