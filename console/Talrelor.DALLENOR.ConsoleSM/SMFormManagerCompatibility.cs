/*
 * Runs the Sample Manager startup sequence by sending diagnostic XML commands to the instrument
 * and waiting on startup stage changes made outside StartupProc. StartupProc first sends one
 * combined prime-and-temperature command and waits for the instrument. It then waits for the stage
 * to reach Priming and then Characterizing, and runs seal and needle-and-loop characterization
 * when they are enabled, logging each result. If the stage becomes Idle, every wait loop exits,
 * and the method always leaves the stage at Idle. LogResult writes seal calibration results to the
 * log under a given context.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Talrelor.DALLENOR.Diagnostics;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Code to support Sample Manager Startup
	/// </summary>
	public class SMFormManagerCompatibility : CoreSMFormManagerCompatibility
	{
		private SMFormManagerCompatibility() { }

		/// <summary>
		/// Constructor takes instrument object
		/// </summary>
		/// <param name="id">Instrument</param>
		public SMFormManagerCompatibility(string id): base(id) { }

		/// <summary>
		/// Startup process
		/// </summary>
		protected override void StartupProc()
		{
			// Startup begins in the Conditioning stage with the PreRunStartup state.
			StartupStage = Stage.Conditioning;
			SetState(StState.PreRunStartup);

			try
			{
				// run prime and set temperatures
				string diagnosticsText = "";
				CompatSMStartupParameters parameters = smStartupSettings.parameters;

				// Prime elements are sent only when the cycle count is above zero and at least one
				// prime target is selected; that one count applies to every selected target.
				if ((parameters.primeStrongWashCycles > 0) && (parameters.primeStrongWash || parameters.primeWeakWash || parameters.primeSampleSyringe))
				{
					diagnosticsText += string.Format("<Primes>{0}</Primes>", parameters.primeStrongWashCycles);
					if (parameters.primeStrongWash) diagnosticsText += "<PrimeStrongWash/>";
					if (parameters.primeWeakWash) diagnosticsText += "<PrimeWeakWash/>";
					if (parameters.primeSampleSyringe) diagnosticsText += "<PrimeSampleSyringe/>";
				}

				Remote.IRemoteSM iRemoteSM = Instrument as Remote.IRemoteSM;

				// Check for valid column heater module and take temperature setting from console
				if (iRemoteSM.HasColumnHeater && 
					!(Globals.Remote.RemoteSystem.HasInstrument("ACQ-CM")))
				{
					// Column temperature is sent only when the instrument has a column heater and
					// the system has no "ACQ-CM" instrument.
					diagnosticsText += string.Format("<ColumnTemperature>{0:F2}</ColumnTemperature>", parameters.columnTemperature);
				}

				// Sample temperature is always included, so the command is never empty.
				diagnosticsText += string.Format("<SampleTemperature>{0:F2}</SampleTemperature>", parameters.sampleTemperature);


				if (diagnosticsText.Length > 0)
				{
					iRemoteSM.RunDiagnostic("<RunDiagnostic>" + diagnosticsText + "</RunDiagnostic>");
					// Waits 3 s, then polls every 2 s until the instrument is idle, reports an
					// error, or the stage becomes Idle; an instrument error interrupts startup.
					Thread.Sleep(3000);
					while (!iRemoteSM.IsIdle && !iRemoteSM.IsError && startupStage != Stage.Idle)
						Thread.Sleep(2000);
					if (iRemoteSM.IsError)
						InterruptStartup();
				}

				// startupStage is changed outside this method; this loop blocks, checking once a
				// second, until it reads Priming or Idle.
				while (startupStage != Stage.Priming && startupStage != Stage.Idle)
                    Thread.Sleep(1000);

				if (startupStage == Stage.Priming)
				{
					// Priming is done on instrument

					SetState(StState.Conditioning);	// keep selections available
					
					// In native startup, actions are instituted by the instrument. Here we wait
					// until startupStage changes to CHARACTERIZING.

					while (startupStage != Stage.Characterizing && startupStage != Stage.Idle)
						Thread.Sleep(2000);

					if (startupStage == Stage.Characterizing)
					{
						SetState(StState.PreRunStartup);	// selections available only in TXO and before Startup

						diagnosticsText = "";

						// update log and store results
						LogWriter logWriter = null;
						string res;
						// One log context and at most one LogWriter serve both the seal and the
						// needle results.
						string cd = Globals.Remote.RemoteSystem.GetContext();

						// Diagnostics routines must be called from a user setting.
						if (parameters.characterizeSeal)
						{
							iRemoteSM.RunDiagnostic("<RunDiagnostic><CharacterizeSeal/></RunDiagnostic>");
							Thread.Sleep(3000);
							while (!iRemoteSM.IsIdle && !iRemoteSM.IsError && startupStage != Stage.Idle)
								Thread.Sleep(2000);
						}

						if (smStartupSettings.parameters.characterizeSeal)
						{
							res = "";
							// If the results cannot be fetched, the failure goes to the trace log
							// instead of the console log.
							if (iRemoteSM.GetCalibrateSealResults(out res))
							{
								if (logWriter == null)
									logWriter = new LogWriter(cd);
									logWriter.Diagnostic(string.Empty, iRemoteSM.Name, res);
							}
							else
								TraceLog.Write(TraceLevel.Error, "Error in RemoteSM:StartupProc() characterizeSeal", System.DateTime.Now.ToLongTimeString());
						}

						if (parameters.characterizeNeedleAndLoop)
						{
							iRemoteSM.RunDiagnostic("<RunDiagnostic><CharacterizeNeedleAndLoop/></RunDiagnostic>");
							Thread.Sleep(3000);
							while (!iRemoteSM.IsIdle && !iRemoteSM.IsError && startupStage != Stage.Idle)
								Thread.Sleep(2000);
						}

						if (smStartupSettings.parameters.characterizeNeedleAndLoop)
						{
							res = "";
							if (iRemoteSM.GetSampleManagerCharacterizationResults(out res))
							{
								if (logWriter == null)
									logWriter = new LogWriter(cd);
									logWriter.Diagnostic(string.Empty, iRemoteSM.Name, res);
							}
							else
								TraceLog.Write(TraceLevel.Error, "Error in RemoteSM:StartupProc() characterizeNeedleAndLoop", System.DateTime.Now.ToLongTimeString());
						}

						// An error left by either characterization step interrupts startup before
						// the state returns to Idle.
						if (iRemoteSM.IsError)
							InterruptStartup();

						SetState(StState.Idle);	// allows selections available again
					}
				}
			}
			catch (System.Exception exc)
			{
				// Any exception is traced and skips the remaining steps; StartupStage is still
				// reset to Idle below.
				TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.RunStartup");
			}

			StartupStage = Stage.Idle;
		}

		/// <summary>
		/// Stores the seal calibration results to the console log under the specified <see cref="string">context</see>.
		/// </summary>
		/// <param name="context"></param>
		public override bool LogResult(string functionName, string instrumentName, string context)
		{
			bool result = true;

			// A null or empty instrument name falls back to the instrument's own Name.
			if ((instrumentName == null) || (instrumentName.Length == 0))
				instrumentName = iRemoteSM.Name;

			// need to log a function name; try to pull the method name from the function string
			string s = "";
			// The logged function name is the text before the first comma, so "Calibrate,x" gives
			// "Calibrate"; with no comma, or with a comma first, it stays empty.
			int n = functionName.IndexOf(',');
			if (n > 0)
			{
				s = functionName.Substring(0, n);
			}
			LogWriter logWriter = null;
			// Returns false only when seal characterization is enabled and its results cannot be
			// fetched; otherwise it returns true, even if nothing was logged.
			if (smStartupSettings.parameters.GetBoolean("CharacterizeSeal"))
			{
				string res = "";
				if (iRemoteSM.GetCalibrateSealResults(out res))
				{
					if (logWriter == null)
						logWriter = new LogWriter(context);
						logWriter.Diagnostic(s, instrumentName, res);
				}
				else
					result = false;
			}

			return result;
		}
	}
}
