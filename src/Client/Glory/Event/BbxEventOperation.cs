/*
 * Declares the XML shapes of the event call that the FCC posts, and of the empty reply to it.
 * FccEventControler deserializes the first element of the SOAP body into BbxEventOperationRequest
 * and serializes a BbxEventOperationResponse back into the reply body. Both roots carry
 * FccEventControler.Namespace, so a root element in any other namespace does not match.
 */
namespace AutomaticCashManager.Client.Glory.Event
{
    using System.Xml.Serialization;
    using AutomaticCashManager.Glory;

    /// <summary>
    /// The body element BbxEventRequest that the FCC posts: devid names the device, and the one
    /// member that is set is the event.
    /// </summary>
    [XmlRoot("BbxEventRequest", Namespace = FccEventControler.Namespace)]
    public class BbxEventOperationRequest
    {
        /// <summary>
        /// devid comes from an attribute on the root, not from a child element. BbxEventOperation
        /// passes it as the first argument of every event that concerns a device position.
        /// </summary>
        [XmlAttribute]
        public int devid { get; set; }

        /// <summary>
        /// Each member maps to a child element of the same name. A member whose element is absent
        /// stays null, and that is how BbxEventOperation tells which events arrived. If several are
        /// present, each one is raised in the order BbxEventOperation checks them.
        /// </summary>
        public HeartBeatEvent HeartBeatEvent { get; set; }
        public StatusChangeEvent StatusChangeEvent { get; set; }
        public eventWaitForRemoving eventWaitForRemoving { get; set; }
        public eventRemoved eventRemoved { get; set; }
        public eventStatusChange eventStatusChange { get; set; }
        public eventEmpty eventEmpty { get; set; }
        public eventLow eventLow { get; set; }
        public eventExist eventExist { get; set; }
        public eventHigh eventHigh { get; set; }
        public eventFull eventFull { get; set; }
        public eventMissing eventMissing { get; set; }
        public eventDepositCountChange eventDepositCountChange { get; set; }
        public eventDepositCountMonitor eventDepositCountMonitor { get; set; }
        public eventReplenishCountChange eventReplenishCountChange { get; set; }
        public eventError eventError { get; set; }
        public eventCassetteInserted eventCassetteInserted { get; set; }
        public eventDownloadProgress eventDownloadProgress { get; set; }
        public eventLogreadProgress eventLogreadProgress { get; set; }
        public eventRequireVerifyDenomination eventRequireVerifyDenomination { get; set; }
        public eventRequireVerifyCollectionContainer eventRequireVerifyCollectionContainer { get; set; }
        public eventRequireVerifyMixStacker eventRequireVerifyMixStacker { get; set; }
        public eventExactDenomination eventExactDenomination { get; set; }
        public eventExactCollectionContainer eventExactCollectionContainer { get; set; }
        public eventExactMixStacker eventExactMixStacker { get; set; }
        /// <summary>
        /// A status or inventory reply can also arrive as a posted event. These two go to
        /// Received_StatusResponse and Received_InventoryResponse without devid.
        /// </summary>
        public StatusResponse StatusResponse { get; set; }
        public InventoryResponse InventoryResponse { get; set; }
    }

    /// <summary>
    /// The empty answer to an event.
    /// </summary>
    [XmlRoot("BbxEventResponse", Namespace = FccEventControler.Namespace)]
    public class BbxEventOperationResponse
    {
    }
}
