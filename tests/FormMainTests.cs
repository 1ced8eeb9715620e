/*
 * Two UI tests build journal files in a temporary folder, point StaticData at it and drive a shown
 * FormMain. Each test queues its body through WithForm onto the single STA thread started by the
 * static constructor. There, ClickAndWait pumps messages until the expected UI state appears.
 * WithForm then deletes the folder and rethrows any failure on the xUnit thread, so assertions
 * made on the UI thread still fail the test.
 */
namespace EDExpedition.Tests
{
    using EDExpedition.Handlers;
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives a shown FormMain on a UI thread of its own, as the program does, over journal files
    /// written into a temporary folder.
    /// </summary>
    public class FormMainTests
    {
        // Mono posts every await back to the thread that made the first form, so all the forms
        // share one UI thread.
        private static readonly BlockingCollection<Action> uiThreadWork = new BlockingCollection<Action>();

        static FormMainTests()
        {
            // Runs once, before any form is made, as Program.Main does.
            JournalHandler.Init();
            var uiThread = new Thread(() =>
            {
                foreach (Action work in uiThreadWork.GetConsumingEnumerable())
                    work();
            });
            // Background so the endless consuming loop does not keep the test process alive; STA
            // because WinForms controls need it.
            uiThread.IsBackground = true;
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
        }

        [Fact]
        public void FindCommanders_ListsEachCommanderOfTheFilesFromTheStartDateOnce()
        {
            StaticData.JournalPathMain = NewJournalFolder();
            string journal = WriteJournal("a.log", "Alpha");
            WriteJournal("b.log", "Beta");
            WriteJournal("c.log", "Alpha");
            string oldJournal = WriteJournal("old.log", "Gamma");
            // Both times are set two days back, so this file falls before the picker's default
            // start date and Gamma must not be listed.
            File.SetCreationTime(oldJournal, DateTime.Today.AddDays(-2));
            File.SetLastWriteTime(oldJournal, DateTime.Today.AddDays(-2));

            WithForm(pForm =>
            {
                ComboBox cbCommander = Find<ComboBox>(pForm, "cbCommander");
                ClickAndWait(pForm, "btnFindCommanders", () => cbCommander.Items.Count >= 2);

                Assert.Equal(new[] { "Alpha", "Beta" }, cbCommander.Items.Cast<string>().OrderBy(c => c));
                Assert.Equal(new[] { "Alpha", "Beta" }, StaticData.ConfigData.Commanders.OrderBy(c => c));
                // Three files, not four, are expected in the progress count, again leaving out the
                // old file.
                Assert.Equal("3/3", Find<Label>(pForm, "lblExobiology_ProgressParseJournals").Text);
                File.AppendAllText(journal, string.Empty);
            });
        }

        [Fact]
        public void ParseJournals_ShowsTheAnalysedScansOfTheSelectedCommanderWithTheirValue()
        {
            StaticData.JournalPathMain = NewJournalFolder();
            // Log and Sample scans must add no rows. Of the two Analyse scans, only the species
            // with an entry in ScanOrganicValues.json gets a value; the other shows null and
            // counts as zero in the total.
            string journal = WriteJournal("mine.log", "Alpha",
                Scan("Log", "Stratum Tectonicas"), Scan("Sample", "Stratum Tectonicas"),
                Scan("Analyse", "Stratum Tectonicas"), Scan("Analyse", "Unlisted Species"));
            // Another commander's file is counted in the progress of 2/2, but its scan must not
            // appear.
            WriteJournal("other.log", "Beta", Scan("Analyse", "Bacterium Aurasus"));

            WithForm(pForm =>
            {
                ComboBox cbCommander = Find<ComboBox>(pForm, "cbCommander");
                // Added by hand so the test does not depend on Find commanders; setting the index
                // fires the handler that stores Alpha in StaticData.
                cbCommander.Items.Add("Alpha");
                cbCommander.SelectedIndex = 0;
                Label lblProgress = Find<Label>(pForm, "lblExobiology_ProgressParseJournals");
                ClickAndWait(pForm, "btnExobiology_ParseJournals", () => lblProgress.Text == "2/2");

                var rows = Find<DataGridView>(pForm, "dgvExobiology").Rows.Cast<DataGridViewRow>()
                    .Select(r => new[] { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value }).ToList();
                var timestamp = new DateTime(2026, 12, 1, 10, 0, 0);
                Assert.Equal(new[] { new object[] { timestamp, "Stratum Tectonicas", 19010800L }, new object[] { timestamp, "Unlisted Species", null } }, rows);
                Assert.Equal("19010800", Find<Label>(pForm, "lblExobiology_Total").Text);
                File.AppendAllText(journal, string.Empty);
            });
        }

        private static string NewJournalFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        private static string WriteJournal(string pFileName, string pCommander, params string[] pEvents)
        {
            // Files go into whatever folder StaticData currently names, so JournalPathMain must be
            // set first.
            string path = Path.Combine(StaticData.JournalPathMain, pFileName);
            // Each file starts with a Commander event naming its owner, followed by the given
            // event lines.
            File.WriteAllLines(path, new[] { "{\"event\":\"Commander\",\"Name\":\"" + pCommander + "\"}" }.Concat(pEvents));
            return path;
        }

        private static string Scan(string pScanType, string pSpecies)
        {
            return "{\"timestamp\":\"2026-12-01T10:00:00Z\",\"event\":\"ScanOrganic\",\"ScanType\":\"" + pScanType + "\",\"Species_Localised\":\"" + pSpecies + "\"}";
        }

        private static T Find<T>(FormMain pForm, string pName) where T : Control
        {
            return (T)pForm.Controls.Find(pName, true).First();
        }

        /// <summary>
        /// Clicks the button, then pumps the UI thread's messages, which the journal handler's
        /// Invokes need, until pDone holds.
        /// </summary>
        private static void ClickAndWait(FormMain pForm, string pButton, Func<bool> pDone)
        {
            Find<Button>(pForm, pButton).PerformClick();
            // A timeout just ends the loop; the caller's assertions then report the failure.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!pDone() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void WithForm(Action<FormMain> pTest)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                // The body runs on the shared UI thread while this thread blocks until it signals.
                uiThreadWork.Add(() =>
                {
                    try
                    {
                        using (var form = new FormMain())
                        {
                            form.Show();
                            pTest(form);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Kept rather than thrown, so done is still set and the waiting test
                        // thread is released.
                        failure = ex;
                    }
                    done.Set();
                });
                done.Wait();
            }
            // The folder is removed before rethrowing, so a failed test leaves no files behind.
            Directory.Delete(StaticData.JournalPathMain, true);
            if (failure != null)
                throw failure;
        }
    }
}
