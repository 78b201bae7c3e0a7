/*
 * Gives a small window that switches camera logging flags kept under a per-user registry key and
 * summarizes a chosen .log file. On construction it writes default registry values when they are
 * absent and sets the two checkboxes from them; each checkbox handler then writes its API and DS
 * value pair together. Loading a file shows the raw text, scans every line for known phrases,
 * keeps the last matching status for each category in the fields, collects problem notes, and
 * prints a summary with the count of lines read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace ProjectScarab
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Each status field holds one summary line ending in CRLF; LoadLog resets them to a "No
		/// ... Received" text before every load and the scan overwrites them, so the last matching
		/// log line wins.
		/// </summary>
		private string mCamLoad;
		private string mCamStart;
		private string mCamRes;
		private string mCamSpeed;
		private string mCamFrames;
		private string mCamClosed;
		private string mCamError;
		private string mCamFix;
		/// <summary>
		/// Used by the read loop in LoadLog as its current-line variable.
		/// </summary>
		string line;

		/// <summary>
		/// Zero-based index of the line being scanned; after the loop it equals the number of lines
		/// read.
		/// </summary>
		private int mLineCount;

		public Form1()
		{
			InitializeComponent();

			// make code window scroll both horizontally and vertically
			mRawTextBox.ScrollBars = ScrollBars.Both;
			mOutputTextBox.ScrollBars = ScrollBars.Both;

            mRawTextBox.Text = "Please Load an Iris HD Log File";
            mOutputTextBox.Text = "Iris HD log Results will be posted here";


			// --- Check registry settings ---
			RegistryKey mLogSubKey = Registry.CurrentUser.CreateSubKey(@"Software\NET GmbH\HD Dental");

			// Only API_LOG is tested as the sign that defaults were already written; if it exists,
			// none of the ten values below are written, even if some of the others are missing.
			if (Registry.GetValue(@"HKEY_CURRENT_USER\Software\NET GmbH\HD Dental", "API_LOG", null) == null)
			{
				mLogSubKey.SetValue("API_LOG", "0");
				mLogSubKey.SetValue("DS_LOG", "0");
				mLogSubKey.SetValue("API_LOG_LIVE", "0");
				mLogSubKey.SetValue("DS_LOG_LIVE", "0");
				mLogSubKey.SetValue("API_LOG_LEVEL", "255");
				mLogSubKey.SetValue("API_LOG_THRESH", "10");
				mLogSubKey.SetValue("DS_LOG_LEVEL", "255");
				mLogSubKey.SetValue("DS_LOG_THRESH", "10");
				mLogSubKey.SetValue("API_LOG_NUM", "0");
				mLogSubKey.SetValue("DS_LOG_NUM", "0");
			}

			// The box is checked only when both values read back as the string "1"; a missing
			// value gives null, which never equals "1", so it reads as unchecked. Assigning true
			// raises the CheckedChanged handler wired in InitializeComponent, which writes "1" to
			// both values again.
			if (mLogSubKey.GetValue("API_LOG_LIVE", null)?.ToString() != "1" || mLogSubKey.GetValue("DS_LOG_LIVE", null)?.ToString() != "1")
			{
				mLiveLogCheck.Checked = false;
			}
			else { mLiveLogCheck.Checked = true; };

			// Same rule for the file-logging pair: both must be "1" for the box to be checked.
			if (mLogSubKey.GetValue("DS_LOG", null)?.ToString() != "1" || mLogSubKey.GetValue("API_LOG", null)?.ToString() != "1")
			{
				mLogToFileCheck.Checked = false;
			}
			else { mLogToFileCheck.Checked = true; };
			mLogSubKey.Close();

		}

		private void Form1_Load(object sender, EventArgs e)
		{

		}

		private void button1_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}


		private void mLiveLogCheck_CheckedChanged(object sender, EventArgs e)
		{
			RegistryKey mLogSubKey = Registry.CurrentUser.CreateSubKey(@"Software\NET GmbH\HD Dental");

			// Both live values are written together, so the pair the constructor tests stays in
			// step with the single box.
			if (mLiveLogCheck.Checked == true)
			{
				mLogSubKey.SetValue("API_LOG_LIVE", "1");
				mLogSubKey.SetValue("DS_LOG_LIVE", "1");
			}
			else
			{
				mLogSubKey.SetValue("API_LOG_LIVE", "0");
				mLogSubKey.SetValue("DS_LOG_LIVE", "0");
			}
		}

		private void mLogToFileCheck_CheckedChanged(object sender, EventArgs e)
		{
			RegistryKey mLogSubKey = Registry.CurrentUser.CreateSubKey(@"Software\NET GmbH\HD Dental");

			// Same pairing for API_LOG and DS_LOG.
			if (mLogToFileCheck.Checked == true)
			{
				mLogSubKey.SetValue("API_LOG", "1");
				mLogSubKey.SetValue("DS_LOG", "1");
			}
			else
			{
				mLogSubKey.SetValue("API_LOG", "0");
				mLogSubKey.SetValue("DS_LOG", "0");
			}
		}

		private void button_LoadSource_Click(object sender, EventArgs e)
		{
			// Clear the text boxes
			mRawTextBox.Text = "";
			mOutputTextBox.Text = "";

			// The boxes are cleared before the dialog opens, so cancelling leaves them empty.
			LoadLog();
		}

		private void LoadLog()
		{
			OpenFileDialog open = new OpenFileDialog();

			open.Multiselect = false;
			open.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			open.Filter = "log files (*.log)|*.log";
			open.FilterIndex = 2;
			open.RestoreDirectory = true;

			// Clear the Output text box
			mOutputTextBox.Clear();

			// Reset on every call so results from an earlier file do not carry into this one,
			// including when the dialog is cancelled.
			mCamLoad = "No Load Sequence Data Received\r\n";
			mCamStart = "No Start Sequence Data Received\r\n";
			mCamRes = "No Resolution Data Received\r\n";
			mCamSpeed = "No USB Speed Data Received\r\n";
			mCamFrames = "No Frame Information Received\r\n";
			mCamClosed = "No Closing Sequence Data Received\r\n";
			mCamError = "";
			mCamFix = "";
			mLineCount = 0;

			if (open.ShowDialog() == DialogResult.OK)
			{
				try
				{
                    // The file is read twice: whole into the raw box here, then line by line below
                    // for the scan.
                    mRawTextBox.Text = System.IO.File.ReadAllText(open.FileName);

					// An empty file skips the scan; the summary still prints with the default
					// texts and zero lines.
					if (mRawTextBox.Lines.Length != 0)
					{
						using (System.IO.StreamReader file = new System.IO.StreamReader(@open.FileName))
						{
						// Every check below is a separate if on the same line, so one line can
						// update several categories.
						while ((line = file.ReadLine()) != null)
						{
							// Look for Start Lines
							if (line.Contains("Session started"))
							{
								mCamStart = "Iris HD Successfully Started\r\n";

							}

							// Look for Cam Load
							if (line.Contains("CH04_API_Init") || line.Contains("cCamera::init"))
							{
								mCamLoad = "Iris HD Successfully Initialized\r\n";
							}

							// Look for Prefered Resolution
							if (line.Contains("Cch04Cam::setResolution h: 1280,\tv: 1024") || line.Contains("key: DS_Resolution, val: 1"))
							{
								mCamRes = "Resolution set to 1280 x 1024\r\n";
								// A resolution match also sets the speed text, but a "detected USB
								// Speed" match on the same or a later line overwrites it, because
								// that check runs after the resolution checks.
								mCamSpeed = "Iris HD is Operational at USB 3.0 Bandwidth\r\n";
							}

							if (line.Contains("Cch04Cam::setResolution h: 1280,\tv: 960") || line.Contains("key: DS_Resolution, val: 2"))
							{
								mCamRes = "Resolution set to 1280 x 960\r\n";
								mCamSpeed = "Iris HD is Operational at USB 3.0 Bandwidth\r\n";
							}

							if (line.Contains("Cch04Cam::setResolution h: 1280,\tv: 768") || line.Contains("key: DS_Resolution, val: 3"))
							{
								mCamRes = "Resolution set to 1280 x 768\r\n";
								mCamSpeed = "Iris HD is Operational at USB 3.0 Bandwidth\r\n";
							}

							if (line.Contains("Cch04Cam::setResolution h: 1280,\tv: 720") || line.Contains("key: DS_Resolution, val: 4"))
							{
								mCamRes = "Resolution set to 1280 x 720\r\n";
								mCamSpeed = "Iris HD is Operational at USB 3.0 Bandwidth\r\n";
							}

							if (line.Contains("Cch04Cam::setResolution h: 1280,\tv: 768") || line.Contains("key: DS_Resolution, val: 5"))
							{
								mCamRes = "Resolution set to 1280 x 768\r\n";
								mCamSpeed = "Iris HD is Operational at USB 3.0 Bandwidth\r\n";
							}

							// Look for Reset to defalut
							if (line.Contains("Cch04Cam::setResolution h: 640,\tv: 480") || line.Contains("key: DS_Resolution, val: 0"))
							{
								// The 640 x 480 case leaves the speed text as it was.
								mCamRes = "Resolution set to 640 x 480\r\n";
							}

							// Look for USB Speed Data...USB3.0 = Better
							if (line.Contains("detected USB Speed: USB3.0"))
							{
								mCamSpeed = "Iris HD is Operating at USB 3 Speed, but a lower resolution\r\n";
							}
							else if (line.Contains("detected USB Speed: USB2.0"))
							{
								mCamSpeed = "Iris HD is Operating at USB 2 Speed\r\n";
							}

							// Look For Frames Captured
							if (line.Contains("good:  "))
							{
								string needle1 = "good:";
								int idx1 = line.IndexOf(needle1);
								// Takes up to five characters right after "good:", leading spaces
								// kept; Math.Min stops the substring at the end of the line so a
								// short tail does not throw.
								string output1 = line.Substring(idx1 + 5, Math.Min(5, line.Length - idx1 - 5));
								mCamFrames = "Iris HD Displayed " + output1 + " Frames.\r\n";
							}
							else if (line.Contains("FrameCnt:"))
							{
								string needle2 = "FrameCnt:";
								int idx2 = line.IndexOf(needle2);
								// Takes up to nine characters after "FrameCnt:" and trims them;
								// for "FrameCnt: 250" the tail " 250" has four characters, so
								// Math.Min gives length 4 and the text becomes "250".
								string output2 = line.Substring(idx2 + 9, Math.Min(9, line.Length - idx2 - 9)).Trim();
								mCamFrames = "Iris HD Displayed " + output2 + " Frames.\r\n";
							}

							// See if Camera Closed Successfully
							if (line.Contains("LOG_LEVEL_VERB.\t\tcCamera::stop") || line.Contains("CH04_API_Close"))
							{
								mCamClosed = "Iris HD Successfully Closed Correctly\r\n";
							}

							// Search for Errors
							if (line.Contains("LOG_LEVEL_ERROR"))
							{
								mCamError = "";
							}

							// Search for Camera issues
							if (line.Contains("camera not conennected") || line.Contains("state=ERROR") || line.Contains("LOG_LEVEL_ERROR\t\tCch04Cam::stop, SendRequest"))
							{
								// Notes build up across the whole file, each tagged with the
								// zero-based line index; a match on the third line is tagged 2.
								mCamFix = mCamFix + "\r\nIris HD lost connectivity, please check connections\r\n\t" + mLineCount + " " + line + "\r\n";
							}

							if (line.Contains("can't load HD_Dental_SDK.dll"))
							{
								mCamFix = mCamFix + "\r\n\tCannot access Core Component, Please Reinstall the Iris HD\r\n" + mLineCount + " " + line + "\r\n";
							}


							if (line.Contains("cCamera::NET_CH04_API_SetBrightness") || line.Contains("cCamera::NET_CH04_API_SetAEConvergence") || line.Contains("cCamera::NET_CH04_API_SetChromaHueValue RYMTX") || line.Contains("cCamera::NET_CH04_API_SetChromaHueValue BYMTX") || line.Contains("cCamera::NET_CH04_API_SetChromaHueValue RYGAIN") || line.Contains("cCamera::NET_CH04_API_SetChromaHueValue BYGAIN") || line.Contains("cCamera::NET_CH04_API_SetEdgeEnh_Noisered"))
							{
								mCamFix = mCamFix + "\r\n\tCannot access Iris HD Video Settings, Please write these values to the Iris HD using a .nsf file from Sample Imaging Co\r\n";
							}


							// Move line along...
							mLineCount = mLineCount + 1;

						} // FINISHED PROCESSING LINES
						}

					}

					// Show the results
					mOutputTextBox.Text = "Output from " + open.FileName + "\r\n";
					// Summary order is load, start, resolution, speed, frames, close, then a blank
					// line before the error and fix notes.
					mOutputTextBox.Text = mOutputTextBox.Text + mCamLoad + mCamStart + mCamRes + mCamSpeed + mCamFrames + mCamClosed + "\r\n" + mCamError + mCamFix;
					mOutputTextBox.Text = mOutputTextBox.Text + "\r\nPROCESSED " + mLineCount + " LINES FROM LOG(S)";

				}
				catch (Exception ex)
				{
					// Any exception from reading or scanning lands here; the raw box may already
					// hold the file text while the summary box stays empty.
					MessageBox.Show("Error: Could not read file. Original error: \r\n" + ex.Message);
				}
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose call, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
