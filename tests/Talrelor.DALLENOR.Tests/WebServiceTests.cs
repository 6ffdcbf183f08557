/*
 * Runs the sample manager web service in a separate web server process and calls its SOAP methods
 * over HTTP, checking the answers against the same instruments the remote tests use.
 * WebServiceFixture starts that server once for the class and builds each request by hand.
 * WebServiceTests parse the returned XML and poll with Until, because commands return before the
 * instrument reflects them. Tests that change shared state undo it, and the constructor waits for
 * the manager to be idle before each test.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
    /// <summary>
    /// The sample manager web service (part 003) served on a free loopback port by the web server of
    /// SMService/serve-web.sh, in front of the instrument server stand-in (which publishes part 005's
    /// SMCom).
    /// </summary>
    public class WebServiceFixture : IDisposable
    {
        /// <summary>
        /// The web server process, killed in Dispose.
        /// </summary>
        private readonly Process host;
        /// <summary>
        /// The site folder handed to the script, deleted in Dispose.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), "talrelor-web-" + Guid.NewGuid().ToString("N"));
        private readonly string url;

        public string Url { get { return url; } }

        public WebServiceFixture()
        {
            // Connecting first starts the instrument server if needed and sets TALRELOR_SETTINGS,
            // which the web server process started below inherits.
            TestServer.Connect();
            int port = TestServer.FreePort();
            url = "http://127.0.0.1:" + port + "/SMService.asmx";
            // The script gets the port and site folder as arguments, with the paths quoted so
            // spaces survive.
            ProcessStartInfo psi = new ProcessStartInfo("sh", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(TestServer.Bin, "SMService", "serve-web.sh"), port, site));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            host = Process.Start(psi);
            string line;
            // Standard output is read until a line contains Listening; reaching the end of output
            // first means the server exited, and the fixture fails.
            while ((line = host.StandardOutput.ReadLine()) != null && !line.Contains("Listening")) { }
            if (line == null)
                throw new InvalidOperationException("the web server did not start");
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process is gone before its site folder is
            // deleted.
            host.Kill();
            host.WaitForExit();
            Directory.Delete(site, true);
        }

        /// <summary>
        /// Sends a SOAP request for a web method (arguments as name, value pairs) and returns its
        /// result, or null when it has none (one-way and void methods).
        /// </summary>
        public string Call(string method, params string[] arguments)
        {
            // Arguments are read two at a time, so an odd count makes arguments[i + 1] throw;
            // values are XML-escaped but names are not. For example, SetSampleTemp with systemname
            // ACQ-SM#1 and setpoint 12.5 gives
            // <systemname>ACQ-SM#1</systemname><setpoint>12.5</setpoint>.
            string body = "";
            for (int i = 0; i < arguments.Length; i += 2)
                body += string.Format("<{0}>{1}</{0}>", arguments[i], System.Security.SecurityElement.Escape(arguments[i + 1]));
            using (WebClient web = new WebClient())
            {
                web.Headers["Content-Type"] = "text/xml; charset=utf-8";
                // The SOAPAction header and the method element both use the service namespace,
                // with the header value in quotes.
                web.Headers["SOAPAction"] = "\"http://tempuri.org/" + method + "\"";
                string reply = web.UploadString(url, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                    + method + " xmlns=\"http://tempuri.org/\">" + body + "</" + method + "></soap:Body></soap:Envelope>");
                if (reply == "")
                    return null;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(reply);
                // The result element is found by local name whatever its namespace, for
                // GetStatusXml the GetStatusXmlResult element; a present but empty element yields
                // an empty string, not null, which the unknown instrument test relies on.
                XmlNode result = doc.SelectSingleNode("//*[local-name()='" + method + "Result']");
                return result == null ? null : result.InnerText;
            }
        }
    }

    // Parts 005/003: the web service, through 005's SMCom and 009's RemoteSM to the simulated
    // instrument.
    public class WebServiceTests : IClassFixture<WebServiceFixture>
    {
        private const string SM = "ACQ-SM#1";
        private readonly WebServiceFixture web;

        /// <summary>
        /// The fixture is shared by the class but this constructor runs before each test, waiting
        /// for the manager to report Idle so a run left by an earlier test does not skew the next.
        /// </summary>
        public WebServiceTests(WebServiceFixture web)
        {
            this.web = web;
            Until(() => Status("State") == "Idle");
        }

        private static XmlElement Xml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        private string Status(string element)
        {
            return Xml(web.Call("GetStatusXml", "systemname", SM))[element].InnerText;
        }

        private static float Number(XmlNode node)
        {
            // Invariant culture makes the decimal point parse the same whatever the machine's
            // culture.
            return float.Parse(node.InnerText, CultureInfo.InvariantCulture);
        }

        private static void Until(Func<bool> done)
        {
            // Polls up to 60 times every 250 ms, about 15 seconds, then calls done once more for
            // the assertion, so a condition that turns true at the very end still passes.
            for (int i = 0; i < 60 && !done(); i++)
                Thread.Sleep(250);
            Assert.True(done());
        }

        [Fact]
        public void StatusPageAndRuntimeStatusShowTheInstrument()
        {
            Assert.Equal("SampleManagerStatus", Xml(web.Call("GetStatusXml", "systemname", SM)).Name);
            XmlElement page = (XmlElement)Xml(web.Call("GetControlStatusXml", "systemname", SM)).SelectSingleNode("Page");
            Assert.Equal("SMControl", page["Name"].InnerText);
            Assert.Equal("false", page["GeneralStatus"]["Offline"].InnerText);
            Assert.Equal("true", page["ControlsState"]["cwl_ColumnTempSetPoint"]["Visible"].InnerText);
            Assert.NotEqual("", page["ControlsState"]["crl_SampleTempStatus"]["Text"].InnerText);
            XmlElement runtime = Xml(web.Call("GetRuntimeStatus", "systemname", SM));
            // The runtime status writes booleans as True and False, unlike the lowercase true and
            // false of the status XML.
            Assert.Equal("False", runtime["IsRunning"].InnerText);
            Assert.Equal("True", runtime["Finished"].InnerText);
        }

        [Fact]
        public void OneWayCommandsReachTheInstrument()
        {
            web.Call("SetSampleTemp", "systemname", SM, "setpoint", "12.5");
            // A non-zero set point turns sample cooling on, and 0 turns it off.
            Until(() => Status("SampleTempSetPointDegC") == "12.5" && Status("SampleTempState") == "On");
            web.Call("SetSampleTemp", "systemname", SM, "setpoint", "0");
            Until(() => Status("SampleTempState") == "Off");
            // ToggleLights is expected to switch the chamber light off only when both lights were
            // on, and on otherwise.
            bool lights = Status("IsChamberLightOn") == "true" && Status("IsSpotLightOn") == "true";
            web.Call("ToggleLights", "systemname", SM);
            Until(() => Status("IsChamberLightOn") == (lights ? "false" : "true"));
        }

        [Fact]
        public void CommandsAreDroppedWhileTheInstrumentIsExclusive()
        {
            string setPoint = Status("SampleTempSetPointDegC");
            // A separate remote connection takes exclusive access, as another client would.
            Remote.IRemoteSystem system = TestServer.Connect().RemoteSystem;
            system.RequestExclusive();
            try
            {
                Until(() => Xml(web.Call("GetControlStatusXml", "systemname", SM)).SelectSingleNode("Page/GeneralStatus/Exclusive").InnerText == "true");
                web.Call("SetSampleTemp", "systemname", SM, "setpoint", "9");
                Assert.Equal("false", web.Call("CalibrateSeal", "systemname", SM));
                // The one-second pause gives a set point that was not dropped time to arrive, so
                // an unchanged value afterwards shows it was dropped rather than late.
                Thread.Sleep(1000);
                Assert.Equal(setPoint, Status("SampleTempSetPointDegC"));
                Assert.Equal("Idle", Status("State"));
            }
            finally
            {
                // Released in finally so a failing assertion does not leave the instrument
                // exclusive for the remaining tests.
                system.ReleaseExclusive();
            }
            Until(() => Status("IsExclusive") == "false");
        }

        [Fact]
        public void CharacterizationAndSealResultsAreReturnedAndLogged()
        {
            Assert.Equal("true", web.Call("SampleManagerCharacterization", "systemname", SM));
            // Waiting for IsRunning True before Finished True keeps the second wait from passing
            // on the finished state of an earlier run.
            Until(() => Xml(web.Call("GetRuntimeStatus", "systemname", SM))["IsRunning"].InnerText == "True");
            Until(() => Xml(web.Call("GetRuntimeStatus", "systemname", SM))["Finished"].InnerText == "True");
            Assert.Equal(10.4f, Number(Xml(web.Call("GetCharacterizationResults", "systemname", SM))["MeasuredLoopVolMicroL"]), 3);
            Assert.Equal("true", web.Call("CalibrateSeal", "systemname", SM));
            Until(() => Status("State") == "Running");
            Until(() => Status("State") == "Idle");
            Assert.Equal("true", Xml(web.Call("GetCalibrateSealResults", "systemname", SM))["PassCalSeal"].InnerText);
            // The message log in the settings folder's Logs subfolder must name each procedure
            // together with the instrument.
            string log = File.ReadAllText(Path.Combine(TestServer.SettingsDirectory, "Logs", "MessageLog.xml"));
            Assert.Contains("Title=\"LCC: Characterize needle and loop volumes\" Instrument=\"" + SM + "\"", log);
            Assert.Contains("Title=\"LCC: Characterize needle seal\" Instrument=\"" + SM + "\"", log);
        }

        [Fact]
        public void CalibrationJogsMoveTheXYZpAndZOffsets()
        {
            Assert.Equal("true", web.Call("StartXYCalibration", "systemname", SM));
            XmlElement before = Xml(web.Call("GetCalibrateXYZpResults", "systemname", SM));
            // A large positive X step must raise XOffset by 1 and a small negative Y step lower
            // YOffset by 0.1, and CalibrateXYZFoot must leave ZpOffset at 0.35.
            web.Call("XYMoveX", "systemname", SM, "posDirection", "true", "smallIncrement", "false");
            web.Call("XYMoveY", "systemname", SM, "posDirection", "false", "smallIncrement", "true");
            web.Call("CalibrateXYZFoot", "systemname", SM);
            web.Call("CalibrateXY", "systemname", SM);
            XmlElement after = Xml(web.Call("GetCalibrateXYZpResults", "systemname", SM));
            Assert.Equal(Number(before["XOffset"]) + 1f, Number(after["XOffset"]), 3);
            Assert.Equal(Number(before["YOffset"]) - 0.1f, Number(after["YOffset"]), 3);
            Assert.Equal(0.35f, Number(after["ZpOffset"]), 3);

            Assert.Equal("true", web.Call("StartZCalibration", "systemname", SM));
            float z = Number(Xml(web.Call("GetCalibrateZResults", "systemname", SM))["ZOffset"]);
            // A large negative Z step must lower ZOffset by 1.
            web.Call("ZMoveZ", "systemname", SM, "posDirection", "false", "smallIncrement", "false");
            web.Call("CalibrateZ", "systemname", SM);
            Assert.Equal(z - 1f, Number(Xml(web.Call("GetCalibrateZResults", "systemname", SM))["ZOffset"]), 3);
        }

        [Fact]
        public void PageDefaultsAndConfigurationComeFromTheInstrument()
        {
            XmlElement page = Xml(web.Call("GetPageControlDefaultsXml", "systemname", SM, "pagecontrolname", "SMControl"));
            // The column set point maximum of 90 matches the MaxColumnHeaterTemp read from the
            // configuration below.
            Assert.Equal("90", page.SelectSingleNode("Control[@name='cwl_ColumnTempSetPoint']/Property[@name='Maximum']").InnerText);
            Assert.Equal("20", page.SelectSingleNode("Control[@name='cwl_ColumnTempSetPoint']/Property[@name='Minimum']").InnerText);
            page = Xml(web.Call("GetPageControlDefaultsXml", "systemname", SM, "pagecontrolname", "PrimeSyringesControl"));
            Assert.Equal("1", page.SelectSingleNode("Control[@name='cwl_Cycles']/Property[@name='Text']").InnerText);
            XmlElement config = Xml(web.Call("GetConfigXml", "systemname", SM));
            Assert.Equal("90", config["MaxColumnHeaterTemp"].InnerText);
        }

        [Fact]
        public void AnUnknownInstrumentIsReportedOffline()
        {
            // ACQ-SM#9 is a name no instrument answers to, so every call below takes its offline
            // path.
            const string none = "ACQ-SM#9";
            Assert.Equal("", web.Call("GetStatusXml", "systemname", none));
            XmlNode page = Xml(web.Call("GetControlStatusXml", "systemname", none)).SelectSingleNode("Page");
            Assert.Equal("true", page["GeneralStatus"]["Offline"].InnerText);
            // Offline, the running LED selection is the integer value of LED.Mode.Grey, and the
            // column set point minimum is 10 rather than the 20 reported for ACQ-SM#1.
            Assert.Equal(((int)LED.Mode.Grey).ToString(), page["ControlsState"]["lsc_Running"]["Selection"].InnerText);
            Assert.Equal("10", Xml(web.Call("GetPageControlDefaultsXml", "systemname", none, "pagecontrolname", "SMControl"))
                .SelectSingleNode("Control[@name='cwl_ColumnTempSetPoint']/Property[@name='Minimum']").InnerText);
            Assert.Equal("", web.Call("GetConfigXml", "systemname", none));
            Assert.Equal("false", web.Call("CalibrateSeal", "systemname", none));
        }
    }
}
