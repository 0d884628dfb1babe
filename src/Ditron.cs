/*
 * Drives a cash machine over HTTP with Basic authentication. Init deletes any payment still in the
 * CREATED or CASH_IN state. Payment posts the amount to "pay", starts it through "beginPayment",
 * then polls the payment by token on a pool thread every 500 ms, raising UpdatePaymentEvent each
 * time until the device reports it terminated or aborted. CancelPayment only sets a flag, which
 * the polling loop turns into DELETE requests. All HTTP goes through sendRequest, which returns
 * null on any failure, and _currId carries the current token from step to step.
 */
using Common.Helper;
using Common.Helper.Extention;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace AutomaticCashManager
{
    public class Ditron : IAutomaticCash
    {
        string _ip;
        string _user;
        string _password;
        /// <summary>
        /// Token of the payment in progress. Payment clears it, then replaces it with the token
        /// from each successful step.
        /// </summary>
        string _currId;
        string _url;
        /// <summary>
        /// The requested amount. It is reported back as Insert when the payment terminates, in
        /// place of the amount the device says was paid.
        /// </summary>
        double _lastPayment;
        public event UpdatePayment UpdatePaymentEvent;
        public event ErrorResult ErrorResultEvent;
        /// <summary>
        /// Set by CancelPayment and cleared at the start of each Payment. checkPayment reads it
        /// once per poll.
        /// </summary>
        public bool CanceledPayment { get; set; }
        public Ditron(string ip, string username, string password)
        {
            if (ip.Contains(":"))
                _ip = ip;
            else
                _ip = $"{ip}:7409";
            _user = username;
            _password = password;
            _url = "http://" + _ip + "/";
        }

        public bool Init()
        {
            // Returns false when the pending list cannot be read, because a null reply makes
            // root.Value throw inside clearAllPendingTransaction. Deletes that the device rejects
            // still give true.
            return clearAllPendingTransaction();
        }
        public async Task<PaymentResult> Payment(double paymentVal)
        {
            _lastPayment = paymentVal;
            CanceledPayment = false;
            PaymentResult paymentResult = new();
            try
            {
                _currId = "";
                // The text has a decimal point in every culture. For example, 12.5 becomes "12.50".
                string imp = Math.Round(paymentVal, 2).ToString("0.00", CultureInfo.InvariantCulture);
                var requestObject = new JsonObject
                {
                    ["toBePaid"] = imp,
                    ["description"] = "CYNEREN CASH"
                };
                var options = new JsonSerializerOptions { WriteIndented = true };
                // Each step checks for a null reply first, because sendRequest has already logged
                // the failure and raised ErrorResultEvent.
                string res = sendRequest(requestObject.ToJsonString(options), "pay", "POST", "application/x-www-form-urlencoded");
                if (res == null)
                {
                    paymentResult.Result = false;
                    return paymentResult;
                }
                JsonDocument jsonDoc = JsonDocument.Parse(res);
                JsonElement root = jsonDoc.RootElement;
                string result = root.GetProperty("resCode").ToString().Trim();
                // resCode is compared as trimmed text, so only exactly "0" counts as success.
                if (result != "0")
                {
                    Logger.Error($"PaymentError:{root.GetProperty("resDescription").ToString()} [IMP:'{imp}']");
                    paymentResult.Result = false;
                    return paymentResult;
                }
                // The token from "pay" identifies the payment for "beginPayment". That reply
                // supplies the token used for polling and deleting.
                _currId = root.GetProperty("token").ToString().Trim();
                requestObject = new JsonObject { ["token"] = _currId };

                res = sendRequest(requestObject.ToJsonString(options), "beginPayment", "POST", "application/x-www-form-urlencoded");
                if (res == null)
                {
                    paymentResult.Result = false;
                    return paymentResult;
                }
                jsonDoc = JsonDocument.Parse(res);
                root = jsonDoc.RootElement;
                result = root.GetProperty("resCode").ToString().Trim();
                if (result != "0")
                {
                    Logger.Error($"PaymentError:{root.GetProperty("resDescription").ToString()} [IMP:'{imp}']");
                    paymentResult.Result = false;
                    return paymentResult;
                }
                _currId = root.GetProperty("token").ToString().Trim();

                // The wait runs on a pool thread, so the caller awaits it and is not blocked. The
                // bool from checkPayment is dropped, and the outcome travels in paymentResult.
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

        private bool checkPayment(PaymentResult paymentResult)
        {
            bool ok = true;
            // The loop ends only through a return, or through an exception, which sets ok to false
            // and falls through to the final false.
            while (ok)
            {
                try
                {
                    if (CanceledPayment)
                    {
                        // If the delete got no response, root is null and .Value throws, which
                        // the catch turns into an error. Any other non-zero resCode keeps the loop
                        // retrying the delete.
                        deletePayment(_currId, out var root);
                        var resCode = root.Value.GetProperty("resCode");
                        var result = resCode.ToString().Trim();
                        if (result == "0")
                        {
                            paymentResult.Result = false;
                            ok = false;
                            return false;
                        }
                    }
                    else
                    {
                        // A missing reply or a non-zero resCode ends polling at once with false,
                        // leaving paymentResult.Result unchanged.
                        if (!getPendingPayment(_currId, out var root))
                        {
                            ok = false;
                            return false;
                        }

                        double toBePaid = 0;
                        double paid = 0;
                        double rest = 0;
                        double notDispensed = 0;
                        var transactionStatus = root.Value.GetProperty("transactionStatus");
                        var result = transactionStatus.GetString();
                        if (result.ToUpper() == "ABORTED")
                        {
                            ok = false;
                            return false;
                        }
                        toBePaid = Math.Round(root.Value.GetProperty("toBePaid").ToString().Trim().ToDoubleOrNull() ?? 0, 2);
                        paid = Math.Round(root.Value.GetProperty("paid").ToString().Trim().ToDoubleOrNull() ?? 0, 2);
                        notDispensed = Math.Round(root.Value.GetProperty("notDispensed").ToString().Trim().ToDoubleOrNull() ?? 0, 2);

                        // Change owed, never negative. toBePaid 12.50 with paid 20.00 gives 7.50,
                        // and paid 10.00 gives 0.
                        rest = Math.Round(Math.Max((paid - toBePaid), 0), 2);
                        paymentResult.Insert = paid;
                        // Raised on every poll, including the last one, so listeners see the final
                        // amounts before the method returns.
                        UpdatePaymentEvent?.Invoke(toBePaid, paid, rest, notDispensed);
                        if (result.ToUpper() == "TERMINATED")
                        {
                            ok = false;
                            paymentResult.Result = true;
                            // Insert is overwritten with the requested amount. The device's paid
                            // figure is kept only while the payment runs.
                            paymentResult.Insert = _lastPayment;
                            paymentResult.NotDispensed = notDispensed;
                            paymentResult.Rest = rest;
                            return true;
                        }
                    }
                    // Half a second between polls, both while waiting for money and while
                    // repeating a rejected delete.
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    ok = false;
                    ErrorResultEvent?.Invoke(ex);
                    Logger.Error(ex);
                }
            }
            return false;
        }
        /// <summary>
        /// Every failure, including the 2000 ms timeout and the WebException that HttpWebRequest
        /// throws for error statuses, is logged, raised through ErrorResultEvent and turned into
        /// null.
        /// </summary>
        string sendRequest(string jsonRequest, string route, string method = "POST", string contentType = "application/x-www-form-urlencoded")
        {
            try
            {
                // The GET branch writes no body, so jsonRequest is ignored and any data must go in
                // the route's query string.
                if (method == "GET")
                {
                    HttpWebRequest httpWebRequest = WebRequest.Create(_url + route) as HttpWebRequest;
                    httpWebRequest.Timeout = 2000;
                    httpWebRequest.Method = method;
                    httpWebRequest.ContentType = contentType;
                    // Basic credentials are "user:password" in ASCII, then Base64, rebuilt for
                    // every request.
                    string svcCredentials = Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(_user + ":" + _password));
                    httpWebRequest.Headers.Add("Authorization", "Basic " + svcCredentials);
                    using var httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                    using var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    var result = streamReader.ReadToEnd();
                    streamReader.Close();
                    return result;
                }
                else
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonRequest);
                    HttpWebRequest httpWebRequest = WebRequest.Create(_url + route) as HttpWebRequest;
                    httpWebRequest.Timeout = 2000;
                    httpWebRequest.Method = method;
                    httpWebRequest.ContentType = contentType;
                    httpWebRequest.ContentLength = bytes.Length;
                    string svcCredentials = Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(_user + ":" + _password));
                    httpWebRequest.Headers.Add("Authorization", "Basic " + svcCredentials);
                    using var stream = httpWebRequest.GetRequestStream();
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                    using var httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                    using var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    var result = streamReader.ReadToEnd();
                    streamReader.Close();
                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                ErrorResultEvent?.Invoke(ex);
                return null;
            }
        }

        bool clearAllPendingTransaction()
        {
            try
            {
                var root = getPendingPayments();
                // A null root makes totalCount null. The loop below then reads root.Value and
                // throws, so the catch returns false.
                string totalCount = root?.GetProperty("totalCount").ToString()?.Trim();
                if (totalCount == "0")
                {
                    return true;
                }
                foreach (var payment in root.Value.GetProperty("payments").EnumerateArray())
                {
                    // The result of each delete is discarded, so one rejected token does not stop
                    // the others.
                    deletePayment(payment.GetProperty("token").GetString(), out _);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                ErrorResultEvent?.Invoke(ex);
                return false;
            }
        }
        /// <summary>
        /// Returns true only for resCode "0". root is set whenever the reply parses, so the caller
        /// can still read it on a false result.
        /// </summary>
        bool getPendingPayment(string token, out JsonElement? root)
        {
            root = null;
            try
            {
                var requestObject = new JsonObject { ["token"] = _currId ?? "" };
                var options = new JsonSerializerOptions { WriteIndented = true };
                // The body built from _currId is not sent with GET. The token parameter in the
                // query string selects the payment.
                string res = sendRequest(requestObject.ToJsonString(options), "pay?token=" + token, "GET", "application/json");
                if (res == null)
                {
                    return false;
                }
                JsonDocument jsonDoc = JsonDocument.Parse(res);
                root = jsonDoc.RootElement;
                var result = root.Value.GetProperty("resCode").ToString().Trim();
                if (result == "0")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                ErrorResultEvent?.Invoke(ex);
                return false;
            }
        }
        JsonElement? getPendingPayments()
        {
            try
            {
                // Sent as-is as the request body, asking for payments still in the CREATED or
                // CASH_IN state.
                string requestObject = "{'statusList': ['CREATED','CASH_IN']}";
                var res = sendRequest(requestObject, "queryPayments", "POST", "application/x-www-form-urlencoded");
                if (res == null)
                {
                    return null;
                }
                JsonDocument jsonDoc = JsonDocument.Parse(res);
                JsonElement root = jsonDoc.RootElement;
                return root;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                ErrorResultEvent?.Invoke(ex);
                return null;
            }
        }
        /// <summary>
        /// Returns true only for resCode "0". root stays null when there is no reply or parsing
        /// fails, and the cancel branch of checkPayment then throws into its catch.
        /// </summary>
        bool deletePayment(string token, out JsonElement? root)
        {
            root = null;
            try
            {
                var requestObject = new JsonObject { ["token"] = token ?? "" };
                var options = new JsonSerializerOptions { WriteIndented = true };
                var res = sendRequest(requestObject.ToJsonString(options), "pay", "DELETE", "application/json");
                if (res == null)
                {
                    return false;
                }
                JsonDocument jsonDoc = JsonDocument.Parse(res);
                root = jsonDoc.RootElement;
                var result = root.Value.GetProperty("resCode").ToString().Trim();
                if (result == "0")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                ErrorResultEvent?.Invoke(ex);
                return false;
            }
        }
        public PaymentCancelResult CancelPayment()
        {
            CanceledPayment = true;
            // Always reports success at once. The delete happens on the next poll of a running
            // Payment, and nothing happens if none is running.
            return new PaymentCancelResult { Result = true };
        }
    }
}
