/*
 * Drives a module's startup sequence from saved settings. The constructor supplies a
 * ServerLibClass and initializes the base with the given id. StartupProc sends one diagnostic
 * command for priming and temperatures, then polls state until idle, error or cancellation. It
 * then waits on the shared startup stage to reach Characterizing before running the seal and
 * needle-and-loop characterizations, whose results go to a log at the system context path. Module
 * state moves Busy, Running, Busy, Idle, and StartupStage returns to Idle on exit.
 */
using System;
using System.Threading;
using Talrelor.DALLENOR.Remote;
using INSTRUMENTIFCLib;
using AcquitySMServerLib;
using System.Diagnostics;

namespace Talrelor.DALLENOR
{
	public class RemoteSM : RemoteCoreSM
	{
		public RemoteSM(object temp, string id)
		{
			serverLib = new ServerLibClass();
			Initialize(temp, id);
		}
		protected override void StartupProc(object _isAMT)
		{
			// The argument must be a boxed bool; any other type throws InvalidCastException here,
			// outside the try block.
			bool isAMT = (bool)_isAMT;
			SMRemoteStartupSettings elevSettings = new SMRemoteStartupSettings(Name, isAMT);
			string xmlSettings = elevSettings.Restore();
			StartupStage = (int)RemoteCoreSM.Stage.Priming;

			SetState(StState.Busy);
			try
			{
				string cmd = "";
				bool primeStrongWash = elevSettings.Parameters.primeStrongWash;
				bool primeWeakWash = elevSettings.Parameters.primeWeakWash;
				bool primeSampleSyringe = elevSettings.Parameters.primeSampleSyringe;
				bool characterizeSeal = elevSettings.Parameters.characterizeSeal;
				bool characterizeNeedleAndLoop = elevSettings.Parameters.characterizeNeedleAndLoop;
				int primeStrongWashCycles = elevSettings.Parameters.primeStrongWashCycles;
				float sampleTemperature = elevSettings.Parameters.sampleTemperature;
				float columnTemperature = elevSettings.Parameters.columnTemperature;
				// Priming is requested only with a positive cycle count and at least one target
				// selected, e.g. 3 cycles with only weak wash gives
				// <Primes>3</Primes><PrimeWeakWash/>.
				if (primeStrongWashCycles > 0 && (primeStrongWash || primeWeakWash || primeSampleSyringe))
				{
					cmd += string.Format("<Primes>{0}</Primes>", primeStrongWashCycles);
					if (primeStrongWash) cmd += "<PrimeStrongWash/>";
					if (primeWeakWash) cmd += "<PrimeWeakWash/>";
					if (primeSampleSyringe) cmd += "<PrimeSampleSyringe/>";
				}
				// Column temperature is sent only when the system reports no other column-heater
				// module.
				if (HasColumnHeater  && Globals.Remote.RemoteSystem.SimilarModules(SystemRole.ColumnHeater).Length == 0)
					cmd += string.Format("<ColumnTemperature>{0:F2}</ColumnTemperature>", columnTemperature);
				cmd += string.Format("<SampleTemperature>{0:F2}</SampleTemperature>", sampleTemperature);
				if (cmd.Length > 0)
				{
					RunDiagnostic("<RunDiagnostic>" + cmd + "</RunDiagnostic>");
					Thread.Sleep(3000);
					while (!IsIdle && !IsError && startupStage != Stage.Canceled) Thread.Sleep(2000);
					if (IsError) InterruptStartup();
				}
				while (startupStage != Stage.Priming && startupStage != Stage.Canceled) Thread.Sleep(1000);
				if (startupStage == Stage.Priming)
				{
					SetState(StState.Running);

					while (startupStage != Stage.Characterizing && startupStage != Stage.Canceled) Thread.Sleep(2000);
					if (startupStage == Stage.Characterizing)
					{
						SetState(StState.Busy);
						// One LogWriter is created on the first successful result and shared by
						// both characterizations.
						cmd = ""; LogWriter log = null;
						string filepath = Globals.Remote.RemoteSystem.GetContext();
						string result;
						if (characterizeSeal)
						{
							RunDiagnostic("<RunDiagnostic><CharacterizeSeal/></RunDiagnostic>");
							Thread.Sleep(3000);
							while (!IsIdle && !IsError && startupStage != Stage.Canceled) Thread.Sleep(2000);
							result = "";
							if (GetCalibrateSealResults(out result))
							{
								if (log == null) log = new LogWriter(filepath);
								log.Diagnostic(String.Empty, Name, result);
							}
							else TraceLog.Write(TraceLevel.Error, "Error in RemoteSM:StartupProc() characterizeSeal", System.DateTime.Now.ToLongTimeString());
						}
						if (characterizeNeedleAndLoop)
						{
							RunDiagnostic("<RunDiagnostic><CharacterizeNeedleAndLoop/></RunDiagnostic>");
							Thread.Sleep(3000);
							while (!IsIdle && !IsError && startupStage != Stage.Canceled) Thread.Sleep(2000);
							result = "";
							if (GetSampleManagerCharacterizationResults(out result))
							{
								if (log == null) log = new LogWriter(filepath);
								log.Diagnostic(String.Empty, Name, result);
							}
							else TraceLog.Write(TraceLevel.Error, "Error in RemoteSM:StartupProc() characterizeNeedleAndLoop", System.DateTime.Now.ToLongTimeString());
						}
						if (IsError) InterruptStartup();
						SetState(StState.Idle);
					}
				}
			}

			catch (Exception ex)
			{
				// Any exception interrupts startup and leaves the module Idle, then falls through
				// to the stage reset below.
				TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.RunStartup");
				InterruptStartup();
				SetState(StState.Idle);
			}

			StartupStage = (int)RemoteCoreSM.Stage.Idle;
		}
	}
}
