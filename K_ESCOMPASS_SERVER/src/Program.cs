using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Threading;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER.Properties;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Starts the services: one WebServiceHost for each class that derives from KServiceBase
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            List<WebServiceHost> hosts = Start();
            Console.WriteLine("Serving {0} services at {1}", hosts.Count, Settings.Default.BaseAddress);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens every service at Settings.BaseAddress + class name + ".svc", JSON in and out, bare bodies
        /// </summary>
        public static List<WebServiceHost> Start()
        {
            Directory.CreateDirectory(Settings.Default.ConnectionString);
            Uri baseAddress = new Uri(Settings.Default.BaseAddress);
            List<WebServiceHost> hosts = new List<WebServiceHost>();
            List<Type> services = typeof(Program).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(KServiceBase).IsAssignableFrom(t))
                .OrderBy(t => t.Name).ToList();
            // Each host's receive loop holds a pool thread while it waits for a request, and Mono adds pool
            // threads only a few a second: start them all before the hosts open.
            int threads = 2 * services.Count + 16;
            ThreadPool.SetMaxThreads(1000, 1000);
            ThreadPool.SetMinThreads(threads, threads);
            // Not disposed: a pool thread may still be about to return from its Wait when this one goes on.
            CountdownEvent started = new CountdownEvent(threads);
            for (int i = 0; i < threads; i++)
            {
                ThreadPool.QueueUserWorkItem(_ => { started.Signal(); started.Wait(); });
            }
            started.Wait();
            foreach (Type service in services)
            {
                WebServiceHost host = new WebServiceHost(service, new Uri(baseAddress, service.Name + ".svc"));
                // One service object a call: it keeps the caller's login id and the call's status.
                host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
                foreach (Type contract in service.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)))
                {
                    WebHttpBinding binding = new WebHttpBinding
                    {
                        MaxReceivedMessageSize = int.MaxValue,
                        MaxBufferSize = int.MaxValue,
                        TransferMode = TransferMode.Buffered,
                    };
                    binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                    binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                    CustomBinding custom = new CustomBinding(binding);
                    int encoding = custom.Elements.IndexOf(custom.Elements.Find<WebMessageEncodingBindingElement>());
                    custom.Elements[encoding] = new EmptyBodyEncodingBindingElement((WebMessageEncodingBindingElement)custom.Elements[encoding]);
                    ServiceEndpoint endpoint = host.AddServiceEndpoint(contract, custom, "");
                    endpoint.Behaviors.Add(new BadRequestBehavior
                    {
                        DefaultBodyStyle = WebMessageBodyStyle.Bare,
                        DefaultOutgoingRequestFormat = WebMessageFormat.Json,
                        DefaultOutgoingResponseFormat = WebMessageFormat.Json,
                    });
                }
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }
    }
}
