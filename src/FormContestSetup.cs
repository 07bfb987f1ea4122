/*
 * A dialog that edits the speed, tone and volume settings. On load the controls are filled from
 * the stored settings; OK writes them back and saves, while Cancel closes the dialog without
 * writing anything. Farnsworth is not shown here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ContestCw
{
    public class FormContestSetup : Form
    {
        private Label labelWPM;
        private Label labelTone;
        private NumericUpDown numericUpDownWPM;
        private NumericUpDown numericUpDownTone;
        private TrackBar trackBarVolume;
        private Label labelVolume;
        private GroupBox groupBoxSpeed;
        private GroupBox groupBoxSound;
        private Button buttonCancel;
        private Button buttonOK;
		private IContainer components = null;
		public FormContestSetup()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
			Properties.Settings.Default.Volume = trackBarVolume.Value;
			Properties.Settings.Default.WPM = (int)numericUpDownWPM.Value;
			Properties.Settings.Default.Tone = (int)numericUpDownTone.Value;
			Properties.Settings.Default.Save();
        }

		/// <summary>
		/// Setting a NumericUpDown or TrackBar Value outside its range throws
		/// ArgumentOutOfRangeException, so stored WPM must lie in 6–60, tone in 300–1500 and volume
		/// in 0–10000.
		/// </summary>
		private void FormContestSetup_Load(object sender, EventArgs e)
		{
			numericUpDownWPM.Value = Properties.Settings.Default.WPM;
			trackBarVolume.Value = Properties.Settings.Default.Volume;
			numericUpDownTone.Value = Properties.Settings.Default.Tone;

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.labelWPM = new System.Windows.Forms.Label();
			this.labelTone = new System.Windows.Forms.Label();
			this.numericUpDownWPM = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownTone = new System.Windows.Forms.NumericUpDown();
			this.trackBarVolume = new System.Windows.Forms.TrackBar();
			this.labelVolume = new System.Windows.Forms.Label();
			this.groupBoxSpeed = new System.Windows.Forms.GroupBox();
			this.groupBoxSound = new System.Windows.Forms.GroupBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWPM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
			this.groupBoxSpeed.SuspendLayout();
			this.groupBoxSound.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelWPM
			// 
			this.labelWPM.AutoSize = true;
			this.labelWPM.Location = new System.Drawing.Point(6, 27);
			this.labelWPM.Name = "labelWPM";
			this.labelWPM.Size = new System.Drawing.Size(47, 20);
			this.labelWPM.TabIndex = 0;
			this.labelWPM.Text = "WPM";
			// 
			// labelTone
			// 
			this.labelTone.AutoSize = true;
			this.labelTone.Location = new System.Drawing.Point(6, 27);
			this.labelTone.Name = "labelTone";
			this.labelTone.Size = new System.Drawing.Size(45, 20);
			this.labelTone.TabIndex = 0;
			this.labelTone.Text = "Tone";
			// 
			// numericUpDownWPM
			// 
			this.numericUpDownWPM.Location = new System.Drawing.Point(157, 25);
			this.numericUpDownWPM.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numericUpDownWPM.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.numericUpDownWPM.Name = "numericUpDownWPM";
			this.numericUpDownWPM.Size = new System.Drawing.Size(100, 26);
			this.numericUpDownWPM.TabIndex = 1;
			this.numericUpDownWPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownWPM.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			// 
			// numericUpDownTone
			// 
			this.numericUpDownTone.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.numericUpDownTone.Location = new System.Drawing.Point(157, 25);
			this.numericUpDownTone.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
			this.numericUpDownTone.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.numericUpDownTone.Name = "numericUpDownTone";
			this.numericUpDownTone.Size = new System.Drawing.Size(100, 26);
			this.numericUpDownTone.TabIndex = 1;
			this.numericUpDownTone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTone.Value = new decimal(new int[] {
            800,
            0,
            0,
            0});
			// 
			// trackBarVolume
			// 
			this.trackBarVolume.LargeChange = 1000;
			this.trackBarVolume.Location = new System.Drawing.Point(75, 57);
			this.trackBarVolume.Maximum = 10000;
			this.trackBarVolume.Name = "trackBarVolume";
			this.trackBarVolume.Size = new System.Drawing.Size(182, 45);
			this.trackBarVolume.SmallChange = 100;
			this.trackBarVolume.TabIndex = 3;
			// 
			// labelVolume
			// 
			this.labelVolume.AutoSize = true;
			this.labelVolume.Location = new System.Drawing.Point(6, 66);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new System.Drawing.Size(63, 20);
			this.labelVolume.TabIndex = 2;
			this.labelVolume.Text = "Volume";
			// 
			// groupBoxSpeed
			// 
			this.groupBoxSpeed.Controls.Add(this.numericUpDownWPM);
			this.groupBoxSpeed.Controls.Add(this.labelWPM);
			this.groupBoxSpeed.Location = new System.Drawing.Point(12, 12);
			this.groupBoxSpeed.Name = "groupBoxSpeed";
			this.groupBoxSpeed.Size = new System.Drawing.Size(271, 64);
			this.groupBoxSpeed.TabIndex = 4;
			this.groupBoxSpeed.TabStop = false;
			this.groupBoxSpeed.Text = "Speed";
			// 
			// groupBoxSound
			// 
			this.groupBoxSound.Controls.Add(this.trackBarVolume);
			this.groupBoxSound.Controls.Add(this.numericUpDownTone);
			this.groupBoxSound.Controls.Add(this.labelVolume);
			this.groupBoxSound.Controls.Add(this.labelTone);
			this.groupBoxSound.Location = new System.Drawing.Point(12, 82);
			this.groupBoxSound.Name = "groupBoxSound";
			this.groupBoxSound.Size = new System.Drawing.Size(271, 115);
			this.groupBoxSound.TabIndex = 5;
			this.groupBoxSound.TabStop = false;
			this.groupBoxSound.Text = "Sound";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(101, 203);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 32);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(195, 203);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 32);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormContestSetup
			// 
			this.ClientSize = new System.Drawing.Size(294, 246);
			this.Controls.Add(this.groupBoxSpeed);
			this.Controls.Add(this.groupBoxSound);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormContestSetup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormContestSetup_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWPM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
			this.groupBoxSpeed.ResumeLayout(false);
			this.groupBoxSpeed.PerformLayout();
			this.groupBoxSound.ResumeLayout(false);
			this.groupBoxSound.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
