/*
 * Runs one HTTP listener per port for the SOAP event calls the FCC posts. It unpacks each envelope
 * with LINQ to XML, deserializes the body into a BbxEventOperationRequest, and raises one .NET
 * event for each event found. Listen starts a background accept loop for each port. Every request
 * is then answered on its own task by answer, which calls BbxEventOperation and writes the empty
 * reply back inside a SOAP envelope. All callers share the single Instance: Host must be set
 * before Listen, and handlers are invoked on thread-pool tasks, possibly several at the same time.
 */
using AutomaticCashManager.Client.Glory.Event;
using Common.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace AutomaticCashManager.Glory
{
    /// <summary>
    /// Receives the events that the FCC posts as BbxEventOperation SOAP requests, and raises the
    /// matching Received_* event. One instance serves every port it listens on.
    /// </summary>
    public class FccEventControler : BrueBoxPortType
    {
        /// <summary>
        /// Declared const so that the XmlRoot and XmlType attributes of the event classes can use
        /// it as an attribute argument.
        /// </summary>
        public const string Namespace = "http://www.glory.co.jp/bruebox.xsd";

        /// <summary>
        /// The incoming Body is looked up only in this envelope namespace, and the reply is built
        /// in it.
        /// </summary>
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Both serializers are built once and shared by every request, including requests answered
        /// at the same time.
        /// </summary>
        private static readonly XmlSerializer _requestSerializer = new XmlSerializer(typeof(BbxEventOperationRequest));
        private static readonly XmlSerializer _responseSerializer = new XmlSerializer(typeof(BbxEventOperationResponse));

        /// <summary>
        /// Keyed by port, and guarded by locking the dictionary itself in Listen.
        /// </summary>
        private readonly Dictionary<int, HttpListener> _listeners = new Dictionary<int, HttpListener>();

        /// <summary>
        /// Created once at type initialization; the private constructor keeps it the only instance.
        /// </summary>
        public static FccEventControler Instance { get; } = new FccEventControler();

        /// <summary>
        /// The address the listener binds: "+" (every interface, so that the FCC can post from the
        /// network) unless set, for example to 127.0.0.1 when the FCC runs on this machine.
        /// </summary>
        public string Host { get; set; } = "+";

        /// <summary>
        /// Device-wide events carry no devid; all the others get BbxEventOperationRequest.devid
        /// first. The three Action&lt;int&gt; events pass only devid, because their payload classes
        /// have no members.
        /// </summary>
        public event Action<HeartBeatEvent> Received_HeartBeatEvent;
        public event Action<StatusChangeEvent> Received_StatusChangeEvent;
        public event Action<int, eventWaitForRemoving> Received_eventWaitForRemoving;
        public event Action<int, eventRemoved> Received_eventRemoved;
        public event Action<int, eventStatusChange> Received_eventStatusChange;
        public event Action<int, eventEmpty> Received_eventEmpty;
        public event Action<int, eventLow> Received_eventLow;
        public event Action<int, eventExist> Received_eventExist;
        public event Action<int, eventHigh> Received_eventHigh;
        public event Action<int, eventFull> Received_eventFull;
        public event Action<int, eventMissing> Received_eventMissing;
        public event Action<int, eventDepositCountChange> Received_eventDepositCountChange;
        public event Action<int, eventDepositCountMonitor> Received_eventDepositCountMonitor;
        public event Action<int, eventReplenishCountChange> Received_eventReplenishCountChange;
        public event Action<int, eventError> Received_eventError;
        public event Action<int, eventCassetteInserted> Received_eventCassetteInserted;
        public event Action<int, eventDownloadProgress> Received_eventDownloadProgress;
        public event Action<int, eventLogreadProgress> Received_eventLogreadProgress;
        public event Action<int, eventRequireVerifyDenomination> Received_eventRequireVerifyDenomination;
        public event Action<int, eventRequireVerifyCollectionContainer> Received_eventRequireVerifyCollectionContainer;
        public event Action<int> Received_eventRequireVerifyMixStacker;
        public event Action<int> Received_eventExactDenomination;
        public event Action<int, eventExactCollectionContainer> Received_eventExactCollectionContainer;
        public event Action<int> Received_eventExactMixStacker;
        public event Action<StatusResponse> Received_StatusResponse;
        public event Action<InventoryResponse> Received_InventoryResponse;

        private FccEventControler()
        {
        }

        /// <summary>
        /// Starts listening on port. A port it already listens on changes nothing.
        /// </summary>
        public void Listen(int port)
        {
            // The lock makes the check and the add one step, so two callers on the same port do
            // not both start a listener.
            lock (_listeners)
            {
                if (_listeners.ContainsKey(port))
                    return;

                HttpListener listener = new HttpListener();
                // The prefix is built from Host and port and ends with the slash that HttpListener
                // requires. If Start throws, the port is not recorded, so a later Listen on that
                // port tries again.
                listener.Prefixes.Add($"http://{Host}:{port}/");
                listener.Start();
                _listeners.Add(port, listener);
                // Listen returns as soon as the listener has started; requests are accepted on a
                // pool task.
                Task.Run(() => accept(listener));
            }
        }

        private async Task accept(HttpListener listener)
        {
            // Each context is handed to its own task straight away, so a slow answer does not hold
            // up the next request.
            while (listener.IsListening)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                _ = Task.Run(() => answer(context));
            }
        }

        /// <summary>
        /// The response is always closed. On success it carries the reply envelope. On any failure
        /// it gets status 500 with an empty body, for example with no Body element, an empty Body,
        /// XML that does not deserialize, or a handler that throws.
        /// </summary>
        private void answer(HttpListenerContext context)
        {
            try
            {
                XDocument envelope;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    // The request body is decoded as UTF-8 whatever charset the request declares.
                    envelope = XDocument.Parse(reader.ReadToEnd());
                }
                // The first child of Body is taken as the event element. First throws on an empty
                // Body, which leads to the 500 path.
                XElement body = envelope.Root.Element(XName.Get("Body", SoapNamespace)).Elements().First();
                var request = (BbxEventOperationRequest)_requestSerializer.Deserialize(body.CreateReader());

                var response = new XDocument();
                using (var writer = response.CreateWriter())
                {
                    // Handlers run here, before any reply bytes are written, so an exception from
                    // a handler becomes a 500.
                    _responseSerializer.Serialize(writer, BbxEventOperation(request));
                }
                // The serialized BbxEventResponse root is placed under a new Envelope and Body; no
                // Header is written.
                var answer = new XElement(XName.Get("Envelope", SoapNamespace), new XElement(XName.Get("Body", SoapNamespace), response.Root));
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
                // The content type is set before the first write, because HttpListener sends the
                // headers with the first bytes.
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        /// <summary>
        /// Raises the Received_* event of each event that the request carries.
        /// </summary>
        public BbxEventOperationResponse BbxEventOperation(BbxEventOperationRequest request)
        {
            // Each member that is present raises its event, in this fixed order. ?.Invoke skips
            // events that have no subscribers. A handler that throws stops the events after it.
            int devid = request.devid;
            if (request.HeartBeatEvent != null) Received_HeartBeatEvent?.Invoke(request.HeartBeatEvent);
            if (request.StatusChangeEvent != null) Received_StatusChangeEvent?.Invoke(request.StatusChangeEvent);
            if (request.eventWaitForRemoving != null) Received_eventWaitForRemoving?.Invoke(devid, request.eventWaitForRemoving);
            if (request.eventRemoved != null) Received_eventRemoved?.Invoke(devid, request.eventRemoved);
            if (request.eventStatusChange != null) Received_eventStatusChange?.Invoke(devid, request.eventStatusChange);
            if (request.eventEmpty != null) Received_eventEmpty?.Invoke(devid, request.eventEmpty);
            if (request.eventLow != null) Received_eventLow?.Invoke(devid, request.eventLow);
            if (request.eventExist != null) Received_eventExist?.Invoke(devid, request.eventExist);
            if (request.eventHigh != null) Received_eventHigh?.Invoke(devid, request.eventHigh);
            if (request.eventFull != null) Received_eventFull?.Invoke(devid, request.eventFull);
            if (request.eventMissing != null) Received_eventMissing?.Invoke(devid, request.eventMissing);
            if (request.eventDepositCountChange != null) Received_eventDepositCountChange?.Invoke(devid, request.eventDepositCountChange);
            if (request.eventDepositCountMonitor != null) Received_eventDepositCountMonitor?.Invoke(devid, request.eventDepositCountMonitor);
            if (request.eventReplenishCountChange != null) Received_eventReplenishCountChange?.Invoke(devid, request.eventReplenishCountChange);
            if (request.eventError != null) Received_eventError?.Invoke(devid, request.eventError);
            if (request.eventCassetteInserted != null) Received_eventCassetteInserted?.Invoke(devid, request.eventCassetteInserted);
            if (request.eventDownloadProgress != null) Received_eventDownloadProgress?.Invoke(devid, request.eventDownloadProgress);
            if (request.eventLogreadProgress != null) Received_eventLogreadProgress?.Invoke(devid, request.eventLogreadProgress);
            if (request.eventRequireVerifyDenomination != null) Received_eventRequireVerifyDenomination?.Invoke(devid, request.eventRequireVerifyDenomination);
            if (request.eventRequireVerifyCollectionContainer != null) Received_eventRequireVerifyCollectionContainer?.Invoke(devid, request.eventRequireVerifyCollectionContainer);
            if (request.eventRequireVerifyMixStacker != null) Received_eventRequireVerifyMixStacker?.Invoke(devid);
            if (request.eventExactDenomination != null) Received_eventExactDenomination?.Invoke(devid);
            if (request.eventExactCollectionContainer != null) Received_eventExactCollectionContainer?.Invoke(devid, request.eventExactCollectionContainer);
            if (request.eventExactMixStacker != null) Received_eventExactMixStacker?.Invoke(devid);
            if (request.StatusResponse != null) Received_StatusResponse?.Invoke(request.StatusResponse);
            if (request.InventoryResponse != null) Received_InventoryResponse?.Invoke(request.InventoryResponse);
            return new BbxEventOperationResponse();
        }

        /// <summary>
        /// Completes synchronously: the handlers have already run by the time the task is returned.
        /// </summary>
        public Task<BbxEventOperationResponse> BbxEventOperationAsync(BbxEventOperationRequest request)
        {
            return Task.FromResult(BbxEventOperation(request));
        }
    }
}
