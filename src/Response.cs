/*
 * Data shapes for the device's JSON replies, read with System.Text.Json. No naming policy is set,
 * so the lowercase property names must match the wire field names exactly. Response carries the
 * code and message that every reply is checked against. The Data classes hold the payloads:
 * tokens, denomination levels and transaction states. All amounts are integer hundredths of the
 * currency.
 */
namespace AutomaticCashManager
{
    using System;

    /// <summary>
    /// A code of 0 means success everywhere in this code; any other value is a failure.
    /// </summary>
    public class Response
    {
        public int code { get; set; }
        public string message { get; set; }

        public Response() { }

        /// <summary>
        /// Uses -1, the same code that callers substitute for a missing reply.
        /// </summary>
        public Response(Exception ex) { code = -1; message = ex.Message; }
    }

    public class DataLogin
    {
        public string token { get; set; }
    }

    /// <summary>
    /// Used both in withdrawal requests and in transaction details. value is in hundredths and
    /// level is the piece count; type is note or coin as set for withdrawals.
    /// </summary>
    public class Denominations
    {
        public int value { get; set; }
        public string currency { get; set; }
        public int level { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// One denomination's stock. GetTotalContentAsync uses routing to separate CASHBOX from
    /// RECYCLE.
    /// </summary>
    public class DataLevel
    {
        public int value { get; set; }
        public string currency { get; set; }
        public int level { get; set; }
        public int floatLevel { get; set; }
        public int maxLevel { get; set; }
        public string type { get; set; }
        public string routing { get; set; }
    }

    /// <summary>
    /// Reply data for an active transaction. checkPayment reads operation (IDLE means nothing is
    /// running), status and the amounts.
    /// </summary>
    public class DataTransaction
    {
        public int id { get; set; }
        public string operation { get; set; }
        public string operationInfo { get; set; }
        public int requested { get; set; }
        public int inserted { get; set; }
        public int dispensed { get; set; }
        public int notDispensed { get; set; }
        public string currency { get; set; }
        public int queuePosition { get; set; }
        public int operationPercentage { get; set; }
        public bool success { get; set; }
        public bool cancelAllowed { get; set; }
        public bool cancelRequired { get; set; }
        public bool stopAllowed { get; set; }
        public bool stopRequired { get; set; }
        public string status { get; set; }
        public bool allowExternalCancel { get; set; }
        public bool allowExternalCommit { get; set; }
        public string customDisplayMessage { get; set; }
        public Denominations[] denominationsInserted { get; set; }
        public Denominations[] denominationsDispensed { get; set; }
        public Denominations[] denominationsTransfered { get; set; }
    }

    /// <summary>
    /// checkPayment reads end here; NORMAL together with a matching requested amount counts as a
    /// successful payment.
    /// </summary>
    public class DataLastTransaction
    {
        public int id { get; set; }
        public string operation { get; set; }
        public string operationInfo { get; set; }
        public int requested { get; set; }
        public int inserted { get; set; }
        public int dispensed { get; set; }
        public int notDispensed { get; set; }
        public string currency { get; set; }
        public string end { get; set; }
        public string module { get; set; }
        public Denominations[] denominationsInserted { get; set; }
        public Denominations[] denominationsDispensed { get; set; }
        public Denominations[] denominationsTransfered { get; set; }
    }
}
