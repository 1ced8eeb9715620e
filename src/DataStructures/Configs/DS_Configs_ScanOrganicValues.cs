/*
 * Defines an empty configuration container, plus an element that pairs a species name with an
 * optional scan price.
 */
namespace EDExpedition.DataStructures.Configs
{
    public class DS_Configs_ScanOrganicValues
    {
        public DS_Configs_ScanOrganicValues()
        { }
    }

    public class DS_Configs_Config_ScanOrganicValues_Element
    {
        public string Spezies { get; set; }
        public long? PreisFuerScan { get; set; }
    }
}
