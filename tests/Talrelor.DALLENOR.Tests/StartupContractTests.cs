/*
 * Checks how startup parameters parse and format, how startup settings are stored and restored,
 * and that identity information is cached, against a private copy of the settings file. The
 * constructor gives each test a temporary folder named by TALRELOR_SETTINGS, and Dispose puts back
 * the earlier value and deletes the folder.
 */
using System;
using System.IO;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
    // Part 002: startup parameters, startup settings in the settings file, identity.
    public class StartupContractTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "talrelor-settings-" + Guid.NewGuid().ToString("N"));
        private readonly string previous = Environment.GetEnvironmentVariable("TALRELOR_SETTINGS");

        /// <summary>
        /// xUnit constructs the class for each test, so every test starts from a fresh copy of
        /// AcquitySettings.xml.
        /// </summary>
        public StartupContractTests()
        {
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "AcquitySettings.xml"), Path.Combine(dir, "AcquitySettings.xml"));
            Environment.SetEnvironmentVariable("TALRELOR_SETTINGS", dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TALRELOR_SETTINGS", previous);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StartupParametersRoundTripThroughXmlAndCopy()
        {
            SMStartupParameters p = new SMStartupParameters();
            p.primeWeakWash = false;
            p.primeStrongWashCycles = 3;
            p.sampleTemperature = 4.25f;
            p.characterizeSeal = true;

            // The copy constructor, ToString and the XML constructor are chained; ToString writes
            // the temperature with one decimal, so 4.25 comes back as 4.3.
            SMStartupParameters back = new SMStartupParameters(new SMStartupParameters(p).ToString());

            Assert.False(back.primeWeakWash);
            Assert.Equal(3, back.primeStrongWashCycles);
            Assert.Equal(4.3f, back.sampleTemperature, 3);
            Assert.True(back.characterizeSeal);
            Assert.Contains("<SampleTemperature>4.3</SampleTemperature>", p.ToString());
        }

        [Fact]
        public void BadStartupXmlKeepsDefaults()
        {
            // Uppercase TRUE does not read as true and the non-numeric temperature leaves 0; text
            // that is not XML still yields 10 strong-wash cycles.
            SMStartupParameters p = new SMStartupParameters("<Startup><PrimeWeakWash>TRUE</PrimeWeakWash><SampleTemperature>x</SampleTemperature></Startup>");
            Assert.False(p.primeWeakWash);
            Assert.Equal(0f, p.sampleTemperature);
            Assert.Equal(10, new SMStartupParameters("not xml").primeStrongWashCycles);
        }

        [Fact]
        public void StartupSettingsStoredAndRestoredWithDefaults()
        {
            SMRemoteStartupSettings first = new SMRemoteStartupSettings("ACQ-SM#1", false);
            // With nothing stored yet, Restore returns the XML of the default parameters.
            string empty = first.Restore();
            Assert.Equal(new SMStartupParameters().ToString(), empty);

            first.Parameters.columnTemperature = 45.04f;
            first.Parameters.lampOn = false;
            first.Store();

            // A manager with another name restores the values stored under ACQ-SM#1, with 45.04
            // coming back as 45.0, and unset values keep their defaults.
            SMRemoteStartupSettings second = new SMRemoteStartupSettings("other", false);
            second.Restore();
            Assert.Equal(45.0f, second.Parameters.columnTemperature, 3);
            Assert.False(second.Parameters.lampOn);
            Assert.Equal(10, second.Parameters.primeStrongWashCycles);
            Assert.Null(new SMRemoteShutdownSettings("ACQ-SM#1", false).Store());
        }

        [Fact]
        public void IdentityDescribesTheSampleManager()
        {
            IdentityInfo info = Identity.Info();
            // Info returns the same instance on each call.
            Assert.Same(info, Identity.Info());
            Assert.Equal("ACQ-SM", info.InstrumentType);
            Assert.Equal("SampleManagerMethod", info.RootElement("Method"));
        }
    }
}
