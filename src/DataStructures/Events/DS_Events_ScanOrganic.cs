/*
 * Holds one ScanOrganic journal entry, filled when JournalHandler.Parse converts the entry's
 * JObject with ToObject.
 */
namespace EDExpedition.DataStructures.Events
{
    using System;

    public class DS_Events_ScanOrganic
    {        
        /// <summary>
        /// These members are nullable, so a member the entry omits stays null rather than reading
        /// as zero.
        /// </summary>
        public DateTime? timestamp { get; set; }
        public string ScanType { get; set; }
        public string Genus { get; set; }
        public string Genus_Localised { get; set; }
        public string Species { get; set; }
        public string Species_Localised { get; set; }
        public long? SystemAddress { get; set; }
        public int? Body { get; set; }
    }
}
