using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using _5netAPILibrary;

namespace WcfDataLayer
{
    /// <summary>
    /// Checks the token that every call but init_GetShop carries in the SOAP header "Token"
    /// (namespace http://tempuri.org/) and puts the calling shop into the message properties under
    /// "IdentificationShop". A missing, forged or expired token is refused with a fault.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AuthenticationInspectorBehaviorAttribute : Attribute, IServiceBehavior, IDispatchMessageInspector
    {
        public const string HeaderName = "Token";
        public const string HeaderNamespace = "http://tempuri.org/";

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher l_channel in serviceHostBase.ChannelDispatchers)
                foreach (EndpointDispatcher l_endpoint in l_channel.Endpoints)
                    // The metadata endpoints are already there: they take no token
                    if (l_endpoint.ContractName != "IHttpGetHelpPageAndMetadataContract" && l_endpoint.ContractName != "IMetadataExchange")
                        l_endpoint.DispatchRuntime.MessageInspectors.Add(this);
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            if (request.Headers.Action != null && request.Headers.Action.EndsWith("/init_GetShop"))
                return null;
            int l_index = request.Headers.FindHeader(HeaderName, HeaderNamespace);
            if (l_index < 0)
                throw new FaultException("Missing token");
            DataShop l_shop;
            try
            {
                l_shop = new Token().ValidateJwt(request.Headers.GetHeader<string>(l_index));
            }
            catch (Exception ex)
            {
                throw new FaultException("Invalid token: " + ex.Message);
            }
            request.Properties["IdentificationShop"] = new IdentificationShop { idshop = l_shop.codeShop, connexionCentrale = l_shop.connexionCentrale };
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState) { }
    }
}
