/*
 * Runs the sample-syringe static leak test from a diagnostics dialog and shows its results. The
 * constructor fills a seven-row list (label, value, units) and hands its controls to the base
 * dialog. Start stops flow and asks the remote sample manager to run the test. GetResults fetches
 * the result XML, and DisplayResults writes it into the value column and keeps it so the print
 * button can rebuild it as text through XmlToText. Activated and Deactivated swap this dialog's F1
 * help topic in and restore the one that was current before.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Static leak test of the sample syringe: the sample-syringe twin of SMWashSyrStaticTest,
	/// with one value column. The results have the elements of the static needle-seal test.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMSampSyrStaticTest : DiagDialogBaseClass
	{
		/// <summary>
		/// Each member's value is the row index in resultList; MaxResult is the row count.
		/// </summary>
		private enum ResultValue
		{
			/// <summary>
			/// The order of these members must match the labels and units arrays in the
			/// constructor; adding a member adds a row but also needs an entry in both arrays.
			/// </summary>
			Passed,
			CompressedVolume,
			DecompressedVolume,
			StartPressure,
			EndPressure,
			PressureChange,
			AveragePressureLeak,
			MaxResult
		}

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The help file and topic that were current when this dialog was activated, put back on
		/// deactivation.
		/// </summary>
		private string filename, keyword;

		private ConsoleButton startStopButton;
		private Talrelor.Controls.CounterControl runtimeCounter;
		private ConsoleLabel label15;
		private ConsoleButton closeButton;
		private ConsoleLabel functionState;
		private ConsoleButton printButton;
		private ConsolePanel panel1;
		private ConsoleListView resultList;
		private ConsolePanel resultsPanel;
		private ConsoleButton resultsButton;
		private ConsoleLabel consoleLabel2;

		/// <summary>
		/// Outer XML of the last displayed results; it stays null until DisplayResults runs, and
		/// the print button is disabled until then.
		/// </summary>
		private string xmlResult;
		private string YES = Resources.GetString("Yes");
		private string NO = Resources.GetString("No");
		private IRemoteSM iRemoteSM = null;

		/// <summary>
		/// Builds only the controls: the rows keep empty labels and iRemoteSM stays null, so the
		/// instrument calls need the other constructor.
		/// </summary>
		public SMSampSyrStaticTest()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception e)
			{
				// Construction errors are logged and swallowed, so the dialog is still created.
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Fills in the row labels and units, then hands the controls to the base dialog.
		/// </summary>
		public SMSampSyrStaticTest(IRemoteSM iRemote)
		{
			try
			{
				InitializeComponent();
				runtimeCounter.Units = Resources.GetString("Units_Minutes");
				iRemoteSM = iRemote;

				string[] labels = { "ResultLabel_Passed", "ResultLabel_CompressedVolume", "ResultLabel_DecompressedVolume",
					"ResultLabel_StartPressure", "ResultLabel_EndPressure", "ResultLabel_PressureChange", "ResultLabel_AveragePressureLeak" };
				// Indexed like labels, for example index 6 (AveragePressureLeak) gets the pressure
				// units plus the per-second suffix, and Passed has no unit.
				string[] units = { "", Resources.GetString("ResultUnits_uL"), Resources.GetString("ResultUnits_uL"),
					Globals.PressureUnits, Globals.PressureUnits, Globals.PressureUnits, Globals.PressureUnits + Resources.GetString("SM_PerSecond") };
				// InitializeComponent has already added MaxResult rows of three sub-items; column
				// 0 takes the label, column 2 the units, and column 1 is left for SetResultText.
				for (int i = 0; i < (int)ResultValue.MaxResult; i++)
				{
					resultList.Items[i].SubItems[0].Text = Resources.GetString(labels[i]);
					resultList.Items[i].SubItems[2].Text = units[i];
				}

				StartStopButton = this.startStopButton;
				CloseButton = this.closeButton;
				FunctionStateLabel = this.functionState;
				RuntimeCounter = this.runtimeCounter;
				BottomControl = this.resultsPanel;
				ResultsButton = this.resultsButton;

				InstrIdentifier = iRemoteSM.AutosamplerName;
				FunctionNameToLog = Resources.GetString("SM_SampSyrStaticLeakTest");
				FunctionName = Resources.GetString("SM_StaticSampSyrTest");
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSampSyrStaticTest));
			this.startStopButton = new ConsoleButton();
			this.closeButton = new ConsoleButton();
			this.runtimeCounter = new Talrelor.Controls.CounterControl();
			this.label15 = new ConsoleLabel();
			this.functionState = new ConsoleLabel();
			this.printButton = new ConsoleButton();
			this.panel1 = new ConsolePanel();
			this.resultsButton = new ConsoleButton();
			this.resultList = new ConsoleListView();
			this.resultsPanel = new ConsolePanel();
			this.consoleLabel2 = new ConsoleLabel();
			this.panel1.SuspendLayout();
			this.resultsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// startStopButton
			// 
			resources.ApplyResources(this.startStopButton, "startStopButton");
			this.startStopButton.Name = "startStopButton";
			this.startStopButton.TabIndex = 3;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 5;
			// 
			// runtimeCounter
			// 
			resources.ApplyResources(this.runtimeCounter, "runtimeCounter");
			this.runtimeCounter.DecimalPlaces = 1;
			this.runtimeCounter.Maximum = 100;
			this.runtimeCounter.Minimum = 0;
			this.runtimeCounter.Name = "runtimeCounter";
			this.runtimeCounter.ShowExtents = true;
			this.runtimeCounter.ShowMaximum = true;
			this.runtimeCounter.TabIndex = 2;
			this.runtimeCounter.Unbounded = true;
			this.runtimeCounter.Value = 0;
			// 
			// label15
			// 
			this.label15.ForeColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// functionState
			// 
			this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.functionState.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.functionState, "functionState");
			this.functionState.Name = "functionState";
			this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// resultsButton
			// 
			resources.ApplyResources(this.resultsButton, "resultsButton");
			this.resultsButton.Name = "resultsButton";
			this.resultsButton.TabIndex = 4;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.closeButton);
			this.panel1.Controls.Add(this.runtimeCounter);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.functionState);
			this.panel1.Controls.Add(this.startStopButton);
			this.panel1.Controls.Add(this.resultsButton);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// resultList: seven rows of label, value and units
			// 
			this.resultList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resultList.Columns.Add("", 180);
			this.resultList.Columns.Add("", 110);
			this.resultList.Columns.Add("", 80);
			this.resultList.ForeColor = System.Drawing.Color.Navy;
			this.resultList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			for (int i = 0; i < (int)ResultValue.MaxResult; i++)
				this.resultList.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { "", "", "" }));
			resources.ApplyResources(this.resultList, "resultList");
			this.resultList.Name = "resultList";
			this.resultList.View = System.Windows.Forms.View.Details;
			// 
			// printButton
			// 
			this.printButton.Enabled = false;
			resources.ApplyResources(this.printButton, "printButton");
			this.printButton.Name = "printButton";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			// 
			// resultsPanel
			// 
			this.resultsPanel.Controls.Add(this.consoleLabel2);
			this.resultsPanel.Controls.Add(this.resultList);
			this.resultsPanel.Controls.Add(this.printButton);
			resources.ApplyResources(this.resultsPanel, "resultsPanel");
			this.resultsPanel.Name = "resultsPanel";
			// 
			// SMSampSyrStaticTest
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.resultsPanel);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "SMSampSyrStaticTest";
			this.Deactivate += new System.EventHandler(this.SMSampSyrStaticTest_Deactivated);
			this.Activated += new System.EventHandler(this.SMSampSyrStaticTest_Activated);
			this.panel1.ResumeLayout(false);
			this.resultsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void ClearResults()
		{
			// Blanks only the value column; labels and units stay.
			for (int i = 0; i < (int)ResultValue.MaxResult; i++)
				SetResultText((ResultValue)i, "");
		}

		protected override void GetResults(out string resultsXml, out bool xmlResults)
		{
			iRemoteSM.GetStaticTestSampleSyrResults(out resultsXml);
			// The results from GetStaticTestSampleSyrResults are always XML here.
			xmlResults = true;
		}

		protected override bool Start()
		{
			// A report of the previous run can't be printed while the new one runs.
			printButton.Enabled = false;

			// Flow is stopped first, before the autosampler starts the sample syringe test.
			Globals.StopFlow_click(null, null);
			// Returns what the remote call returns for the start request.
			return iRemoteSM.StaticTestSampleSyr();
		}

		protected override void InstrumentAbort()
		{
			// An abort resets the whole autosampler.
			iRemoteSM.ResetAutosampler();
		}

		private void SetResultText(ResultValue r, string text)
		{
			// Column 1 of the row whose index is the enum value.
			resultList.Items[(int)r].SubItems[1].Text = text;
		}

		protected override void DisplayResults(XmlNode resultsRoot)
		{
			// Kept so Print can rebuild the report; pressures match the units of the constructor.
			xmlResult = resultsRoot.OuterXml;
			// Only the exact text "true" counts as passed, so "True" shows No; every element read
			// below must be present, or its InnerText access throws.
			SetResultText(ResultValue.Passed, resultsRoot["TestFinished"].InnerText == "true" ? YES : NO);
			SetResultText(ResultValue.CompressedVolume, resultsRoot["CompressVolUl"].InnerText);
			SetResultText(ResultValue.DecompressedVolume, resultsRoot["DecompressVolUl"].InnerText);
			// Pressures go through LocalizePressure, while the volumes are shown as received.
			SetResultText(ResultValue.StartPressure, Globals.LocalizePressure(resultsRoot["StartPressurePsi"].InnerText));
			SetResultText(ResultValue.EndPressure, Globals.LocalizePressure(resultsRoot["EndPressurePsi"].InnerText));
			SetResultText(ResultValue.PressureChange, Globals.LocalizePressure(resultsRoot["DeltaPressurePsi"].InnerText));
			SetResultText(ResultValue.AveragePressureLeak, Globals.LocalizePressure(resultsRoot["AvrLeakRateAPsiSec"].InnerText));
			printButton.Enabled = true;
		}

		/// <summary>
		/// The base class polls this queue for status: the autosampler status XML.
		/// </summary>
		protected override Queue GetStatusAndData()
		{
			Queue q = new Queue();
			// A fresh queue holding one item, the current autosampler status XML.
			q.Enqueue(iRemoteSM.AutosamplerStatusXml);
			return q;
		}

		protected override void OnDiagResultsAvailable()
		{
			// Opens the results panel when results arrive, unless it is already showing.
			if (!bShowResults)
				resultsButton_Click(this, new EventArgs());
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// xmlResult is set here, because the button is enabled only by DisplayResults.
			Print(XmlToText(xmlResult));
		}

		/// <summary>
		/// Builds the printable report from the results XML; on any failure it logs the error and
		/// returns the input unchanged.
		/// </summary>
		public static string XmlToText(string xmlIn)
		{
			try
			{
				XmlDocument xdoc = new XmlDocument();
				// With no resolver, LoadXml resolves no external entities or DTDs.
				xdoc.XmlResolver = null;
				xdoc.LoadXml(xmlIn);
				XmlNode data = xdoc.DocumentElement;
				StringBuilder sb = new StringBuilder();
				string pressUnits = Globals.PressureUnits;

				// Report order is title, prompt, pass or fail, the two volumes, then four
				// pressures, each formatted with the value first and the pressure units second.
				sb.AppendFormat(Resources.GetString("SMTest_Results"), Resources.GetString("SM_SampSyrStaticLeakTest"));
				sb.Append(Resources.GetString("SM_TestPrompt"));
				sb.Append(Resources.GetString(data["TestFinished"].InnerText == "true" ? "SMTest_Passed" : "SMTest_Failed"));
				sb.AppendFormat(Resources.GetString("SM_CompressedVolume"), data["CompressVolUl"].InnerText);
				sb.AppendFormat(Resources.GetString("SM_DecompressedVolume"), data["DecompressVolUl"].InnerText);
				sb.AppendFormat(Resources.GetString("SM_StartPressure"), Globals.LocalizePressure(data["StartPressurePsi"].InnerText), pressUnits);
				sb.AppendFormat(Resources.GetString("SM_EndPressure"), Globals.LocalizePressure(data["EndPressurePsi"].InnerText), pressUnits);
				// The pressure-change and leak-rate lines reuse the wash syringe test's format
				// strings.
				sb.AppendFormat(Resources.GetString("SMWashSyrStaticTest_PressureChanged"), Globals.LocalizePressure(data["DeltaPressurePsi"].InnerText), pressUnits);
				sb.AppendFormat(Resources.GetString("SMWashSyrStaticTest_AveragePressureLeak"), Globals.LocalizePressure(data["AvrLeakRateAPsiSec"].InnerText), pressUnits);
				return sb.ToString();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "Error in SMSampSyrStaticTest.XmlToText");
			}
			// On failure the printout is the raw results XML.
			return xmlIn;
		}

		// for Help file
		private void SMSampSyrStaticTest_Activated(object sender, EventArgs e)
		{
			// Saves the current help ID before this dialog's topic replaces it, so Deactivated can
			// restore it.
			F1HelpFilter.GetHelpID(ref filename, ref keyword);
			F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, "/Maintaining_the_Sample_Manager_and_Organizer/Testing_the_sample_manager_for_leaks.htm");
		}

		private void SMSampSyrStaticTest_Deactivated(object sender, EventArgs e)
		{
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}
	}
}
