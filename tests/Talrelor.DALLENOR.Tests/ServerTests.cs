/*
 * Drives the sample managers ACQ-SM#1 and ACQ-SM#2 through a remote connection and checks that
 * each command shows up in the instrument's status XML, capability properties, diagnostic results
 * or log file. Commands return before the instrument has changed, so nearly every check polls with
 * WaitFor until the status catches up or 30 seconds pass. All tests share one server, and
 * TestServer's assembly attribute turns off parallel runs, so a test that changes shared state
 * must undo it, as the leak test does by restoring the simulation file in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using Talrelor.DALLENOR.Remote;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
    // Part 009 through the instrument server stand-in, reached from this process through
    // Connection and IRemote.
    public class ServerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own connection, while
        /// the server behind it is started only once per process.
        /// </summary>
        private readonly IRemote remote = TestServer.Connect();

        /// <summary>
        /// The cast throws InvalidCastException when the returned object does not implement
        /// IRemoteSM.
        /// </summary>
        private IRemoteSM SM(string id) { return (IRemoteSM)remote.GetRemoteInterface(id); }

        /// <summary>
        /// Reads StatusXml fresh on each call and returns the text of the root's first child with
        /// the given name; a missing element makes the indexer return null and InnerText throw,
        /// which inside WaitFor fails the test at once rather than timing out.
        /// </summary>
        private static string Status(IRemoteSM sm, string element)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sm.StatusXml);
            return doc.DocumentElement[element].InnerText;
        }

        /// <summary>Waits until the condition holds, at most 30 s.</summary>
        internal static void WaitFor(Func<bool> condition)
        {
            // The deadline is checked only after the condition has failed, so a condition already
            // true returns with no sleep, and one that never holds ends in the "timed out"
            // assertion after about 30 seconds of 200 ms polls.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(200);
            }
        }

        /// <summary>Starts a diagnostic, waits for it to run and end, and returns its results.</summary>
        internal delegate bool Results(out string xml);
        internal static string RunToIdle(IRemoteSM sm, Func<bool> start, Results results)
        {
            Assert.True(start());
            // Waiting first for the manager to leave idle and only then for it to return matters:
            // waiting for idle alone could pass before the diagnostic has begun and fetch results
            // ahead of the run.
            WaitFor(() => !sm.IsIdle);
            WaitFor(() => sm.IsIdle);
            string xml;
            Assert.True(results(out xml));
            return xml;
        }

        [Fact]
        public void IdentifiesAndCachesStatusAndCapabilities()
        {
            // The two managers are checked against each other, so the capability properties have
            // to differ per instrument rather than come from one shared value.
            IRemoteSM rotary = SM("ACQ-SM#1"), xy = SM("ACQ-SM#2");
            Assert.Equal("ACQ-SM#1", rotary.Name);
            // The state text is compared only after the manager is on line, idle, available and
            // free of errors, since before that it may read otherwise.
            WaitFor(() => rotary.IsOnLine && rotary.IsIdle && rotary.IsAvailable && !rotary.IsError);
            Assert.Equal("Idle", Status(rotary, "State"));
            Assert.True(rotary.HasColumnHeater && rotary.HasElevator);
            Assert.Equal(90f, rotary.MaxColumnHeaterTemp);
            Assert.False(xy.HasColumnHeater || xy.HasElevator);
            Assert.Equal(ServerLibEnum.ProductId.RMT_SM_XY_PID, xy.ProductID);
        }

        [Fact]
        public void SetPointsLightsValvesAndCounterReachTheInstrument()
        {
            IRemoteSM sm = SM("ACQ-SM#1");
            sm.SetColumnTemp(true, 41f);
            sm.SetBothLights(true);
            sm.SetInjectValvePosition(ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_LOAD);
            sm.SetInjCnt(17);
            // All four changes are awaited together because the setters return without waiting;
            // the set point reads back with one decimal, so 41f appears as 41.0.
            WaitFor(() => Status(sm, "ColumnTempSetPointDegC") == "41.0" && Status(sm, "IsChamberLightOn") == "true"
                && Status(sm, "InjectionValveState") == "Load" && Status(sm, "RunCounter") == "17");
            // Comparing against a first reading shows the reported column temperature keeps
            // changing after the set point is applied.
            string first = Status(sm, "ColumnTemperatureDegC");
            WaitFor(() => Status(sm, "ColumnTemperatureDegC") != first);
            // Passing false switches the heater off, which the wait then sees as ColumnTempState
            // Off.
            sm.SetColumnTemp(false, 0f);
            WaitFor(() => Status(sm, "ColumnTempState") == "Off");
        }

        [Fact]
        public void ClientEnumOverloadsSendTheSameValues()
        {
            // The concrete RemoteCoreSM is needed for the overloads taking the client-side
            // InjectValvePosition enum; it can still be passed to Status, which takes IRemoteSM.
            RemoteCoreSM sm = (RemoteCoreSM)remote.GetRemoteInterface("ACQ-SM#1");
            // Inject comes first, so a Load state left by another test cannot satisfy the first
            // wait.
            sm.SetInjectValvePosition(InjectValvePosition.Inject);
            WaitFor(() => Status(sm, "InjectionValveState") == "Inject");
            sm.SetInjectValvePosition(InjectValvePosition.Load);
            WaitFor(() => Status(sm, "InjectionValveState") == "Load");
        }

        [Fact]
        public void DiagnosticRunsFromBusyToIdleWithResults()
        {
            IRemoteSM sm = SM("ACQ-SM#2");
            // Method groups are passed as the start and results delegates, so RunToIdle calls them
            // itself in the required order.
            string xml = RunToIdle(sm, sm.CalibrateSeal, sm.GetCalibrateSealResults);
            Assert.Contains("<PassCalSeal>true</PassCalSeal>", xml);
        }

        [Fact]
        public void MaintenanceCommandsChangeTheInstrument()
        {
            IRemoteSM sm = SM("ACQ-SM#2");
            sm.SetSerialNumber("F09XYZ123");
            sm.DisableMotors();
            WaitFor(() => Status(sm, "MotorsDisabled") == "true");
            // ResetAutosampler re-enables the motors, and the serial number is checked only after
            // the reset, showing it survives it.
            sm.ResetAutosampler();
            WaitFor(() => Status(sm, "MotorsDisabled") == "false" && sm.IsIdle && sm.SerialNumber == "F09XYZ123");
            string data;
            Assert.True(sm.GetDiagnosticData(out data));
            // Only the shape of the diagnostic data is checked: it must contain at least one
            // colon.
            Assert.Contains(":", data);
        }

        [Fact]
        public void StartupPrimesThenCharacterizesOnAdvanceAndLogsResults()
        {
            IRemoteSM sm = SM("ACQ-SM#2");
            IRemoteStartup startup = (IRemoteStartup)sm;
            // The log path comes from the server's context folder, and the file's length before
            // the run marks where this test's output starts, so entries from earlier runs are
            // ignored.
            string log = LogWriter.LogFile(remote.RemoteSystem.GetContext());
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            // After StoreSettings, this manager's stored startup settings are restored, edited and
            // stored again, so the run uses one strong-wash prime cycle and seal characterization.
            startup.StoreSettings(false, false, null);
            SMRemoteStartupSettings settings = new SMRemoteStartupSettings(sm.Name, false);
            settings.Restore();
            settings.Parameters.primeStrongWashCycles = 1;
            settings.Parameters.characterizeSeal = true;
            settings.Store();

            // AdvanceStartup is called once the startup is Running, after which it must end in
            // Idle and append the seal characterization, with PassCalSeal, to the log.
            Assert.True(startup.RunStartup(false, false));
            WaitFor(() => startup.StartupState == StState.Running);
            Assert.True(startup.AdvanceStartup());
            WaitFor(() => startup.StartupState == StState.Idle);
            WaitFor(() => File.Exists(log) && File.ReadAllText(log).Length > before);
            Assert.Contains("PassCalSeal", File.ReadAllText(log).Substring(before));
        }

        [Fact]
        public void InterruptedStartupEnds()
        {
            IRemoteSM sm = SM("ACQ-SM#1");
            IRemoteStartup startup = (IRemoteStartup)sm;
            Assert.True(startup.RunStartup(false, false));
            WaitFor(() => startup.StartupState == StState.Running);
            startup.InterruptStartup();
            WaitFor(() => startup.StartupStage == 4 /* Idle: the procedure has ended */);
            // A second RunStartup must succeed after the interrupt, and is interrupted again at
            // once so no startup is left running for later tests.
            Assert.True(startup.RunStartup(false, false));
            startup.InterruptStartup();
        }

        [Fact]
        public void ExclusiveAccessAndContext()
        {
            IRemoteSM sm = SM("ACQ-SM#1");
            // Exclusive access is requested on the whole remote system, yet it is observed per
            // manager through IsExclusive and IsAvailable.
            remote.RemoteSystem.RequestExclusive();
            WaitFor(() => sm.IsExclusive && !sm.IsAvailable);
            remote.RemoteSystem.ReleaseExclusive();
            WaitFor(() => !sm.IsExclusive);
            // The context is the Logs folder inside the settings folder the server was started
            // with.
            Assert.Equal(Path.Combine(TestServer.SettingsDirectory, "Logs"), remote.RemoteSystem.GetContext());
        }

        [Fact]
        public void SampleOrganizerMovesPlatesAndReportsThem()
        {
            IRemoteSM sm = SM("ACQ-SM#1");
            Assert.Contains("<", sm.PlateConfig);
            sm.SetSampleOrganizerTemperature(8f);
            WaitFor(() => Status(sm, "ElevTempSetPointDegC") == "8.0");
            sm.GetSampleOrganizerPlate(3);
            // Plate 3 is fetched and shows as the plate in AS1; putting it back returns that
            // number to 0, and each move is awaited until the manager is idle again.
            WaitFor(() => Status(sm, "ElevPlateNumInAS1") == "3" && sm.IsIdle);
            sm.PutSampleOrganizerPlate();
            WaitFor(() => Status(sm, "ElevPlateNumInAS1") == "0" && sm.IsIdle);
        }

        [Fact]
        public void PlateSetupFilesMakeTheBedLayout()
        {
            IRemoteSM sm = SM("ACQ-SM#2");
            string plates = Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates");
            Directory.CreateDirectory(plates);
            // The plate file says position 0 while the setup file places the plate at 2, so
            // finding position 2 in the bed layout shows the setup file's position wins.
            File.WriteAllText(Path.Combine(plates, "Deep Well.Plate"), "<Plate><Position>0</Position><PlateDef><Referencing><PlateTraversal>Row</PlateTraversal></Referencing></PlateDef></Plate>");
            File.WriteAllText(Path.Combine(plates, "Current Plate Setup.xml"), "<PlateSetup PlateTraversal=\"Column\"><Plate Position=\"2\" Name=\"Deep Well\"/></PlateSetup>");
            sm.ReadPlateSetup();
            Assert.Contains("<Position>2</Position>", sm.BedLayout);
            Assert.Contains("Deep Well", sm.GetPlateNames());
            // After SetPlateNames assigns Deep Well to position 1, reading the setup again puts
            // the plate at position 1.
            sm.SetPlateNames(new Dictionary<int, string> { { 1, "Deep Well" } });
            sm.ReadPlateSetup();
            Assert.Contains("<Position>1</Position>", sm.BedLayout);
        }

        [Fact]
        public void ColumnChipDataAndThreshold()
        {
            IRemoteSmartColumn sm = (IRemoteSmartColumn)SM("ACQ-SM#1");
            Assert.Contains("<", sm.SmartColumnManufacturingData);
            sm.SetSmartColumnInjectionCountThreshold(1234);
            // The threshold is awaited in the summary data because the set call returns before the
            // chip data shows it.
            WaitFor(() => sm.SmartColumnSummaryData.Contains("1234"));
            sm.SetSmartColumnUserComment("checked");
            string comment;
            sm.GetSmartColumnUserComment(out comment);
            Assert.Equal("checked", comment);
            Assert.True(sm.ReadSmartColumnManufacturingDataFile().Length > 0);
        }

        [Fact]
        public void LeakDetectorsReportConfigurationAndLeaks()
        {
            IRemoteSM sm = SM("ACQ-SM#1");
            ILeakDetector leak = (ILeakDetector)sm;
            // Detector 0 is enabled and must report no leak before the leak is simulated.
            leak.EnableConfig(true, 0);
            WaitFor(() => leak.Config(0) == LeakDetectorConfig.LeakDetectorConfig_Enabled && leak.State(0) == LeakDetectorState.NoLeak);
            string file = Path.Combine(TestServer.SettingsDirectory, "SimulatedInstruments.xml");
            string original = File.ReadAllText(file);
            try
            {
                // The leak is simulated by editing the settings file on disk while the server
                // runs; if the exact attribute text is absent, Replace changes nothing and the
                // wait times out, and the finally block puts back the original text either way so
                // later tests start without a leak.
                File.WriteAllText(file, original.Replace("ColumnLeak=\"false\"", "ColumnLeak=\"true\""));
                WaitFor(() => leak.State(0) == LeakDetectorState.Leak && sm.IsError);
            }
            finally
            {
                File.WriteAllText(file, original);
            }
            // The error raised by the leak is cleared by ResetAutosampler only after the file has
            // been restored.
            sm.ResetAutosampler();
            WaitFor(() => !sm.IsError);
            leak.EnableConfig(false, 0);
            WaitFor(() => leak.Config(0) == LeakDetectorConfig.LeakDetectorConfig_Disabled);
        }
    }
}
