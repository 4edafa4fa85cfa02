using System;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The web behaviour, but a request whose body the operation can't read is answered 400 with no body:
    /// Mono's reply to it is a fault that its web encoder can't write, which takes the host down.
    /// </summary>
    public class BadRequestBehavior : WebHttpBehavior, IErrorHandler
    {
        protected override void AddServerErrorHandlers(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            base.AddServerErrorHandlers(endpoint, endpointDispatcher);
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this);
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is SerializationException || error is XmlException)
            {
                fault = Message.CreateMessage(version, null);
                fault.Properties.Add(HttpResponseMessageProperty.Name,
                    new HttpResponseMessageProperty { StatusCode = HttpStatusCode.BadRequest, SuppressEntityBody = true });
            }
        }
    }
}
