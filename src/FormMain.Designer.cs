namespace EDExpedition
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class FormMain
    {
        private DateTimePicker dtpStartDate;
        private Button btnFindCommanders;
        private ComboBox cbCommander;
        private Button btnExobiology_ParseJournals;
        private TextBox tbCurrentJournalPath;
        private ProgressBar pgbExobiology_ProgressParseJournals;
        private Label lblExobiology_ProgressParseJournals;
        private DataGridView dgvExobiology;
        private Label lblExobiology_TotalCaption;
        private Label lblExobiology_Total;

        private void InitializeComponent()
        {
            this.dtpStartDate = new DateTimePicker();
            this.btnFindCommanders = new Button();
            this.cbCommander = new ComboBox();
            this.btnExobiology_ParseJournals = new Button();
            this.tbCurrentJournalPath = new TextBox();
            this.pgbExobiology_ProgressParseJournals = new ProgressBar();
            this.lblExobiology_ProgressParseJournals = new Label();
            this.dgvExobiology = new DataGridView();
            this.lblExobiology_TotalCaption = new Label();
            this.lblExobiology_Total = new Label();
            ((System.ComponentModel.ISupportInitialize)this.dgvExobiology).BeginInit();
            this.SuspendLayout();

            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Location = new Point(12, 12);
            this.dtpStartDate.Size = new Size(200, 20);

            this.btnFindCommanders.Name = "btnFindCommanders";
            this.btnFindCommanders.Text = "Find commanders";
            this.btnFindCommanders.Location = new Point(220, 10);
            this.btnFindCommanders.Size = new Size(120, 24);
            this.btnFindCommanders.Click += new System.EventHandler(this.btnFindCommanders_Click);

            this.cbCommander.Name = "cbCommander";
            this.cbCommander.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCommander.Location = new Point(348, 12);
            this.cbCommander.Size = new Size(180, 21);
            this.cbCommander.SelectedIndexChanged += new System.EventHandler(this.cbCommander_SelectedIndexChanged);

            this.btnExobiology_ParseJournals.Name = "btnExobiology_ParseJournals";
            this.btnExobiology_ParseJournals.Text = "Parse journals";
            this.btnExobiology_ParseJournals.Location = new Point(536, 10);
            this.btnExobiology_ParseJournals.Size = new Size(120, 24);
            this.btnExobiology_ParseJournals.Click += new System.EventHandler(this.btnExobiology_ParseJournals_Click);

            this.tbCurrentJournalPath.Name = "tbCurrentJournalPath";
            this.tbCurrentJournalPath.ReadOnly = true;
            this.tbCurrentJournalPath.Location = new Point(12, 42);
            this.tbCurrentJournalPath.Size = new Size(644, 20);

            this.pgbExobiology_ProgressParseJournals.Name = "pgbExobiology_ProgressParseJournals";
            this.pgbExobiology_ProgressParseJournals.Location = new Point(12, 70);
            this.pgbExobiology_ProgressParseJournals.Size = new Size(560, 20);

            this.lblExobiology_ProgressParseJournals.Name = "lblExobiology_ProgressParseJournals";
            this.lblExobiology_ProgressParseJournals.Location = new Point(580, 72);
            this.lblExobiology_ProgressParseJournals.Size = new Size(76, 20);

            this.dgvExobiology.Name = "dgvExobiology";
            this.dgvExobiology.ReadOnly = true;
            this.dgvExobiology.AllowUserToAddRows = false;
            this.dgvExobiology.AllowUserToDeleteRows = false;
            this.dgvExobiology.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvExobiology.Columns.Add("colExobiology_Time", "Time");
            this.dgvExobiology.Columns.Add("colExobiology_Species", "Species");
            this.dgvExobiology.Columns.Add("colExobiology_Value", "Value");
            this.dgvExobiology.Location = new Point(12, 98);
            this.dgvExobiology.Size = new Size(644, 300);

            this.lblExobiology_TotalCaption.Name = "lblExobiology_TotalCaption";
            this.lblExobiology_TotalCaption.Text = "Total value:";
            this.lblExobiology_TotalCaption.Location = new Point(12, 408);
            this.lblExobiology_TotalCaption.Size = new Size(80, 20);

            this.lblExobiology_Total.Name = "lblExobiology_Total";
            this.lblExobiology_Total.Location = new Point(92, 408);
            this.lblExobiology_Total.Size = new Size(200, 20);

            this.Name = "FormMain";
            this.Text = "EDExpedition";
            this.ClientSize = new Size(668, 436);
            this.Controls.AddRange(new Control[]
            {
                this.dtpStartDate, this.btnFindCommanders, this.cbCommander, this.btnExobiology_ParseJournals,
                this.tbCurrentJournalPath, this.pgbExobiology_ProgressParseJournals, this.lblExobiology_ProgressParseJournals,
                this.dgvExobiology, this.lblExobiology_TotalCaption, this.lblExobiology_Total,
            });
            ((System.ComponentModel.ISupportInitialize)this.dgvExobiology).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
