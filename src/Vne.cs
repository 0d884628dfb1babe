/*
 * Drives a cash-handling device through a JSON-over-HTTP API. Payment posts the amount in
 * hundredths and stores the returned transaction id. It then polls the status on a background task
 * until the device reports completion, the cancel flag ends it, or a request fails. CancelPayment
 * only raises a flag that the polling loop reads on its next pass. sendRequest is the single
 * transport, and its null return is treated as failure everywhere. TotalContentResponse separately
 * totals denomination counts into monetary sums.
 */
using Common.Helper;
using Common.Helper.Extention;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace AutomaticCashManager
{
    /// <summary>
    /// Totals a cash device's content. Each dictionary maps a denomination value to a piece count.
    /// </summary>
    public class TotalContentResponse : OperationResult
    {
        public double TotalContent => TotalPayable + TotalBank;

        public double TotalNote => TotalPayableNote + TotalBankNote;
        public double TotalCoin => TotalPayableCoin + TotalBankCoin;
        public double TotalPayable => TotalPayableNote + TotalPayableCoin;

        /// <summary>
        /// Each denomination is multiplied by its count and rounded to two decimals before summing,
        /// so {0.5:3, 2:4} gives 1.5 + 8 = 9.5. A null dictionary yields 0 through the
        /// null-conditional chain.
        /// </summary>
        public double TotalPayableNote => NotePayable?.Select(s => Math.Round(s.Key * s.Value, 2))?.Sum() ?? 0;
        public double TotalPayableCoin => CoinPayable?.Select(s => Math.Round(s.Key * s.Value, 2))?.Sum() ?? 0;
        public double TotalBank => TotalBankNote + TotalBankCoin;
        public double TotalBankNote => NoteBank?.Select(s => Math.Round(s.Key * s.Value, 2))?.Sum() ?? 0;
        public double TotalBankCoin => CoinBank?.Select(s => Math.Round(s.Key * s.Value, 2))?.Sum() ?? 0;

        public Dictionary<float, int> NotePayable { get; set; }
        public Dictionary<float, int> NoteBank { get; set; }
        public Dictionary<float, int> CoinPayable { get; set; }
        public Dictionary<float, int> CoinBank { get; set; }

        /// <summary>
        /// Leaves all four dictionaries null, so every total on an error response evaluates to 0.
        /// </summary>
        public TotalContentResponse(Exception ex) : base(ex)
        { }

        public TotalContentResponse()
        {
            NotePayable = new Dictionary<float, int>();
            NoteBank = new Dictionary<float, int>();
            CoinPayable = new Dictionary<float, int>();
            CoinBank = new Dictionary<float, int>();
        }
    }
    public class Vne : IAutomaticCash
    {
        public event UpdatePayment UpdatePaymentEvent;

        public event ErrorResult ErrorResultEvent;

        /// <summary>
        /// Read by checkPayment on each loop pass. Payment resets it to false before starting a new
        /// transaction.
        /// </summary>
        public bool CanceledPayment { get; set; }

        private string _ip;
        private string _opName;
        private string _user;
        private string _currId;
        /// <summary>
        /// Endpoint built once from the device address. Every request type posts to this same URL.
        /// </summary>
        private string _url;
        public Vne(string ip, string opName, string user)
        {
            _ip = ip;
            _opName = opName;
            _user = user;
            _url = $"http://{_ip}/selfcashapi/";
        }

        /// <summary>
        /// Completes only after polling ends, since the awaited task runs the whole status loop.
        /// The outcome is carried in the returned object's Result rather than by an exception.
        /// </summary>
        public async Task<PaymentResult> Payment(double paymentVal)
        {
            PaymentResult paymentResult = new PaymentResult();
            try
            {
                // Clearing the id and cancel flag here keeps a cancel from a previous payment from
                // aborting this one.
                _currId = "";
                CanceledPayment = false;

                // Converts to hundredths as an integer string. Rounding before flooring absorbs
                // binary error: 0.29 * 100 is 28.999999999999996, which rounds to 29 and floors to
                // "29" instead of "28".
                string imp = Math.Floor(Math.Round(paymentVal * 100, 2)).ToString();

                var requestObject = new JsonObject
                {
                    ["tipo"] = "1",
                    ["importo"] = imp,
                    ["opName"] = _opName,
                    ["operatore"] = _user,
                    ["refundable"] = 1
                };

                string res = sendRequest(requestObject.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
                if (res == null)
                {
                    paymentResult.Result = false;
                    return paymentResult;
                }

                using JsonDocument jsonDoc = JsonDocument.Parse(res);
                JsonElement root = jsonDoc.RootElement;

                // A req_status of "2" means the device refused the request. Its message is logged
                // together with the amount sent.
                string result = root.GetProperty("req_status").ToString().Trim();

                // Gestione errore
                if (result == "2")
                {
                    Logger.Error($"PaymentError:{root.GetProperty("mess").ToString()} [IMP:'{imp}']");
                    paymentResult.Result = false;
                    return paymentResult;
                }
                // Stored for checkPayment, which sends it with every status or cancel request.
                _currId = root.GetProperty("id").ToString().Trim();

                // Polling blocks with Thread.Sleep, so it is moved off the caller's thread. It
                // fills the same paymentResult object that is returned.
                return await Task.Run(() =>
                {
                    checkPayment(paymentResult);

                    return paymentResult;
                });
                
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                paymentResult.Result = false;
                return paymentResult;
            }
        }

        /// <summary>
        /// Loops until an exit condition returns. Any null response or exception ends the loop with
        /// paymentResult.Result still false.
        /// </summary>
        private bool checkPayment(PaymentResult paymentResult)
        {
            bool cont = true;
            while (cont)
            {
                try
                {
                    //Controllo se chiedere lo stato o annullare
                    var requestObject = new JsonObject();
                    // Checked at the top of each pass, so a cancel takes effect at the latest one
                    // poll interval after CancelPayment.
                    if (CanceledPayment)
                    {
                        //Annullo
                        requestObject = new JsonObject
                        {
                            ["tipo"] = "3",
                            ["id"] = _currId,
                            ["tipo_annullamento"] = 1,
                            ["opName"] = _opName
                        };

                        string rStatus = sendRequest(requestObject.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
                        if (rStatus == null) return false;

                        using JsonDocument jsonDocStatus = JsonDocument.Parse(rStatus);
                        JsonElement rootStatus = jsonDocStatus.RootElement;

                        string paymentStatus = rootStatus.GetProperty("payment_status").ToString().Trim();
                        // Polling ends as soon as the reported payment_status is anything other
                        // than "3". While it stays "3", the cancel request is sent again on the
                        // next pass with no delay.
                        if (paymentStatus != "3")
                        {
                            cont = false;
                            return false;
                        }
                    }
                    else
                    { 
                    
                        //Controllo lo status
                        requestObject = new JsonObject
                        {
                            ["tipo"] = "2",
                            ["id"] = _currId,
                            ["opName"] = _opName
                        };

                        string rStatus = sendRequest(requestObject.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
                        if (rStatus == null) return false;

                        using JsonDocument jsonDocStatus = JsonDocument.Parse(rStatus);
                        JsonElement rootStatus = jsonDocStatus.RootElement;

                        string paymentStatus = rootStatus.GetProperty("payment_status").ToString().Trim();

                        double requested = 0;
                        double inserted = 0;
                        double rest = 0;
                        try
                        {
                            // From here rootStatus points at payment_details, so the later reads
                            // of "rest" and "status" come from that object.
                            rootStatus = rootStatus.GetProperty("payment_details");
                            requested = Math.Round((rootStatus.GetProperty("amount").ToString()?.Trim()?.ToIntOrNull() ?? 0) / 100d, 2);
                            inserted = Math.Round((rootStatus.GetProperty("inserted").ToString()?.Trim()?.ToIntOrNull() ?? 0) / 100d, 2);
                            // Change owed is never negative. For example, 10.00 requested and
                            // 12.50 inserted gives 2.50, while 8.00 inserted gives 0.
                            rest = Math.Round(new[] { (inserted - requested), 0 }.Max(), 2);

                            paymentResult.Insert = inserted; 

                            // Fired on every status poll so listeners can show progress. A failure
                            // here is only logged and does not stop the loop.
                            UpdatePaymentEvent?.Invoke(requested, inserted, rest, 0);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex);
                        }
                        // Only a payment_status of "1" causes the final figures to be read.
                        if (paymentStatus == "1")
                        {
                            rest = Math.Round((rootStatus.GetProperty("rest").ToString()?.Trim()?.ToIntOrNull() ?? 0) / 100d, 2);
                            paymentResult.Insert = inserted;
                            paymentResult.Rest = rest;

                            // Difference between the change owed and what the device reports as
                            // returned. For example, 12.50 inserted, 10.00 requested and a rest of
                            // 2.00 leaves 0.50 not dispensed, clamped at 0.
                            paymentResult.NotDispensed = Math.Round(inserted - requested - rest, 2);
                            if (paymentResult.NotDispensed < 0) 
                                paymentResult.NotDispensed = 0;

                            paymentStatus = rootStatus.GetProperty("status").ToString().Trim();
                            // Both "completed" and "partial" count as success. Any other status
                            // keeps polling.
                            if (paymentStatus == "completed" || paymentStatus == "partial") 
                            {
                                cont = false;
                                paymentResult.Result = true;
                                return true;
                            }
                        }

                        // Waits one second between status polls.
                        Thread.Sleep(1000);
                    }
                }
                catch(Exception ex)
                {
                    // A missing property or unparsable response ends polling instead of retrying.
                    cont = false;
                    Logger.Error(ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the raw response body, or null after logging when the request fails or times
        /// out.
        /// </summary>
        private string sendRequest(string jsonRequest)
        {
            try
            {
                byte[] sendData = Encoding.UTF8.GetBytes(jsonRequest);
                HttpWebRequest webrequest = WebRequest.Create(_url) as HttpWebRequest;
                // Two-second limit, in milliseconds, for getting the request stream and the
                // response.
                webrequest.Timeout = 2000;
                webrequest.Method = "POST";
                // The body is JSON even though the header declares form encoding.
                webrequest.ContentType = @"application/x-www-form-urlencoded";
                webrequest.ContentLength = sendData.Length;
                using Stream ostream = webrequest.GetRequestStream();
                ostream.Write(sendData, 0, sendData.Length);
                ostream.Close();
                using var httpResponse = webrequest.GetResponse() as HttpWebResponse;
                using StreamReader stream = new StreamReader(httpResponse.GetResponseStream());
                string responseText = stream.ReadToEnd();
                stream.Close();
                return responseText;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Performs no device setup and always reports success.
        /// </summary>
        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// Always reports success immediately. Whether the device actually cancelled is only seen
        /// inside the running checkPayment loop.
        /// </summary>
        public PaymentCancelResult CancelPayment()
        {
            CanceledPayment = true;

            return new PaymentCancelResult { Result = true };
        }
    }

    /// <summary>
    /// Amounts are in currency units, already divided by 100 from the device's hundredths.
    /// </summary>
    public class PaymentResult
    {
        public double Insert { get; set; }
        public double Rest { get; set; }
        public double Status { get; set; }
        public bool Result { get; set; }
        public double NotDispensed { get; set; }
    }

    public class PaymentCancelResult
    {
        public bool Result { get; set; }
    }
}
