/*
 * Button handlers read the start date on the UI thread, run a JournalHandler on a pool thread and
 * await it; the combo box choice is kept in StaticData.
 */
namespace EDExpedition
{
    using EDExpedition.Handlers;
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// The main window. The journal handler runs on a worker thread and Invokes onto this form,
    /// so the UI thread awaits it instead of waiting on it.
    /// </summary>
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            // Set after the controls exist, since Module_Exobiology reaches the grid and the total
            // label through this reference.
            StaticData.FormMain = this;
        }

        private async void btnFindCommanders_Click(object pSender, EventArgs pEventArgs)
        {
            // Only the date part, at midnight, goes to the worker.
            DateTime startDate = dtpStartDate.Value.Date;
            var commanders = await Task.Run(() => new JournalHandler(this).FindAllCommanders(startDate));
            foreach (string commander in commanders)
            {
                // The config list decides what is new, so repeat clicks add no duplicates to it or
                // to the combo box.
                if (!StaticData.ConfigData.Commanders.Contains(commander))
                {
                    StaticData.ConfigData.Commanders.Add(commander);
                    cbCommander.Items.Add(commander);
                }
            }
        }

        private void cbCommander_SelectedIndexChanged(object pSender, EventArgs pEventArgs)
        {
            StaticData.SelectedCommander = (string)cbCommander.SelectedItem;
        }

        private async void btnExobiology_ParseJournals_Click(object pSender, EventArgs pEventArgs)
        {
            // Cleared before the run so the rows and total show only this parse.
            dgvExobiology.Rows.Clear();
            lblExobiology_Total.Text = string.Empty;
            DateTime startDate = dtpStartDate.Value.Date;
            await Task.Run(() => new JournalHandler(this).Parse(startDate));
        }
    }
}
