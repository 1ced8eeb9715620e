namespace EDExpedition.JournalEventProcessor.Events
{
    using EDExpedition.DataStructures.Events;

    /// <summary>
    /// Hands each ScanOrganic journal event on to the modules that subscribed to it.
    /// </summary>
    public static class JEP_Events_ScanOrganic
    {
        public delegate void EventScanOrganicHandler(DS_Events_ScanOrganic pEvent);

        public static event EventScanOrganicHandler EventScanOrganic;

        public static void OnEvent(DS_Events_ScanOrganic pEvent)
        {
            EventScanOrganic?.Invoke(pEvent);
        }
    }
}
