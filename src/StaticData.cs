namespace EDExpedition
{
    using EDExpedition.DataStructures.Configs;

    /// <summary>
    /// State shared by the window, the journal handler and the modules.
    /// </summary>
    public static class StaticData
    {
        public static FormMain FormMain { get; set; }
        public static string JournalPathMain { get; set; }
        public static string SelectedCommander { get; set; }
        public static DS_Configs_ConfigData ConfigData { get; set; } = new DS_Configs_ConfigData();
    }
}
