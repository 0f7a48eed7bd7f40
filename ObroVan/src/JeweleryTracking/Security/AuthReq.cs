/*
 * Attaches the signed-in user's token to each outgoing WCF request when used as a client endpoint
 * behavior. ApplyClientBehavior registers a fresh inspector, whose BeforeSendRequest adds the
 * header. On the service side, ApplyDispatchBehavior registers inspectors whose receive and reply
 * hooks do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace ObroVan.JeweleryTracking.Security
{
    internal class AuthReq : IClientMessageInspector, IEndpointBehavior, IDispatchMessageInspector
    {
       


        #region IEndpointBehavior Members

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // A null channel dispatcher means no inspector is added. Otherwise every endpoint of
            // that dispatcher, not only the current one, gets its own instance.
            ChannelDispatcher dispatcher = endpointDispatcher.ChannelDispatcher;
            if (dispatcher == null) return;

            foreach (EndpointDispatcher ed in dispatcher.Endpoints)
            {
                AuthReq mi = new AuthReq();
                ed.DispatchRuntime.MessageInspectors.Add(mi);
            }

           

        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            AuthReq mi = new AuthReq();
            clientRuntime.MessageInspectors.Add(mi);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            string token= ObroVan.AssetTracking.App.UserToken;
            MessageHeader<string> myAppToken = new MessageHeader<string>(token);


            // The App.UserToken value goes in a header named token in the ObroVan.Web namespace.
            // Returning null passes no correlation state to AfterReceiveReply.
            MessageHeader header = myAppToken.GetUntypedHeader("token", "ObroVan.Web");
            request.Headers.Add(header);
            return null;
        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }

        #endregion

        #region IDispatchMessageInspector Members

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            return null;

        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {

        }

        #endregion
    }
}
