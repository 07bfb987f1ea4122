/*
 * xUnit tests that drive CWMain with simulated keys and dialogs, checking OutTekst and what
 * Settings.Default keeps after Save and Reload. Every test writes the shared Settings.Default, so
 * parallel runs are off. NaarVist answers each modal dialog from a timer, because ShowDialog
 * blocks while its message loop keeps the timer ticking.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ContestCw.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ContestCw.Tests
{
	public class CWMainTests
	{
		private static string Tast(CWMain cw, Keys keys)
		{
			cw.KeyDown(null, new KeyEventArgs(keys));
			return cw.OutTekst;
		}

		private static CWMain Lobenr(string call, string rst, string nr)
		{
			// The CWMain constructor takes call, number, report and own call in that order, while
			// this helper takes report before number.
			return new CWMain(new TextBox { Text = call }, new TextBox { Text = nr }, new TextBox { Text = rst }, "OZ1ABC");
		}

		// Runs act on the modal dialog of type T as soon as it is shown.
		private static void NaarVist<T>(Action<T> act) where T : Form
		{
			// The timer polls because the dialog does not exist yet when it starts. It stops
			// before calling act, so act runs only once.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Stop();
				act(form);
			};
			timer.Start();
		}

		/// <summary>
		/// These cut formats turn report 599 into 5NN and number 007 into TT7.
		/// </summary>
		private static void Standard()
		{
			Settings.Default.format_T = "5nn";
			Settings.Default.format_N = "--1";
		}

		[Fact]
		public void FunctionKeysExpandTheirTemplates()
		{
			Standard();
			Settings.Default.TXT1 = "#c #t #n de #r";
			Settings.Default.TXT5 = "tu #r";
			CWMain cw = Lobenr("dl2xyz", "599", "007");

			// F5 sends TXT1 and Shift+F5 sends TXT5, while F4, with no text bound, gives an empty
			// string.
			Assert.Equal("dl2xyz 5NN TT7 DE OZ1ABC", Tast(cw, Keys.F5));
			Assert.Equal("TU OZ1ABC", Tast(cw, Keys.F5 | Keys.Shift));
			Assert.Equal("", Tast(cw, Keys.F4));
		}

		[Fact]
		public void OtherFormatsAndReportsPassUnchanged()
		{
			Standard();
			Settings.Default.TXT1 = "#t #n";
			Assert.Equal("579 T12", Tast(Lobenr("X", "579", "012"), Keys.F5));

			Settings.Default.format_T = "599";
			Settings.Default.format_N = "001";
			Assert.Equal("599 007", Tast(Lobenr("X", "599", "007"), Keys.F5));
		}

		[Fact]
		public void AreaKeepsZerosAfterTheFirstDigit()
		{
			Standard();
			Settings.Default.TXT1 = "#a";
			// Each pair gives an entry typed into the number slot, a ComboBox here, and its
			// expected output. 0012 becomes TT12 and loses its dash, 1002 keeps its inner zeros,
			// and OZFF-12 comes back as typed.
			foreach (var par in new[] { new[] { "OZFF-0012", "OZFFTT12" }, new[] { "OZFF-1002", "OZFF1002" }, new[] { "OZFF-12", "OZFF-12" } })
			{
				ComboBox area = new ComboBox { Text = par[0] };
				CWMain cw = new CWMain(new TextBox(), area, new TextBox { Text = "599" }, "OZ1ABC");
				Assert.Equal(par[1], Tast(cw, Keys.F5));
			}
		}

		[Fact]
		public void CtrlF5EditsAndSavesTXT1()
		{
			// A first run, with no stored settings: the save must keep the defaults of format_T
			// and format_N.
			string m_data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// Deleting the test host's stored settings makes Reload start from the defaults only.
			foreach (string m_firma in Directory.GetDirectories(m_data))
				foreach (string m_dir in Directory.GetDirectories(m_firma, "ContestCw.Tests*"))
					Directory.Delete(m_dir, true);
			Settings.Default.Reload();
			Settings.Default.TXT1 = "old";
			CWMain cw = Lobenr("dl2xyz", "599", "003");
			string vist = null;
			NaarVist<FormEnTekst>(f =>
			{
				vist = f.Tekst;
				f.Tekst = "#c #t #n de #r";
				f.AcceptButton.PerformClick();
			});

			// Ctrl+F5 opens FormEnTekst with the current TXT1. The Reload that follows checks that
			// the edited text was stored.
			Tast(cw, Keys.F5 | Keys.Control);
			Settings.Default.Reload();

			Assert.Equal("old", vist);
			Assert.Equal("#c #t #n de #r", Settings.Default.TXT1);
			Assert.Equal("dl2xyz 5NN TT3 DE OZ1ABC", Tast(cw, Keys.F5));
		}

		[Fact]
		public void SetupLoadsAndOkSavesCancelLeaves()
		{
			CWMain cw = new CWMain { WPM = 20, Tone = 700, Volume = 3000 };
			Settings.Default.Save();
			decimal[] vist = null;
			// Cancel runs first and must leave the stored values as they are, so both passes load
			// 20, 700 and 3000.
			foreach (string knap in new[] { "buttonCancel", "buttonOK" })
			{
				NaarVist<FormContestSetup>(f =>
				{
					NumericUpDown wpm = (NumericUpDown)f.Controls.Find("numericUpDownWPM", true)[0];
					NumericUpDown tone = (NumericUpDown)f.Controls.Find("numericUpDownTone", true)[0];
					TrackBar volume = (TrackBar)f.Controls.Find("trackBarVolume", true)[0];
					vist = new decimal[] { wpm.Value, tone.Value, volume.Value };
					wpm.Value = 33;
					tone.Value = 1000;
					volume.Value = 9000;
					((Button)f.Controls.Find(knap, true)[0]).PerformClick();
				});
				using (FormContestSetup setup = new FormContestSetup())
					setup.ShowDialog();
				Settings.Default.Reload();

				Assert.Equal(new decimal[] { 20, 700, 3000 }, vist);
			}
			Assert.Equal(new[] { 33, 1000, 9000 }, new[] { cw.WPM, cw.Tone, cw.Volume });
		}

		[Fact]
		public void VersionIsTheLibrarysAssemblyVersion()
		{
			Assert.Equal(typeof(CWMain).Assembly.GetName().Version.ToString(), new CWMain().Version());
		}
	}
}
