namespace EDExpedition.Modules
{
    using EDExpedition.DataStructures.Configs;
    using EDExpedition.DataStructures.Events;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the completed organic scans and their value in the main window.
    /// </summary>
    public static class Module_Exobiology
    {
        private static List<DS_Configs_Config_ScanOrganicValues_Element> scanOrganicValues;

        /// <summary>
        /// Called on the parsing worker thread for each ScanOrganic event; only the completed
        /// scan ("Analyse") adds a row.
        /// </summary>
        public static void LoadData_Exobiology(DS_Events_ScanOrganic pEvent)
        {
            if (pEvent.ScanType != "Analyse")
                return;

            if (scanOrganicValues == null)
                scanOrganicValues = JsonConvert.DeserializeObject<List<DS_Configs_Config_ScanOrganicValues_Element>>(
                    File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScanOrganicValues.json")));

            long? value = scanOrganicValues.FirstOrDefault(v => v.Spezies == pEvent.Species_Localised)?.PreisFuerScan;

            StaticData.FormMain.Invoke(new Action(() =>
            {
                DataGridView dgvExobiology = (DataGridView)StaticData.FormMain.Controls.Find("dgvExobiology", true).First();
                dgvExobiology.Rows.Add(pEvent.timestamp, pEvent.Species_Localised, value);
                StaticData.FormMain.Controls.Find("lblExobiology_Total", true).First().Text =
                    dgvExobiology.Rows.Cast<DataGridViewRow>().Sum(r => r.Cells["colExobiology_Value"].Value as long? ?? 0).ToString();
            }));
        }
    }
}
