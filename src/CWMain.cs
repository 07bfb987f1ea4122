/*
 * Turns stored macro texts into outgoing text for sending and lets the user edit those texts.
 * KeyDown is the entry point. Plain F5–F8, or the same keys with Shift, pick one of eight texts
 * from the application settings and pass it to CWOpbygTekst. That method uppercases the text and
 * fills in the #N, #A, #C, #T and #R placeholders from the controls given to the constructor; the
 * caller then reads the result from OutTekst. Ctrl or Ctrl+Shift with the same keys opens an edit
 * dialog for the matching text and saves the settings. WPM, Tone, Farnsworth and Volume pass
 * straight through to those same settings.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ContestCw
{
	public class CWMain
	{
		private TextBox m_call = null;
		/// <summary>
		/// Each constructor sets only one of m_lobenr and m_activatedArea; the other stays null and
		/// CWOpbygTekst leaves its placeholder untouched.
		/// </summary>
		private TextBox m_lobenr = null;
		private ComboBox m_activatedArea = null;
		private TextBox m_rstSent = null;
		private string m_myCall = string.Empty;
		private string m_outTekst = string.Empty;

		/// <summary>
		/// Leaves m_call and m_rstSent null, so CWOpbygTekst, and any sending through KeyDown,
		/// throws NullReferenceException on an instance built this way.
		/// </summary>
		public CWMain()
		{
		}

		/// <summary>
		/// Wires the serial number box for #N, so #A is left as typed.
		/// </summary>
		public CWMain(TextBox call,TextBox lobenr, TextBox rstSent, string myCall)
		{
			m_call = call;
			m_lobenr = lobenr;
			m_rstSent = rstSent;
			this.MyCall = myCall;
		}
		/// <summary>
		/// Wires the area combo box for #A, so #N is left as typed.
		/// </summary>
		public CWMain(TextBox call, ComboBox activatedArea, TextBox rstSent, string myCall)
		{
			m_call = call;
			m_activatedArea = activatedArea;
			m_rstSent = rstSent;
			this.MyCall = myCall;
		}
		public string Version()
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			return version.ToString();
		}
		/// <summary>
		/// WPM, Tone, Farnsworth and Volume only change the in-memory settings and never call Save,
		/// so a value set through them persists only if the settings are saved later.
		/// </summary>
		public int WPM
		{
			get
			{
				return Properties.Settings.Default.WPM;
			}
			set
			{
				Properties.Settings.Default.WPM = value;
			}
		}
		public int Tone
		{
			get
			{
				return Properties.Settings.Default.Tone;
			}
			set
			{
				Properties.Settings.Default.Tone = value;
			}
		}
		public int Farnsworth
		{
			get
			{
				return Properties.Settings.Default.Farnsworth;
			}
			set
			{
				Properties.Settings.Default.Farnsworth = value;
			}
		}
		public int Volume
		{
			get
			{
				return Properties.Settings.Default.Volume;
			}
			set
			{
				Properties.Settings.Default.Volume = value;
			}
		}

		/// <summary>
		/// The template is uppercased before substitution, so lowercase placeholders such as #c
		/// also match, while the inserted call, report and own-call values keep their own case.
		/// Example: template "tu #c #t" with call box "abc", RST box "599" and format_T "5nn" gives
		/// "TU abc 5NN".
		/// </summary>
		public string CWOpbygTekst(string tekstInd)
		{
			String m_txt;

			m_txt = tekstInd.ToUpper();

			if (m_lobenr != null)
			{
				string m_nr = FormaterLobenr(m_lobenr.Text);
				m_txt = m_txt.Replace("#N", m_nr);
			}

			if (m_activatedArea != null)
			{
				string m_area = FormaterArea(m_activatedArea.Text);
				m_txt = m_txt.Replace("#A", m_area);
			}

			// Unlike the number and area controls, the RST and call boxes are not null-checked, so
			// the constructor must supply both.
			string m_rst = FormaterRST(m_rstSent.Text);

			m_txt = m_txt.Replace("#C", m_call.Text);
			m_txt = m_txt.Replace("#T", m_rst);
			m_txt = m_txt.Replace("#R", this.MyCall);

			return m_txt;
		}
		public string OutTekst
		{
			get
			{
				return m_outTekst;
			}
			set
			{
				m_outTekst = value;
			}
		}
		public string MyCall
		{
			get { return m_myCall; }
			set { m_myCall = value; }
		}
		/// <summary>
		/// Only the exact text 599 becomes 5NN, and only when format_T is exactly "5nn"; any other
		/// report, such as 579, passes through unchanged.
		/// </summary>
		private string FormaterRST(string rst)
		{

			if (Properties.Settings.Default.format_T == "5nn")
			{
				if (rst == "599")
				{
					rst = "5NN";
				}
			}
			return rst;
		}

		/// <summary>
		/// With format_N set to "--1", leading zeros are removed and the result is left-padded with
		/// T to three characters. "007" gives "TT7", "000" trims to "" and gives "TTT", and "0123"
		/// gives "123" unpadded.
		/// </summary>
		private static string FormaterLobenr(string lobenr)
		{
			if (Properties.Settings.Default.format_N == "--1")
			{
				lobenr = lobenr.TrimStart(new char[] { '0' });
				if (lobenr.Length < 4)
				{
					//                  Forlang med T
					lobenr = lobenr.PadLeft(3, 'T');
				}

			}
			return lobenr;
		}

		private static string FormaterArea(string area)
		{
			StringBuilder m_new = new StringBuilder();
			bool m_first0 = true;

			// An area text shorter than 9 characters (an empty box too) is sent as it is. Otherwise
			// the first four characters are kept, the character at index 4 is dropped, and
			// anything after index 8 is ignored.
			if (area.Length < 9)
			{
				return area;
			}
			m_new.Append(area.Substring(0, 4));

			// Of indices 5 to 8, each zero before the first non-zero character becomes T and later
			// zeros are kept. Example: "ABCD-0102" gives "ABCD" + "T102" = "ABCDT102", and
			// "ABCD-0000" gives "ABCDTTTT".
			for (int m_cnt = 5; m_cnt < 9; m_cnt++)
			{
				if (area.Substring(m_cnt, 1) == "0" && m_first0)
				{
					m_new.Append("T");
				}
				else
				{
					m_first0 = false;
					m_new.Append(area.Substring(m_cnt, 1));
				}
			}
			return m_new.ToString();
		}

		/// <summary>
		/// Ctrl chooses editing over sending, Shift picks texts 5–8 instead of 1–4, and e.Handled
		/// is set only for F5–F8.
		/// </summary>
		public void KeyDown(Object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				// The dialog is created for every Ctrl keypress, not only F5–F8, and the settings
				// are saved in every case. The edited text is written back whatever the dialog
				// returns.
				FormEnTekst m_formEnTekst = new FormEnTekst();
				if (e.Shift)
				{
					//         Ctrl og Shift funktionstaster
					if (e.KeyCode == Keys.F5)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT5;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT5 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F6)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT6;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT6 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F7)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT7;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT7 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F8)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT8;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT8 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
				}
				else
				{
					//         Ctrl funktionstaster
					if (e.KeyCode == Keys.F5)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT1;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT1 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F6)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT2;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT2 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F7)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT3;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT3 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F8)
					{
						m_formEnTekst.Tekst = Properties.Settings.Default.TXT4;
						m_formEnTekst.ShowDialog();
						Properties.Settings.Default.TXT4 = m_formEnTekst.Tekst;
						e.Handled = true;
					}
				}
				m_formEnTekst.Dispose();
				Properties.Settings.Default.Save();
			}
			else
			{
				// Cleared first, so any key other than F5–F8 leaves OutTekst empty and the caller
				// can tell there is nothing to send.
				OutTekst = string.Empty;

				if (e.Shift)
				{
					//         Shift funktionstaster
					if (e.KeyCode == Keys.F5)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT5);
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F6)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT6);
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F7)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT7);
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F8)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT8);
						e.Handled = true;
					}
				}
				else
				{
					//         Normale funktionstaster
					if (e.KeyCode == Keys.F5)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT1);
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F6)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT2);
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F7)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT3);
						e.Handled = true;
					}
					if (e.KeyCode == Keys.F8)
					{
						OutTekst = CWOpbygTekst(Properties.Settings.Default.TXT4);
						e.Handled = true;
					}
				}
			}
		}
	}
}
