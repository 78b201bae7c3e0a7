using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ProjectScarab.Tests
{
	public class Form1Tests
	{
		// the key that Form1 opens: the one two levels under Software that holds API_LOG
		static string KeyPath()
		{
			new Form1().Dispose();
			RegistryKey software = Registry.CurrentUser.OpenSubKey("Software");
			return (from maker in software.GetSubKeyNames()
					from product in software.OpenSubKey(maker).GetSubKeyNames()
					let path = @"Software\" + maker + @"\" + product
					where Registry.CurrentUser.OpenSubKey(path).GetValue("API_LOG") != null
					select path).Single();
		}

		// clicks "Load Log File", picks the file in the "Open" dialog, and dismisses and returns any message box's text
		static string Load(Form1 form, string path)
		{
			string message = null;
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
				{
					if (dialog.Text == "Open")
						dialog.ActiveControl.Text = path;
					else
						message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
					dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "OK").PerformClick();
				}
			};
			timer.Start();
			((Button)form.Controls["button_LoadSource"]).PerformClick();
			timer.Dispose();
			return message;
		}

		// starts a form on the stored values and checks what its two check boxes show
		static void StartShows(bool logToFile, bool live)
		{
			using (Form1 form = new Form1())
			{
				Assert.Equal(logToFile, ((CheckBox)form.Controls["mLogToFileCheck"]).Checked);
				Assert.Equal(live, ((CheckBox)form.Controls["mLiveLogCheck"]).Checked);
			}
		}

		[Fact]
		public void StartWritesDefaultsAndShowsStoredValues()
		{
			string path = KeyPath();
			Registry.CurrentUser.DeleteSubKeyTree(path);
			StartShows(false, false);
			RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
			Assert.Equal("API_LOG=0 API_LOG_LEVEL=255 API_LOG_LIVE=0 API_LOG_NUM=0 API_LOG_THRESH=10 DS_LOG=0 DS_LOG_LEVEL=255 DS_LOG_LIVE=0 DS_LOG_NUM=0 DS_LOG_THRESH=10",
				string.Join(" ", key.GetValueNames().OrderBy(n => n).Select(n => n + "=" + key.GetValue(n))));

			// one of each pair on is not enough
			key.SetValue("API_LOG", "1");
			key.SetValue("DS_LOG_LIVE", "1");
			StartShows(false, false);

			key = Registry.CurrentUser.OpenSubKey(path, true);
			key.SetValue("DS_LOG", "1");
			key.SetValue("API_LOG_LIVE", "1");
			StartShows(true, true);

			// a value of a pair missing
			Registry.CurrentUser.OpenSubKey(path, true).DeleteValue("API_LOG_LIVE");
			StartShows(true, false);
		}

		[Theory]
		[InlineData("mLogToFileCheck", "API_LOG", "DS_LOG")]
		[InlineData("mLiveLogCheck", "API_LOG_LIVE", "DS_LOG_LIVE")]
		public void CheckBoxWritesItsPair(string box, string apiName, string dsName)
		{
			string path = KeyPath();
			using (Form1 form = new Form1())
			{
				CheckBox check = (CheckBox)form.Controls[box];
				foreach (bool on in new[] { !check.Checked, check.Checked })
				{
					check.Checked = on;
					RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
					Assert.Equal(on ? "1" : "0", key.GetValue(apiName));
					Assert.Equal(on ? "1" : "0", key.GetValue(dsName));
				}
			}
		}

		[Fact]
		public void LoadLogFileShowsLogAndSummary()
		{
			string log = Path.Combine(Path.GetTempPath(), "scarab-test.log");
			File.WriteAllText(log, "Session started\r\nCH04_API_Init\r\nCch04Cam::setResolution h: 1280,\tv: 1024\r\nFrameCnt: 1234     \r\ndetected USB Speed: USB2.0\r\nstate=ERROR\r\nCH04_API_Close");
			using (Form1 form = new Form1())
			{
				form.Show();
				Assert.Null(Load(form, log));
				Assert.Equal(File.ReadAllText(log), form.Controls["mRawTextBox"].Text);
				string summary = form.Controls["mOutputTextBox"].Text;
				foreach (string part in new[] { "Successfully Started", "Successfully Initialized", "Resolution set to 1280 x 1024", "Operating at USB 2 Speed",
					"Displayed 1234 Frames.", "Successfully Closed Correctly", "lost connectivity, please check connections\r\n\t5 state=ERROR", "PROCESSED 7 LINES FROM LOG(S)" })
					Assert.Contains(part, summary);

				// a second load of the same file gives the same summary
				Assert.Null(Load(form, log));
				Assert.Equal(summary, form.Controls["mOutputTextBox"].Text);

				// a frame count near the end of its line
				File.WriteAllText(log, "good:  34\r\nFrameCnt: 12");
				Assert.Null(Load(form, log));
				Assert.Contains("Displayed 12 Frames.", form.Controls["mOutputTextBox"].Text);

				// a log that another program holds open
				using (new FileStream(log, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
					Assert.StartsWith("Error: Could not read file.", Load(form, log));

				File.WriteAllText(log, "");
				Assert.Null(Load(form, log));
				Assert.Contains("No Load Sequence Data Received\r\nNo Start Sequence Data Received", form.Controls["mOutputTextBox"].Text);
				Assert.EndsWith("PROCESSED 0 LINES FROM LOG(S)", form.Controls["mOutputTextBox"].Text);
			}
		}

		[Fact]
		public void DoneEndsTheProgram()
		{
			Form1 form = new Form1();
			int ticks = 0;
			Timer timer = new Timer { Interval = 500 };
			// the first tick presses "Done"; a second one means the program still runs, and closes it
			timer.Tick += (s, e) => { if (++ticks == 1) ((Button)form.Controls["button1"]).PerformClick(); else form.Close(); };
			timer.Start();
			Application.Run(form);
			timer.Dispose();
			Assert.Equal(1, ticks);
		}
	}
}
