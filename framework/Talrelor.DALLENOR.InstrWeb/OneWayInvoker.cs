using System;
using System.Globalization;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Runs the one-way web methods of a web service under Mono, whose ASP.NET cannot queue them
    /// (System.Web.Util.WorkItem.Post is not supported there, so they would never run): when the
    /// request of a one-way method is about to be read, its arguments are taken from the SOAP body
    /// and the method is called on a new instance of the service. Registered, in the low-priority
    /// group, in the web.config of a web service.
    /// </summary>
    public class OneWayInvoker : SoapExtension
    {
        private Type serviceType;

        public override object GetInitializer(Type serviceType)
        {
            return serviceType;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
            serviceType = (Type)initializer;
        }

        public override void ProcessMessage(SoapMessage message)
        {
            if (message.Stage != SoapMessageStage.BeforeDeserialize || !message.OneWay || Type.GetType("Mono.Runtime") == null)
                return;
            long start = message.Stream.Position;
            XmlDocument request = new XmlDocument();
            request.Load(message.Stream);
            message.Stream.Position = start;
            XmlNode call = request.SelectSingleNode("/*/*[local-name()='Body']/*");
            ParameterInfo[] inParameters = message.MethodInfo.InParameters;
            object[] arguments = new object[inParameters.Length];
            for (int i = 0; i < arguments.Length; i++)
            {
                XmlNode argument = call[inParameters[i].Name, call.NamespaceURI];
                if (argument != null)
                    arguments[i] = Convert.ChangeType(argument.InnerText, inParameters[i].ParameterType, CultureInfo.InvariantCulture);
            }
            message.MethodInfo.Invoke(Activator.CreateInstance(serviceType), arguments);
        }
    }
}
