// Stand-in for the instrument control server: creates one sample manager object (part 009's
// RemoteSM, driving the simulated device) per configured instrument and publishes the remote
// system over .NET Remoting TCP on this machine, with the web control object of part 005.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR.InstrumentServer
{
    public static class Program
    {
        /// <summary>
        /// Address of the web control object, the one part 003 calls.
        /// </summary>
        private const int WebControlPort = 8584;

        private static void Listen(int port, string channelName)
        {
            BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
            provider.TypeFilterLevel = TypeFilterLevel.Full;
            IDictionary props = new Hashtable();
            props["port"] = port;
            props["name"] = channelName;
            props["bindTo"] = "127.0.0.1";
            ChannelServices.RegisterChannel(new TcpChannel(props, new BinaryClientFormatterSinkProvider(), provider), false);
        }

        public static void Main(string[] args)
        {
            Uri address = new Uri(Connection.ServerAddress(args.Length > 0 ? args[0] : null));
            Directory.CreateDirectory(Path.Combine(AcquitySettings.SettingsDirectory, "Logs"));
            TraceLog.Initialize(Path.Combine(AcquitySettings.SettingsDirectory, "Logs", "InstrumentServer.log"), true);

            RemoteSystemHost system = new RemoteSystemHost("System");
            Globals.Remote = system;
            XmlDocument instruments = new XmlDocument();
            instruments.Load(Path.Combine(AcquitySettings.SettingsDirectory, "SimulatedInstruments.xml"));
            XmlElement pump = (XmlElement)instruments.SelectSingleNode("/SimulatedInstruments/Pump");
            system.AddPump(new SimulatedPump("ACQ-BSM#1", pump != null && pump.GetAttribute("Nano") == "true"));
            foreach (XmlElement instrument in instruments.SelectNodes("//Instrument[@Id]"))
                system.AddAutosampler(new RemoteSM(null, instrument.GetAttribute("Id")));

            Listen(address.Port, "system");
            RemotingServices.Marshal(system, address.AbsolutePath.Trim('/'));

            // The web control object of part 005, when it is built beside the server.
            Type smCom = Type.GetType("Talrelor.DALLENOR.SMCom, Talrelor.DALLENOR.SMWebControl");
            if (smCom != null)
            {
                try
                {
                    Listen(WebControlPort, "webcontrol");
                    RemotingConfiguration.RegisterWellKnownServiceType(smCom, "SMCom", WellKnownObjectMode.Singleton);
                }
                catch (Exception e)
                {
                    // Another server of this machine serves the web control.
                    TraceLog.WriteException(e, "InstrumentServer");
                }
            }
            Console.WriteLine("Instrument server ready at {0}", address);
            // Runs until the process is ended.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
