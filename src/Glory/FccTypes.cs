using System.Collections.Generic;
using System.Xml.Serialization;

namespace AutomaticCashManager.Glory
{
    /// <summary>
    /// Id and SeqNo identify every request sent to the FCC.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class FccRequest
    {
        public string Id { get; set; }
        public string SeqNo { get; set; }
    }

    /// <summary>
    /// result 0 is success, a negative result a failure. ErrorMessage is not on the wire: FccOperator
    /// sets it, with result -1, when the call itself fails.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class FccResponse
    {
        [XmlAttribute]
        public int result { get; set; }

        [XmlIgnore]
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Url and Port are where the FCC posts its events.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class RegisterEventRequest : FccRequest
    {
        public string Url { get; set; }
        public int Port { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class RegisterEventResponse : FccResponse
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class StatusRequest : FccRequest
    {
        public int Option { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class StatusResponse : FccResponse
    {
        public Status Status { get; set; }
    }

    /// <summary>
    /// Code is the FCC state, as GloryController.GetStatusString names it.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class Status
    {
        public int Code { get; set; }
    }

    /// <summary>
    /// Amount is in cents.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class ChangeRequest : FccRequest
    {
        public int Amount { get; set; }
        public int Option { get; set; }
    }

    /// <summary>
    /// Cash[0] holds what was put in and Cash[1] the change paid out. Amount and ManualDeposit are
    /// in cents.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class ChangeResponse : FccResponse
    {
        public int Amount { get; set; }
        public int ManualDeposit { get; set; }

        [XmlElement("Cash")]
        public List<Cash> Cash { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class ChangeCancelRequest : FccRequest
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class ChangeCancelResponse : FccResponse
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class StartCashinRequest : FccRequest
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class StartCashinResponse : FccResponse
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class EndCashinRequest : FccRequest
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class EndCashinResponse : FccResponse
    {
        [XmlElement("Cash")]
        public List<Cash> Cash { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CashinCancelRequest : FccRequest
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CashinCancelResponse : FccResponse
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CashoutRequest : FccRequest
    {
        public Cash Cash { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CashoutResponse : FccResponse
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class InventoryRequest : FccRequest
    {
        public int Option { get; set; }
    }

    /// <summary>
    /// Cash type 3 is the whole stock and type 4 the part that can be paid out.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class InventoryResponse : FccResponse
    {
        [XmlElement("Cash")]
        public List<Cash> Cash { get; set; }

        [XmlElement("CashUnits")]
        public List<CashUnits> CashUnits { get; set; }
    }

    /// <summary>
    /// Partial 0 collects everything, 1 only the listed pieces.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CollectRequest : FccRequest
    {
        public int Option { get; set; }
        public int Partial { get; set; }
        public Cash Cash { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CollectResponse : FccResponse
    {
        [XmlElement("Cash")]
        public List<Cash> Cash { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class ResetRequest : FccRequest
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class ResetResponse : FccResponse
    {
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class Cash
    {
        [XmlAttribute]
        public int type { get; set; }

        [XmlAttribute]
        public string note_destination { get; set; }

        [XmlAttribute]
        public string coin_destination { get; set; }

        [XmlElement("Denomination")]
        public DenominationList Denomination { get; set; }
    }

    public class DenominationList : List<Denomination>
    {
    }

    /// <summary>
    /// cc is the currency, fv the face value in cents and devid the unit: 1 for notes, 2 for coins.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class Denomination
    {
        [XmlAttribute]
        public string cc { get; set; }

        [XmlAttribute]
        public int fv { get; set; }

        [XmlAttribute]
        public int devid { get; set; }

        public int Piece { get; set; }
        public int Status { get; set; }
    }

    /// <summary>
    /// The cash units of one device: devid 1 for notes, 2 for coins.
    /// </summary>
    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CashUnits
    {
        [XmlAttribute]
        public int devid { get; set; }

        [XmlElement("CashUnit")]
        public List<CashUnit> CashUnit { get; set; }
    }

    [XmlType(Namespace = FccEventControler.Namespace)]
    public class CashUnit
    {
        [XmlAttribute]
        public int unitno { get; set; }

        [XmlAttribute]
        public int st { get; set; }

        [XmlElement("Denomination")]
        public List<Denomination> Denomination { get; set; }
    }
}
