/*
 * Holds the list of commander names kept as configuration data.
 */
using System.Collections.Generic;

namespace EDExpedition.DataStructures.Configs
{
    public class DS_Configs_ConfigData
    {
        public List<string> Commanders { get; set; } = new List<string>();
    }
}
