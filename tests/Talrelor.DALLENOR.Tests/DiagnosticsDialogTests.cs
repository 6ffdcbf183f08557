/*
 * Tests of the diagnostics dialogs, each constructed on the test thread around a remote sample
 * manager interface and shown there, without the console's thread. Until pumps this thread's
 * message loop with DoEvents, so the dialogs' timers and events run while the test waits. RunStage
 * starts a stage and waits for it to finish. Answer closes the message boxes a button opens, with
 * a timer that ticks inside their modal loop. The results shown are compared with the result XML
 * fetched from the instrument and with the entries in the system's message log.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	// Part 008: the diagnostics dialogs, each run through its own code against the
	// instrument server stand-in, as the status page's menu handlers open them.
	public class DiagnosticsDialogTests
	{
		const string Rotary = "ACQ-SM#1", XY = "ACQ-SM#2";

		static IRemoteSM Sm(string id)
		{
			// The connection is made only when no other test has set Globals.Remote, so these
			// tests share whichever server connection already exists.
			if (Globals.Remote == null)
				Globals.Remote = TestServer.Connect();
			return (IRemoteSM)Globals.Remote.GetRemoteInterface(id);
		}

		/// <summary>
		/// The resource manager is held across calls and passed by reference to
		/// AcquityResources.GetString.
		/// </summary>
		static System.Resources.ResourceManager strings;

		/// <summary>A text of the console's string table.</summary>
		static string S(string key)
		{
			return AcquityResources.GetString(key, "Talrelor.DALLENOR.ConsoleSM", typeof(DiagDialogBaseClass).Assembly, ref strings);
		}

		static T Get<T>(object o, string name)
		{
			// GetField does not return private fields declared on a base class, so each type up
			// the chain is tried, starting with the dialog's own type.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (f != null)
					return (T)f.GetValue(o);
			}
			// MissingFieldException is thrown only when no type in the chain declares the name.
			throw new MissingFieldException(name);
		}

		static string Text(object dialog, string control)
		{
			return Get<Control>(dialog, control).Text;
		}

		static void Until(Func<bool> done)
		{
			// The deadline is 90 seconds; DoEvents lets the dialogs, which live on this thread,
			// handle their timers and messages while the test waits.
			DateTime end = DateTime.Now.AddSeconds(90);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// done is checked once more, so a condition still false at the deadline fails the
			// test.
			Assert.True(done());
		}

		/// <summary>
		/// Answers the modal boxes the dialog opens (message boxes, the print dialog) with the given
		/// results in turn, as a user would.
		/// </summary>
		static IDisposable Answer(params DialogResult[] answers)
		{
			// A WinForms timer ticks on this thread, including inside the modal loop of a message
			// box opened by a synchronous PerformClick, which is how the box gets answered.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			int next = 0;
			t.Interval = 300;
			t.Tick += delegate
			{
				// OpenForms is copied first, because closing a form changes the collection.
				foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
					if (f.Modal && !(f is DiagDialogBaseClass) && next < answers.Length)
					{
						f.DialogResult = answers[next++];
						return;
					}
			};
			t.Start();
			// The timer is returned as the IDisposable, so the using block stops it after the
			// click.
			return t;
		}

		/// <summary>
		/// Runs one stage of a diagnostics dialog: Start once the first status is in, then wait until
		/// the instrument is back to idle.
		/// </summary>
		static void RunStage(DiagDialogBaseClass d)
		{
			// The dialog is shown only the first time, so later stages run in the same open
			// window.
			if (!d.Visible)
				d.Show();
			Button start = Get<Button>(d, "startStopButton");
			Until(() => start.Enabled);
			start.PerformClick();
			// The click sets running before it returns; the stage is over once the dialog clears
			// it again.
			Assert.True(Get<bool>(d, "running"));
			Until(() => !Get<bool>(d, "running"));
		}

		static XmlElement Results(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc.DocumentElement;
		}

		/// <summary>The results the message log of the system holds under this title.</summary>
		static void Logged(string title, string instrument)
		{
			XmlDocument log = new XmlDocument();
			log.Load(LogWriter.LogFile(Globals.Remote.RemoteSystem.GetContext()));
			// The entry must carry both the dialog's title and the instrument's name as attributes
			// of a Diagnostic element anywhere in the log.
			Assert.NotNull(log.SelectSingleNode(string.Format("//Diagnostic[@Title='{0}' and @Instrument='{1}']", title, instrument)));
		}

		static float Number(string s)
		{
			return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		}

		static string Value(XmlElement r, string name)
		{
			// Pressures are compared after the same localization the dialogs apply to them.
			return Globals.LocalizePressure(r[name].InnerText);
		}

		[Fact]
		public void CharacterizeVolumesShowsConfiguredAndMeasuredVolumes()
		{
			IRemoteSM sm = Sm(Rotary);
			using (SMSystemVolCal d = new SMSystemVolCal(sm))
			{
				RunStage(d);
				string xml;
				sm.GetSampleManagerCharacterizationResults(out xml);
				XmlElement r = Results(xml);
				// The configured loop volume shown by the dialog is 10.
				Assert.Equal(10f, Number(Text(d, "loopConfigVol")));
				Assert.Equal(r["MeasuredLoopVolMicroL"].InnerText, Text(d, "loopMeasVol"));
				Assert.Equal(r["MeasuredNeedleVolMicroL"].InnerText, Text(d, "needleMeasVol"));
				Assert.True(Get<Control>(d, "resultsPanel").Visible);
				Logged(S("SM_CharacterizeNeedleAndLoopVolumes"), sm.AutosamplerName);

				// Run again, the dialog shows the new results.
				RunStage(d);
				sm.GetSampleManagerCharacterizationResults(out xml);
				Assert.Equal(Results(xml)["MeasuredNeedleVolMicroL"].InnerText, Text(d, "needleMeasVol"));
			}
		}

		[Fact]
		public void NeedleSealCharacterizationShowsSealPressureAndDistance()
		{
			IRemoteSM sm = Sm(Rotary);
			using (SMCalSeal d = new SMCalSeal(sm))
			{
				RunStage(d);
				string xml;
				sm.GetCalibrateSealResults(out xml);
				XmlElement r = Results(xml);
				Assert.Equal(r["DistanceToSeal_MM"].InnerText, Text(d, "distance"));
				Assert.Equal(Value(r, "Pressure"), Text(d, "pressure"));
				Assert.True(Get<Control>(d, "printButton").Enabled);
			}
		}

		[Fact]
		public void TrayCalibrationStepsThroughThreeStagesAndFinishes()
		{
			IRemoteSM sm = Sm(Rotary);
			// The tray steps go through the instrument's form manager (SMGlobals.Compat), which
			// the console start creates (again, when the console tests have closed theirs).
			if (Globals.theParentForm == null || Globals.theParentForm.IsDisposed)
				Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(TestServer.Bin, "ACQUITYConsole.exe")).GetType("Talrelor.DALLENOR.ConsoleStart.ConsoleParentForm"), new object[] { null });
			using (SMCalTray d = new SMCalTray(sm))
			{
				RunStage(d);
				// The first of the three stages leaves the offset empty; the second fills it,
				// compared to one decimal place.
				Assert.Equal("", Text(d, "offsetResult"));
				RunStage(d);
				string xml;
				sm.GetCalibrateTrayResults(out xml);
				Assert.Equal(Number(Results(xml)["OffsetDegrees"].InnerText), Number(Text(d, "offsetResult")), 1);
				RunStage(d);
				// After the third stage the close button reads as the finish button and the
				// Start/Stop button is hidden.
				Until(() => Text(d, "closeButton") == S("CalTray_FinishButtonText"));
				Assert.False(Get<Control>(d, "startStopButton").Visible);
				d.Close();
			}
		}

		[Fact]
		public void ZCalibrationJogsAndSavesTheOffset()
		{
			IRemoteSM sm = Sm(Rotary);
			using (SMCalNeedleZ d = new SMCalNeedleZ(sm))
			{
				d.Show();
				// The click opens a message box that the timer answers with OK; the jog buttons
				// are enabled only once the calibration has started.
				using (Answer(DialogResult.OK))
					Get<Button>(d, "zStartCalib").PerformClick();
				Until(() => Get<Button>(d, "zZPlusButton").Enabled);
				string before;
				sm.GetCalibrateZResults(out before);
				Get<Button>(d, "zZPlusButton").PerformClick();
				Get<Button>(d, "zZPlusButton").PerformClick();
				using (Answer(DialogResult.Yes))
					Get<Button>(d, "zSaveCalib").PerformClick();
				Until(() => Text(d, "zResult") != "");
				// Each of the two Z+ jogs adds 0.1 to the saved offset, for example 1.5 before
				// gives 1.7 after, compared to three decimals.
				Assert.Equal(Number(Results(before)["ZOffset"].InnerText) + 0.2f, Number(Text(d, "zResult")), 3);
				Logged(S("SMCalNeedleZ_CALZ"), sm.AutosamplerName);
				d.Close();
			}
		}

		[Fact]
		public void TeachNeedleJogsFindsTheFootAndSaves()
		{
			IRemoteSM sm = Sm(XY);
			using (SMTeachNeedle d = new SMTeachNeedle(sm))
			{
				d.Show();
				string before;
				sm.GetCalibrateXYZpResults(out before);
				using (Answer(DialogResult.OK))
					Get<Button>(d, "xyStartCalib").PerformClick();
				Until(() => Get<Button>(d, "XPlusButton").Enabled);
				Get<Button>(d, "XPlusButton").PerformClick();
				using (Answer(DialogResult.OK))
					Get<Button>(d, "calibrateFoot").PerformClick();
				Until(() => Text(d, "xResult") != "");
				// Saving asks for a confirmation (Yes) and then reports the result (OK).
				using (Answer(DialogResult.Yes, DialogResult.OK))
					Get<Button>(d, "xySaveCalib").PerformClick();
				string after;
				sm.GetCalibrateXYZpResults(out after);
				// The single X+ jog adds 0.1 to the stored X offset.
				Assert.Equal(Number(Results(before)["XOffset"].InnerText) + 0.1f, Number(Results(after)["XOffset"].InnerText), 3);
				Assert.True(Get<Control>(d, "xyPrint").Enabled);
				d.Close();
			}
		}

		[Fact]
		public void StaticLeakTestsFillTheirResultLists()
		{
			IRemoteSM sm = Sm(Rotary);
			using (SMSampSyrStaticTest d = new SMSampSyrStaticTest(sm))
			{
				RunStage(d);
				string xml;
				sm.GetStaticTestSampleSyrResults(out xml);
				ListView list = Get<ListView>(d, "resultList");
				// Column 1 of the first result row shows the localized "Yes".
				Assert.Equal(S("Yes"), list.Items[0].SubItems[1].Text);
				// The pressures keep the instrument's decimals (psi here).
				Assert.Equal(Number(Results(xml)["EndPressurePsi"].InnerText), Number(list.Items[4].SubItems[1].Text));
			}
			using (SMWashSyrStaticTest d = new SMWashSyrStaticTest(sm))
			{
				RunStage(d);
				string xml;
				sm.GetStaticTestWashSyrResults(out xml);
				ListView list = Get<ListView>(d, "resultList");
				// Row 6, column 2 of the wash syringe list holds the strong wash delta pressure.
				Assert.Equal(Number(Results(xml)["StrongDeltaPressPsi"].InnerText), Number(list.Items[6].SubItems[2].Text));
			}
			using (SMNeedleSealStaticTest d = new SMNeedleSealStaticTest(sm))
			{
				RunStage(d);
				Assert.NotEqual("", Get<ListView>(d, "resultList").Items[1].SubItems[1].Text);
				Logged(S("NeedleSealStatTestLog"), sm.AutosamplerName);
			}
		}

		[Fact]
		public void DynamicTestsShowPressuresAndLeakRates()
		{
			IRemoteSM sm = Sm(Rotary);
			string xml;
			using (SMSampSyrDynTest d = new SMSampSyrDynTest(sm))
			{
				RunStage(d);
				sm.GetDynamicTestSampleSyrResults(out xml);
				// Both dynamic syringe dialogs show their leak rate in the label named
				// consoleLabel105.
				Assert.Equal(Results(xml)["VacLeakUlMin"].InnerText, Text(d, "consoleLabel105"));
			}
			using (SMWashSyrDynTest d = new SMWashSyrDynTest(sm))
			{
				RunStage(d);
				sm.GetDynamicTestWashSyrResults(out xml);
				Assert.Equal(Results(xml)["StrongLeakRateUlMin"].InnerText, Text(d, "consoleLabel105"));
			}
			using (SMNeedleSealTest d = new SMNeedleSealTest(sm))
			{
				RunStage(d);
				sm.GetTestNeedleSealResults(out xml);
				Assert.Equal(Value(Results(xml), "PressurePsi"), Text(d, "consoleLabel100"));
			}
		}

		[Fact]
		public void BackPressureRegulatorTestShowsItsPressures()
		{
			IRemoteSM sm = Sm(Rotary);
			using (SMBackPressRegTest d = new SMBackPressRegTest(sm))
			{
				RunStage(d);
				string xml;
				sm.GetTestBackPressRegResults(out xml);
				Assert.Equal(Value(Results(xml), "AvrPressPsi"), Text(d, "consoleLabel102"));
				Logged(S("BackPressRegTestLog"), sm.AutosamplerName);
			}
		}

		[Fact]
		public void DefrostNeedsTheDoorsOpenThenCompletes()
		{
			IRemoteSM sm = Sm(Rotary);
			string inputs = Path.Combine(TestServer.SettingsDirectory, "SimulatedInstruments.xml");
			// The instrument inputs file is edited to open the doors; its original text is written
			// back in finally.
			string original = File.ReadAllText(inputs);
			try
			{
				using (SMDefrost d = new SMDefrost(sm))
				{
					Assert.Equal(S("SMDefrost_CaptionWithElevator"), d.Text);
					d.Show();
					Until(() => Text(d, "smDoorVar") == S("SMDefrost_DoorClosed"));
					// With the doors closed, Start only shows a message box, answered with OK, and
					// the defrost does not start.
					using (Answer(DialogResult.OK))
						Get<Button>(d, "startStopButton").PerformClick();
					Assert.False(Get<bool>(d, "running"));

					// Both door attributes are switched to open in a single replacement, so the
					// simulator reports both doors open together.
					File.WriteAllText(inputs, original.Replace("DoorOpen=\"false\" ElevDoorOpen=\"false\"", "DoorOpen=\"true\" ElevDoorOpen=\"true\""));
					Until(() => Text(d, "smDoorVar") == S("SMDefrost_DoorOpen") && Text(d, "soDoorVar") == S("SMDefrost_DoorOpen"));
					RunStage(d);
					Assert.Equal(S("SMDefrost_DefrostCompleted"), Text(d, "functionState"));
					Logged(S("SMDefrost_Defrost"), sm.AutosamplerName);
				}
			}
			finally
			{
				File.WriteAllText(inputs, original);
			}
		}

		[Fact]
		public void AirSensorVolumeCalibrationShowsTheVolume()
		{
			IRemoteSM sm = Sm(Rotary);
			using (SMCalAirSensVol d = new SMCalAirSensVol(sm))
			{
				RunStage(d);
				string xml;
				sm.GetCalibrateAirSensorVolResults(out xml);
				Assert.Equal(Results(xml)["AirSensorVolMicroL"].InnerText, Text(d, "volume1"));
				Assert.Equal(S("Yes"), Text(d, "testPassed"));
			}
		}

		[Fact]
		public void ResultsReportGoesToThePrinter()
		{
			// The machine's printer is the PDF printer of cups-pdf, which writes to ~/PDF.
			string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// The one second of margin allows for the file system's coarse time stamps.
			DateTime before = DateTime.Now.AddSeconds(-1);
			IRemoteSM sm = Sm(Rotary);
			using (SMBackPressRegTest d = new SMBackPressRegTest(sm))
			{
				RunStage(d);
				using (Answer(DialogResult.OK))
					Get<Button>(d, "printButton").PerformClick();
			}
			// The report counts as printed once the PDF directory holds a file written after the
			// test began.
			Until(() => Directory.Exists(pdfs) && Array.Exists(Directory.GetFiles(pdfs, "*.pdf"), f => File.GetLastWriteTime(f) > before));
		}
	}
}
