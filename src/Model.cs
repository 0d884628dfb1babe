/*
 * Defines the payload types for a cash device's REST API. Each request class pairs a const api
 * route (under user, transaction, device, utility or door) with the fields of its body. The
 * matching response class adds any data field to the common Response type. Device information
 * nests two levels deep: GetDeviceInfoResponse holds Modules, and each of those holds
 * InternalModules. The property names are lower-case as written, so default System.Text.Json
 * settings serialize them under exactly these names.
 */
using AutomaticCashManager;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace AutomaticCashManager
{
    /// <summary>
    /// No member has an initializer, so on deserialization string and array members left out of a
    /// reply stay null, and int members stay 0.
    /// </summary>
    public class Modules
    {
        public string nameCode { get; set; }
        public string name { get; set; }
        public int operationalityCode { get; set; }
        public string operationalityMessage { get; set; }

        public int statusCode { get; set; }

        public string statusMessage { get; set; }

        /// <summary>
        /// The second level of the module tree. Each entry carries its own active flag and error
        /// codes.
        /// </summary>
        public InternalModules[] modules { get; set; }

    }
    public class InternalModules
    {
        public string code { get; set; }
        public string nameCode { get; set; }

        public string serialNumber { get; set; }

        public string firmware { get; set; }

        public string billset { get; set; }

        public bool isActive { get; set; }

        /// <summary>
        /// Null rather than empty when the reply leaves it out, so readers must check it before
        /// enumerating.
        /// </summary>
        public string[] errorCodes { get; set; }

        public string[] coveredSensors { get; set; }
    }
    /// <summary>
    /// Used by the door status reply and by the Available and Open requests, so the same two flags
    /// serve both as a reading and as request content.
    /// </summary>
    public class DoorStatus
    {
        public bool main { get; set; }
        public bool drawer { get; set; }

    }

    public class LoginRequest : Request
    {
        /// <summary>
        /// A const is static, and System.Text.Json serializes only instance members, so the route
        /// is never written into the body. It is read as LoginRequest.api.
        /// </summary>
        public const string api = "/api/user/Login";
        public string username { get; set; }
        public string password { get; set; }

    }
    /// <summary>
    /// LoginResponse and RenewTokenResponse both carry DataLogin, so either reply's data has the
    /// same shape.
    /// </summary>
    public class LoginResponse : Response
    {
        public DataLogin data { get; set; }
    }

    /// <summary>
    /// Adds only its route; any body fields come from Request.
    /// </summary>
    public class RenewTokenRequest : Request
    {
        public const string api = "/api/user/RenewToken";
    }
    public class RenewTokenResponse : Response
    {
        public DataLogin data { get; set; }
    }

    public class StartRefillRequest : Request
    {
        public const string api = "/api/transaction/StartRefill";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartRefillResponse : Response
    {
    }

    public class StopRefillRequest : Request
    {
        public const string api = "/api/transaction/StopRefill";
    }
    public class StopRefillResponse : Response
    {
    }

    public class StartPaymentRequest : Request
    {
        public const string api = "/api/transaction/StartPayment";
        /// <summary>
        /// An int, unlike the double amounts of CashOutRequest and PaymentResult. No conversion
        /// between the two is done in these types.
        /// </summary>
        public int amount { get; set; }
        public bool queueAllowed { get; set; }
        public string reason { get; set; }

        public string reference { get; set; }
        public string customDisplayMessage { get; set; }
        /// <summary>
        /// A bool defaults to false, so a request that never sets it serializes false.
        /// </summary>
        public bool allowExternalCancel { get; set; }
        /// <summary>
        /// Also an int, and it is serialized even when left at 0.
        /// </summary>
        public int tipsAmount { get; set; }
    }
    public class StartPaymentResponse : Response
    {
    }

    public class CancelPaymentRequest : Request
    {
        public const string api = "/api/transaction/CancelPayment";
    }
    public class CancelPaymentResponse : Response
    {
    }

    public class CommitPaymentRequest : Request
    {
        public const string api = "/api/transaction/CommitPayment";
    }
    public class CommitPaymentResponse : Response
    {
    }

    public class StartWithdrawalRequest : Request
    {
        public const string api = "/api/transaction/StartWithdrawal";
        public int amount { get; set; }
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartWithdrawalResponse : Response
    {
    }

    public class StartEmptyAllRequest : Request
    {
        public const string api = "/api/transaction/StartEmptyAll";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartEmptyAllResponse : Response
    {
    }

    public class StartEmptyCoinsRequest : Request
    {
        public const string api = "/api/transaction/StartEmptyCoins";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartEmptyCoinsResponse : Response
    {
    }

    public class StartEmptyNotesRequest : Request
    {
        public const string api = "/api/transaction/StartEmptyNotes";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartEmptyNotesResponse : Response
    {
    }

    public class StartFloatAllRequest : Request
    {
        public const string api = "/api/transaction/StartFloatAll";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartFloatAllResponse : Response
    {
    }

    public class StartFloatCoinsRequest : Request
    {
        public const string api = "/api/transaction/StartFloatCoins";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartFloatCoinsResponse : Response
    {
    }

    public class StartEmptyCashboxAllRequest : Request
    {
        public const string api = "/api/transaction/StartEmptyCashboxAll";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartEmptyCashboxAllResponse : Response
    {
    }

    public class StartEmptyCashboxNotesRequest : Request
    {
        public const string api = "/api/transaction/StartEmptyCashboxNotes";
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartEmptyCashboxNotesResponse : Response
    {
    }


    /// <summary>
    /// Takes a Denominations array, like StartChangeDenominationsRequest, in place of the single
    /// int amount of StartWithdrawalRequest.
    /// </summary>
    public class StartWithdrawalDenominationsRequest : Request
    {
        public const string api = "/api/transaction/StartWithdrawalDenominations";
        public Denominations[] denominations { get; set; }
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartWithdrawalDenominationsResponse : Response
    {
    }

    public class StartChangeDenominationsRequest : Request
    {
        public const string api = "/api/transaction/StartChangeDenominations";
        public Denominations[] denominations { get; set; }
        public string reason { get; set; }
        public string reference { get; set; }
    }
    public class StartChangeDenominationsResponse : Response
    {
    }

    public class CancelChangeRequest : Request
    {
        public const string api = "/api/transaction/CancelChange";
    }
    public class CancelChangeResponse : Response
    {
    }

    public class StartDepositRequest : Request
    {
        public const string api = "/api/transaction/StartDeposit";
    }
    public class StartDepositResponse : Response
    {
    }
    public class StopDepositRequest : Request
    {
        public const string api = "/api/transaction/StopDeposit";
    }
    public class StopDepositResponse : Response
    {
    }

    public class StartRegisterClosureRequest : Request
    {
        public const string api = "/api/transaction/StartRegisterClosure";
    }
    public class StartRegisterClosureResponse : Response
    {
    }
    /// <summary>
    /// Declares no fields beyond its route.
    /// </summary>
    public class RegisterClosureAmountRequest : Request
    {
        public const string api = "/api/transaction/RegisterClosureAmount";

    }
    public class RegisterClosureAmountResponse : Response
    {
    }

    public class AllLevelsRequest : Request
    {
        public const string api = "/api/device/AllLevels";
    }
    public class AllLevelsResponse : Response
    {
        /// <summary>
        /// An array with one DataLevel per entry, unlike the single objects in the other device
        /// replies.
        /// </summary>
        public DataLevel[] data { get; set; }
    }

    public class ActiveTransactionRequest : Request
    {
        public const string api = "/api/device/ActiveTransaction";
    }
    public class ActiveTransactionResponse : Response
    {
        public DataTransaction data { get; set; }
    }

    public class LastTransactionRequest : Request
    {
        public const string api = "/api/device/LastTransaction";
    }
    public class LastTransactionResponse : Response
    {
        public DataLastTransaction data { get; set; }
    }

    public class GetDeviceInfoRequest : Request
    {
        public const string api = "/api/device/GetDeviceInfo";
    }
    /// <summary>
    /// Unlike most responses here, its fields sit at the top level rather than under a data member.
    /// </summary>
    public class GetDeviceInfoResponse : Response
    {
        public string deviceName { get; set; }
        public string model { get; set; }
        public string serialNumber { get; set; }
        public string vpnAddress { get; set; }
        /// <summary>
        /// Status, error and functionality each come as an int code paired with a message string.
        /// </summary>
        public int statusCode { get; set; }
        public string statusMessage { get; set; }
        public int errorCode { get; set; }
        public string errorMessage { get; set; }
        public int functionalityCode { get; set; }
        public string functionalityMessage { get; set; }
        public Modules[] modules { get; set; }
    }

    public class PoweroffRequest : Request
    {
        public const string api = "/api/utility/Poweroff";
    }

    public class PoweroffResponse : Response
    {
    }

    public class RebootRequest : Request
    {
        public const string api = "/api/utility/Reboot";
    }

    public class RebootResponse : Response
    {
    }

    public class StatusRequest : Request
    {
        public const string api = "/api/door/Status";
    }

    public class StatusResponse : Response
    {
        public DoorStatus data { get; set; }
    }

    public class AvailableRequest : Request
    {
        public const string api = "/api/door/Available";
        /// <summary>
        /// The request carries the door flags under data, the same shape StatusResponse returns.
        /// </summary>
        public DoorStatus data { get; set; }
    }

    public class AvailableResponse : Response
    {
    }
    public class OpenRequest : Request
    {
        public const string api = "/api/door/Open";
        public DoorStatus data { get; set; }
    }

    public class OpenResponse : Response
    {
    }
}
