// Stand-in for the ERP application server's endpoint: serves the CompanyLicenseInfo contract as
// SOAP 1.1 over HTTP, what BasicHttpBinding speaks, on System.Net.HttpListener with the WCF
// client package's own message encoder, as no WCF server package is to be had.
using System;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml;
using Erp.Contracts;
using Erp.Tablesets;

namespace AppServer
{
    public sealed class SoapHost : IDisposable
    {
        private const string Namespace = "Erp:BO:CompanyLicenseInfo";

        private readonly HttpListener _listener = new HttpListener();

        private readonly MessageEncoder _encoder = new BasicHttpBinding().CreateBindingElements()
            .Find<MessageEncodingBindingElement>().CreateMessageEncoderFactory().Encoder;

        private readonly CompanyLicenseInfoSvcContract _service;

        /// <summary>Starts answering the requests to the URL prefix, such as http://127.0.0.1:8301/.</summary>
        public SoapHost(CompanyLicenseInfoSvcContract service, string prefix)
        {
            _service = service;
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                Reply(context);
            }
        }

        /// <summary>
        /// The operation comes in the SOAPAction header. A failure, such as a licence file that
        /// cannot be read, is answered with a SOAP fault that gives its reason.
        /// </summary>
        private void Reply(HttpListenerContext context)
        {
            Message reply;
            try
            {
                _encoder.ReadMessage(context.Request.InputStream, 65536, context.Request.ContentType).Close();
                string action = context.Request.Headers["SOAPAction"]?.Trim('"');
                if (action != Namespace + "/CompanyLicenseInfoSvcContract/GetLicense")
                {
                    throw new InvalidOperationException("The action '" + action + "' is not served here.");
                }
                // BasicHttpBinding has no WS-Addressing: the reply carries no action.
                reply = Message.CreateMessage(MessageVersion.Soap11, null, new GetLicenseResponse(_service.GetLicense()));
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                reply = Message.CreateMessage(MessageVersion.Soap11, new FaultCode("Receiver"), ex.Message, null);
            }
            context.Response.ContentType = _encoder.ContentType;
            _encoder.WriteMessage(reply, context.Response.OutputStream);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>The body the client expects: the tableset as GetLicenseResult in GetLicenseResponse.</summary>
        private sealed class GetLicenseResponse : BodyWriter
        {
            private readonly CompanyLicenseInfoTableset _result;

            public GetLicenseResponse(CompanyLicenseInfoTableset result)
                : base(true)
            {
                _result = result;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement("GetLicenseResponse", Namespace);
                new DataContractSerializer(typeof(CompanyLicenseInfoTableset), "GetLicenseResult", Namespace).WriteObject(writer, _result);
                writer.WriteEndElement();
            }
        }
    }
}
