/*
 * A minimal logger window that hands its call, number and report boxes to CWMain. It passes every
 * key press on the form to CWMain and shows the resulting output text, and it reports speed, tone
 * and volume after the setup dialog closes.
 */
using System;
using System.Windows.Forms;
using ContestCw;

namespace ContestCwExample
{
	// The logger's part: hands its fields and key presses to CWMain and opens the setup dialog.
	public class FormLogger : Form
	{
		private TextBox textBoxCall;
		private TextBox textBoxLobenr;
		private TextBox textBoxRstSent;
		private Button buttonSetup;
		private Label labelOutTekst;
		private CWMain m_cw;

		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new FormLogger(args.Length > 0 ? args[0] : string.Empty));
		}

		public FormLogger(string myCall)
		{
			InitializeComponent();
			// InitializeComponent must run first, or the boxes passed here are still null.
			m_cw = new CWMain(textBoxCall, textBoxLobenr, textBoxRstSent, myCall);
			this.Text = "ContestCw " + m_cw.Version() + " - " + myCall;
		}

		private void FormLogger_KeyDown(object sender, KeyEventArgs e)
		{
			m_cw.KeyDown(sender, e);
			labelOutTekst.Text = m_cw.OutTekst;
		}

		private void buttonSetup_Click(object sender, EventArgs e)
		{
			using (FormContestSetup m_setup = new FormContestSetup())
			{
				m_setup.ShowDialog(this);
			}
			// These values are read after the dialog has closed, so the label shows them as they
			// stand then.
			labelOutTekst.Text = "WPM " + m_cw.WPM + ", Tone " + m_cw.Tone + ", Volume " + m_cw.Volume;
		}

		private void InitializeComponent()
		{
			this.textBoxCall = new System.Windows.Forms.TextBox();
			this.textBoxLobenr = new System.Windows.Forms.TextBox();
			this.textBoxRstSent = new System.Windows.Forms.TextBox();
			this.buttonSetup = new System.Windows.Forms.Button();
			this.labelOutTekst = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxCall
			// 
			this.textBoxCall.Location = new System.Drawing.Point(12, 12);
			this.textBoxCall.Size = new System.Drawing.Size(120, 20);
			this.textBoxCall.TabIndex = 0;
			// 
			// textBoxLobenr
			// 
			this.textBoxLobenr.Location = new System.Drawing.Point(138, 12);
			this.textBoxLobenr.Size = new System.Drawing.Size(60, 20);
			this.textBoxLobenr.TabIndex = 1;
			this.textBoxLobenr.Text = "001";
			// 
			// textBoxRstSent
			// 
			this.textBoxRstSent.Location = new System.Drawing.Point(204, 12);
			this.textBoxRstSent.Size = new System.Drawing.Size(60, 20);
			this.textBoxRstSent.TabIndex = 2;
			this.textBoxRstSent.Text = "599";
			// 
			// buttonSetup
			// 
			this.buttonSetup.Location = new System.Drawing.Point(270, 10);
			this.buttonSetup.Size = new System.Drawing.Size(75, 24);
			this.buttonSetup.TabIndex = 3;
			this.buttonSetup.Text = "&Setup";
			this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
			// 
			// labelOutTekst
			// 
			this.labelOutTekst.Location = new System.Drawing.Point(12, 44);
			this.labelOutTekst.Size = new System.Drawing.Size(333, 20);
			this.labelOutTekst.Text = "F5..F8 send, Ctrl+F5..F8 edit";
			// 
			// FormLogger
			// 
			this.ClientSize = new System.Drawing.Size(357, 76);
			this.Controls.Add(this.textBoxCall);
			this.Controls.Add(this.textBoxLobenr);
			this.Controls.Add(this.textBoxRstSent);
			this.Controls.Add(this.buttonSetup);
			this.Controls.Add(this.labelOutTekst);
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogger_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
