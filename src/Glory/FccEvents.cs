/*
 * Declares the XML types of the event payloads that BbxEventOperationRequest carries, all in
 * FccEventControler.Namespace so that XmlSerializer matches the posted child elements. A class
 * with no members still deserializes from its element into a non-null object, and that object
 * alone signals that the event arrived. Child elements that a class does not declare are skipped
 * by XmlSerializer rather than failing the request.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AutomaticCashManager.Glory
{
    // The events that the FCC posts inside a BbxEventRequest. Only the members that
    // GloryController reads are declared.

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class HeartBeatEvent
    {
    }

    /// <summary>
    /// Status is the FCC state and Amount the deposit so far, in cents.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class StatusChangeEvent
    {
        /// <summary>
        /// Each defaults to 0 when its element is missing from the event.
        /// </summary>
        public int Status { get; set; }
        public int Amount { get; set; }
    }

    /// <summary>
    /// Base of the events that name a position in the device.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class DevicePositionEvent
    {
        /// <summary>
        /// The subclasses inherit this element. The event that arrived is told apart by which
        /// member of BbxEventOperationRequest is set, not by the subclass type.
        /// </summary>
        public int DevicePositionID { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventWaitForRemoving : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventRemoved : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventEmpty : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventLow : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventExist : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventHigh : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventFull : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventMissing : DevicePositionEvent
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventStatusChange
    {
        /// <summary>
        /// Unlike the position events, this status event does not derive from DevicePositionEvent.
        /// </summary>
        public int DeviceStatusID { get; set; }
    }

    /// <summary>
    /// The pieces counted so far.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventDepositCountChange
    {
        /// <summary>
        /// XmlElement reads each Denomination child as a direct repeated element, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("Denomination")]
        public List<Denomination> Denomination { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventDepositCountMonitor
    {
        [XmlElement("Denomination")]
        public List<Denomination> Denomination { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventReplenishCountChange
    {
    }

    /// <summary>
    /// ErrorCode is the text of a decimal number.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventError
    {
        /// <summary>
        /// Kept as a string, so any text deserializes; converting it to a number is left to the
        /// handler.
        /// </summary>
        public string ErrorCode { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventCassetteInserted
    {
        /// <summary>
        /// Read as text, exactly as posted.
        /// </summary>
        public string SerialNo { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventDownloadProgress
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventLogreadProgress
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventRequireVerifyDenomination
    {
        /// <summary>
        /// Each Cash child is read as a direct repeated element, as with the Denomination lists
        /// above.
        /// </summary>
        [XmlElement("Cash")]
        public List<Cash> Cash { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventRequireVerifyCollectionContainer
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventRequireVerifyMixStacker
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventExactDenomination
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventExactCollectionContainer
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class eventExactMixStacker
    {
    }
}
