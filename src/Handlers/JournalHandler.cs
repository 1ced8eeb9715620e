/*
 * Scans the *.log files in StaticData.JournalPathMain that were created on or after a given time,
 * reading each file as a run of JSON objects. Parse forwards ScanOrganic entries to
 * JEP_Events_ScanOrganic.OnEvent, and it stops reading a file once a Commander entry names someone
 * other than StaticData.SelectedCommander. FindAllCommanders reads the same files but collects the
 * distinct commander names instead. Both methods report progress on the form passed to the
 * constructor through Invoke, so they can run on a worker thread, and both swallow every
 * exception. Init, a static call, subscribes Module_Exobiology.LoadData_Exobiology to the scan
 * event.
 */
namespace EDExpedition.Handlers
{
    using EDExpedition.JournalEventProcessor.Events;
    using EDExpedition.Modules;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class JournalHandler
    {
        /// <summary>
        /// This must be a FormMain, because every progress update casts it. A wrong type throws
        /// inside the try blocks and is silently swallowed.
        /// </summary>
        private object sender;

        public JournalHandler(object pSender)
        {
            this.sender = pSender;
        }

        public static void Init()
        {
            // Each call adds a new delegate, so calling Init twice makes LoadData_Exobiology run
            // twice for each raised event.
            JEP_Events_ScanOrganic.EventScanOrganic += new JEP_Events_ScanOrganic.EventScanOrganicHandler(Module_Exobiology.LoadData_Exobiology);
        }

        public void Parse(DateTime pStartDateTime)
        {
            try
            {
                // The text box is taken from StaticData.FormMain, not from sender. If no control
                // has that name, First throws and the outer catch ends the whole parse before any
                // file is read.
                TextBox tbCurrentJournalPath = (TextBox)StaticData.FormMain.Controls.Find("tbCurrentJournalPath", true).First();

                DirectoryInfo di = new DirectoryInfo(StaticData.JournalPathMain);
                // The filter uses each file's local creation time, so a file created before
                // pStartDateTime is skipped even if it was written to later.
                var journalFiles = di.GetFiles("*.log").Where(f => f.CreationTime >= pStartDateTime).ToList();
                int totalFiles = journalFiles.Count;
                // Invoke runs synchronously on the UI thread, so each closure below reads
                // progressedFiles at its current value. The bar's Maximum is set to the file
                // count.
                int progressedFiles = 0;

                ((FormMain)sender).Invoke(new Action(() =>
                {
                    ((FormMain)sender).Controls.Find("pgbExobiology_ProgressParseJournals", true).OfType<ProgressBar>().First().Value = 0;
                    ((FormMain)sender).Controls.Find("pgbExobiology_ProgressParseJournals", true).OfType<ProgressBar>().First().Maximum = journalFiles.Count;
                }));

                foreach (FileInfo journalFile in journalFiles)
                {
                    // This try covers one file. A read or JSON error, or a Commander entry without
                    // Name, abandons the rest of that file, but the count below still advances.
                    try
                    {
                        tbCurrentJournalPath.Invoke(new Action(() => { tbCurrentJournalPath.Text = journalFile.FullName; }));

                        var jsonString = File.ReadAllText(journalFile.FullName);

                        // SupportMultipleContent lets one reader walk consecutive top-level JSON
                        // objects, one journal entry after another. Read moves to the start of
                        // each object and Deserialize consumes it.
                        using (JsonReader jr = new JsonTextReader(new StringReader(jsonString)) { SupportMultipleContent = true })
                        {
                            var allGood = true;

                            JsonSerializer js = new JsonSerializer();
                            while (jr.Read())
                            {
                                var journalEntry = js.Deserialize<JObject>(jr);
                                // An entry without an event property gives null here and matches
                                // no case.
                                string eventString = journalEntry["event"]?.Value<string>();
                                switch (eventString)
                                {
                                    case "Commander":
                                        {
                                            var commander = journalEntry["Name"].Value<string>();
                                            // Example: a file whose Commander entry names someone
                                            // else sets allGood to false. ScanOrganic entries read
                                            // before that entry were already forwarded, and the
                                            // rest of the file is skipped.
                                            if (commander != StaticData.SelectedCommander)
                                            {
                                                allGood = false;
                                            }
                                            break;
                                        }
                                    case "ScanOrganic":
                                        {
                                            var journalEvent = journalEntry.ToObject<DataStructures.Events.DS_Events_ScanOrganic>();
                                            JEP_Events_ScanOrganic.OnEvent(journalEvent);
                                            break;
                                        }
                                }

                                if (!allGood)
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    { }

                    // The count is taken after the catch, so a failed file still moves the label
                    // and the bar. With three files where the second throws, the label shows 1/3,
                    // 2/3, 3/3.
                    progressedFiles++;
                    ((FormMain)sender).Invoke(new Action(() =>
                    {
                        ((FormMain)sender).Controls.Find("lblExobiology_ProgressParseJournals", true).OfType<Label>().First().Text = string.Format("{0}/{1}", progressedFiles, totalFiles);
                    }));

                    ((FormMain)sender).Invoke(new Action(() =>
                    {
                        ((FormMain)sender).Controls.Find("pgbExobiology_ProgressParseJournals", true).OfType<ProgressBar>().First().Value++;
                    }));
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Walks the same files as Parse but only collects Commander names, case-sensitively and
        /// without duplicates, in the order they are first seen. On any failure it returns whatever
        /// was gathered so far.
        /// </summary>
        public List<string> FindAllCommanders(DateTime pStartDateTime)
        {
            var returnVal = new List<string>();
            try
            {
                TextBox tbCurrentJournalPath = (TextBox)StaticData.FormMain.Controls.Find("tbCurrentJournalPath", true).First();

                DirectoryInfo di = new DirectoryInfo(StaticData.JournalPathMain);
                var journalFiles = di.GetFiles("*.log").Where(f => f.CreationTime >= pStartDateTime).ToList();
                int totalFiles = journalFiles.Count;
                int progressedFiles = 0;

                ((FormMain)sender).Invoke(new Action(() =>
                {
                    ((FormMain)sender).Controls.Find("pgbExobiology_ProgressParseJournals", true).OfType<ProgressBar>().First().Value = 0;
                    ((FormMain)sender).Controls.Find("pgbExobiology_ProgressParseJournals", true).OfType<ProgressBar>().First().Maximum = journalFiles.Count;
                }));

                foreach (FileInfo journalFile in journalFiles)
                {
                    try
                    {
                        tbCurrentJournalPath.Invoke(new Action(() => { tbCurrentJournalPath.Text = journalFile.FullName; }));

                        var jsonString = File.ReadAllText(journalFile.FullName);

                        using (JsonReader jr = new JsonTextReader(new StringReader(jsonString)) { SupportMultipleContent = true })
                        {
                            // Nothing sets this to false here, so every entry of each file is
                            // read.
                            var allGood = true;

                            JsonSerializer js = new JsonSerializer();
                            while (jr.Read())
                            {
                                var journalEntry = js.Deserialize<JObject>(jr);
                                string eventString = journalEntry["event"]?.Value<string>();
                                switch (eventString)
                                {
                                    case "Commander":
                                        {
                                            if (!returnVal.Contains(journalEntry["Name"].Value<string>()))
                                            { returnVal.Add(journalEntry["Name"].Value<string>()); }
                                            break;
                                        }
                                }

                                if (!allGood)
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    { }

                    progressedFiles++;
                    ((FormMain)sender).Invoke(new Action(() =>
                    {
                        ((FormMain)sender).Controls.Find("lblExobiology_ProgressParseJournals", true).OfType<Label>().First().Text = string.Format("{0}/{1}", progressedFiles, totalFiles);
                    }));

                    ((FormMain)sender).Invoke(new Action(() =>
                    {
                        ((FormMain)sender).Controls.Find("pgbExobiology_ProgressParseJournals", true).OfType<ProgressBar>().First().Value++;
                    }));
                }
            }
            catch (Exception)
            { }

            return returnVal;
        }
    }
}
