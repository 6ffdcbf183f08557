using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Base of the diagnostic dialogs of the sample manager. The derived dialog hands over its
	/// controls and implements the instrument calls; this class runs the flow: Start/Stop in one
	/// button, the stages, the status poll on the UI thread for as long as the dialog is open, the
	/// end of a run (back to Idle or Error), the results (parsed, shown, logged) and printing.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DiagDialogBaseClass : ConsoleForm
	{
		/// <summary>Time between two status polls, in milliseconds.</summary>
		const int POLL_INTERVAL = 500;
		/// <summary>An Idle or Error read this soon after a start is taken as the state before the start.</summary>
		static readonly TimeSpan GRACE_PERIOD = TimeSpan.FromSeconds(5);
		/// <summary>The dialog's own texts (DiagDialogBaseClass.resx).</summary>
		static readonly System.Resources.ResourceManager texts = new System.ComponentModel.ComponentResourceManager(typeof(DiagDialogBaseClass));

		readonly int totalStages;
		readonly int reqResultsStage;
		readonly bool issueResetAtFinalStage;
		int currentStage;
		bool running;
		bool leftIdle;
		bool firstStatus = true;
		DateTime startTime;
		int collapsedHeight;
		Timer pollTimer;

		Button startStopButton;
		Button closeButton;
		Button resultsButton;
		Label functionStateLabel;
		Talrelor.Controls.CounterControl runtimeCounter;
		Control bottomControl;
		string startText;
		string stopText = texts.GetString("Stop");
		string closeText;

		/// <summary>True while the results panel is shown.</summary>
		protected bool bShowResults;

		/// <summary>
		/// A dialog of one stage that returns results at its end.
		/// </summary>
		public DiagDialogBaseClass() : this(1, 1, false)
		{
		}

		/// <summary>
		/// A dialog of several stages; the results are read when stage reqResultsStage (1-based)
		/// ends, and with issueResetAtFinalStage the dialog can be closed while the last stage runs.
		/// </summary>
		public DiagDialogBaseClass(int totalStages, int reqResultsStage, bool issueResetAtFinalStage)
		{
			this.totalStages = totalStages;
			this.reqResultsStage = reqResultsStage;
			this.issueResetAtFinalStage = issueResetAtFinalStage;
			pollTimer = new Timer();
			pollTimer.Interval = POLL_INTERVAL;
			pollTimer.Tick += delegate { Poll(); };
		}

		#region Controls and texts handed over by the derived dialog

		protected Button StartStopButton
		{
			get { return startStopButton; }
			set
			{
				startStopButton = value;
				if (startText == null)
					startText = value.Text.Length > 0 ? value.Text : texts.GetString("Start");
				value.Text = startText;
				value.Click += new EventHandler(startStopButton_Click);
			}
		}

		protected Button CloseButton
		{
			get { return closeButton; }
			set
			{
				closeButton = value;
				closeText = value.Text;
				value.Click += delegate { Close(); };
			}
		}

		protected Label FunctionStateLabel
		{
			get { return functionStateLabel; }
			set { functionStateLabel = value; }
		}

		protected Talrelor.Controls.CounterControl RuntimeCounter
		{
			get { return runtimeCounter; }
			set { runtimeCounter = value; }
		}

		/// <summary>
		/// The results panel: placed under the run controls (never docked), hidden, and the dialog
		/// shortened by its height, until the user asks for the results.
		/// </summary>
		protected Control BottomControl
		{
			get { return bottomControl; }
			set
			{
				bottomControl = value;
				value.Dock = DockStyle.None;
				collapsedHeight = Math.Min(ClientSize.Height, value.Top);
				ShowResults(false);
			}
		}

		/// <summary>
		/// Shows and hides the results panel; hidden until there are results.
		/// </summary>
		protected Button ResultsButton
		{
			get { return resultsButton; }
			set
			{
				resultsButton = value;
				value.Visible = false;
				value.Text = texts.GetString("ShowResults");
				value.Click += new EventHandler(resultsButton_Click);
			}
		}

		/// <summary>The instrument named in the log and the print header.</summary>
		protected string InstrIdentifier { get; set; }

		/// <summary>The title of the dialog and of the printout.</summary>
		protected string FunctionName
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>The title of the results in the message log.</summary>
		protected string FunctionNameToLog { get; set; }

		protected string StartText
		{
			get { return startText; }
			set
			{
				startText = value;
				if (startStopButton != null && !running)
					startStopButton.Text = value;
			}
		}

		protected string StopText
		{
			get { return stopText; }
			set
			{
				stopText = value;
				if (startStopButton != null && running)
					startStopButton.Text = value;
			}
		}

		protected string CloseText
		{
			get { return closeText; }
			set
			{
				closeText = value;
				if (closeButton != null)
					closeButton.Text = value;
			}
		}

		/// <summary>The number of stages started so far (0 before the first start).</summary>
		protected int CurrentStage
		{
			get { return currentStage; }
		}

		protected bool IssueResetAtFinalStage
		{
			get { return issueResetAtFinalStage; }
		}

		#endregion

		#region Overridables

		/// <summary>Blanks the results of the previous run.</summary>
		protected virtual void ClearResults()
		{
		}

		/// <summary>Reads the results from the instrument: XML, or a text when xmlResults is false.</summary>
		protected virtual void GetResults(out string resultsXml, out bool xmlResults)
		{
			resultsXml = string.Empty;
			xmlResults = false;
		}

		/// <summary>Starts the function on the instrument; false when it did not start.</summary>
		protected virtual bool Start()
		{
			return false;
		}

		/// <summary>Starts a stage (0-based) of the function; one-stage dialogs start the function.</summary>
		protected virtual bool Start(int stageNumber)
		{
			return Start();
		}

		/// <summary>Stops the function on the instrument.</summary>
		protected virtual void InstrumentAbort()
		{
		}

		/// <summary>The first status after the dialog opens and after each start.</summary>
		protected virtual void FirstStatus(XmlNode asRoot)
		{
		}

		/// <summary>Every status, whether a function runs or not.</summary>
		protected virtual void AdditionalStatusUpdateRunningOrNot(XmlNode asRoot)
		{
		}

		/// <summary>Shows the results; the root element of the results XML.</summary>
		protected virtual void DisplayResults(XmlNode resultsRoot)
		{
		}

		/// <summary>The status to poll: the first item is the instrument status XML.</summary>
		protected virtual Queue GetStatusAndData()
		{
			return new Queue();
		}

		/// <summary>Called when new results have been shown.</summary>
		protected virtual void OnDiagResultsAvailable()
		{
		}

		/// <summary>Called after a stage has started.</summary>
		protected virtual void OnDiagStarted()
		{
		}

		/// <summary>Called when the dialog closes.</summary>
		protected virtual void OnCloseClicked()
		{
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Poll();
			pollTimer.Start();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			pollTimer.Stop();
			try
			{
				// On the final stage of a dialog that resets there, OnCloseClicked sends the reset.
				if (running && !(issueResetAtFinalStage && currentStage == totalStages))
					InstrumentAbort();
				running = false;
				OnCloseClicked();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				pollTimer.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows or hides the results panel and lengthens or shortens the dialog by its height.
		/// </summary>
		protected void resultsButton_Click(object sender, EventArgs e)
		{
			ShowResults(!bShowResults);
		}

		void ShowResults(bool show)
		{
			bShowResults = show;
			if (bottomControl != null)
			{
				bottomControl.Top = collapsedHeight;
				bottomControl.Visible = show;
				ClientSize = new System.Drawing.Size(ClientSize.Width, collapsedHeight + (show ? bottomControl.Height : 0));
			}
			if (resultsButton != null)
				resultsButton.Text = texts.GetString(show ? "HideResults" : "ShowResults");
		}

		void startStopButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (running)
				{
					InstrumentAbort();
					EndRun(texts.GetString("Aborted"));
					return;
				}
				ClearResults();
				ShowResults(false);
				if (resultsButton != null)
					resultsButton.Visible = false;
				if (runtimeCounter != null)
					runtimeCounter.Value = (double)0;
				// After the last stage a new run begins with the first.
				if (currentStage == totalStages)
					currentStage = 0;
				// A false return: nothing was started (the derived dialog may have said why).
				if (!Start(currentStage))
				{
					SetState(texts.GetString("FailedToStart"));
					return;
				}
				currentStage++;
				running = true;
				leftIdle = false;
				firstStatus = true;
				startTime = DateTime.Now;
				startStopButton.Text = stopText;
				if (closeButton != null)
					closeButton.Enabled = issueResetAtFinalStage && currentStage == totalStages;
				SetState(string.Empty);
				TraceLog.Write(TraceLevel.Info, FunctionName + ": stage " + currentStage + " started", InstrIdentifier);
				OnDiagStarted();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// One status poll: the derived dialog's status hooks, the running state and the counter,
		/// and the end of a run.
		/// </summary>
		void Poll()
		{
			XmlNode root;
			try
			{
				Queue q = GetStatusAndData();
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml((string)q.Peek());
				root = doc.DocumentElement;
			}
			catch (Exception ex)
			{
				// Not connected: nothing can be started.
				TraceLog.WriteException(ex, "DiagDialogBaseClass.Poll");
				if (startStopButton != null && !running)
					startStopButton.Enabled = false;
				return;
			}
			try
			{
				if (firstStatus)
				{
					firstStatus = false;
					FirstStatus(root);
				}
				AdditionalStatusUpdateRunningOrNot(root);

				string state = Value(root, "State");
				bool error = state == Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
				bool finished = error || state == Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
				if (!running)
				{
					if (startStopButton != null)
						startStopButton.Enabled = Value(root, "IsExclusive") != "true";
					if (error)
						SetState(AlarmText(root));
					return;
				}
				if (!finished)
				{
					// The counter keeps the last run time when the run has ended.
					leftIdle = true;
					SetState(Value(root, "FunctionTextID").Length > 0 ? Value(root, "FunctionTextID") : state);
					UpdateCounter(root);
				}
				if (finished && (leftIdle || DateTime.Now - startTime > GRACE_PERIOD))
				{
					if (error)
						EndRun(AlarmText(root));
					else
					{
						EndRun(texts.GetString("Completed"));
						if (currentStage == reqResultsStage)
							ReadResults();
					}
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "DiagDialogBaseClass.Poll");
			}
		}

		void UpdateCounter(XmlNode root)
		{
			if (runtimeCounter == null)
				return;
			double total;
			if (double.TryParse(Value(root, "TotalRunTime"), NumberStyles.Float, CultureInfo.InvariantCulture, out total) && total > 0)
			{
				runtimeCounter.Unbounded = false;
				runtimeCounter.Maximum = (int)Math.Ceiling(total);
			}
			double minutes;
			if (double.TryParse(Value(root, "RunTime"), NumberStyles.Float, CultureInfo.InvariantCulture, out minutes))
				runtimeCounter.Value = Math.Max(0, minutes);
		}

		void EndRun(string stateText)
		{
			running = false;
			startStopButton.Text = startText;
			if (closeButton != null)
				closeButton.Enabled = true;
			SetState(stateText);
		}

		/// <summary>
		/// Reads the results, shows them (XML is parsed first, a text goes to the state label),
		/// logs them in the message log of the system and tells the derived dialog.
		/// </summary>
		void ReadResults()
		{
			string results;
			bool isXml;
			GetResults(out results, out isXml);
			if (isXml)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(results);
				DisplayResults(doc.DocumentElement);
			}
			else
				SetState(results);
			new LogWriter(Globals.Remote.RemoteSystem.GetContext()).Diagnostic(FunctionNameToLog, InstrIdentifier, results);
			if (resultsButton != null)
				resultsButton.Visible = true;
			OnDiagResultsAvailable();
		}

		void SetState(string text)
		{
			if (functionStateLabel != null)
				functionStateLabel.Text = text;
		}

		static string Value(XmlNode root, string name)
		{
			XmlNode n = root[name];
			return n == null ? string.Empty : n.InnerText;
		}

		static string AlarmText(XmlNode root)
		{
			XmlNode alarm = root["LedAlarm"];
			string s = alarm == null ? string.Empty : Value(alarm, "Text");
			return s.Length > 0 ? s : Resources.GetString("SMTopForm_SMError");
		}

		/// <summary>
		/// Prints a text under a header of user, system and instrument, after the print dialog.
		/// </summary>
		protected void Print(string text)
		{
			StringBuilder header = new StringBuilder();
			if (!string.IsNullOrEmpty(Globals.User))
				header.AppendFormat(Resources.GetString("PrintHeader_User"), Globals.User);
			if (Globals.systemStyle != null && !string.IsNullOrEmpty(Globals.systemStyle.Name))
				header.AppendFormat(Resources.GetString("PrintHeader_System"), Globals.systemStyle.Name);
			if (!string.IsNullOrEmpty(InstrIdentifier))
				header.AppendFormat(Resources.GetString("PrintHeader_Instrument"), InstrIdentifier);
			header.Append("\r\n");

			AcquityPrintDocument document = new AcquityPrintDocument(FunctionName, header.ToString());
			document.AddText(text);
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = document;
			if (printDialog.ShowDialog(this) == DialogResult.OK)
				document.Print();
		}
	}
}
