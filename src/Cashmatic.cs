/*
 * Drives a cash machine over its HTTP JSON API. Every call goes through sendRequest, which sends a
 * serialized request body with a bearer token and deserializes the reply. RenewOrLogin refreshes
 * that shared token before payments and cancellations. A payment starts a device transaction, then
 * polls it on the thread pool until it finishes or is cancelled, reporting progress through
 * UpdatePaymentEvent. A deposit snapshots the per-denomination levels and starts the deposit; a
 * background loop then reports the difference from that snapshot until StopCashin or CancelCashin
 * ends it and clears the snapshot. Amounts are decimal currency units in this class and integer
 * hundredths on the wire.
 */
using Common.Helper;
using Common.Helper.Extention;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace AutomaticCashManager
{
    public class Cashmatic : IAutomaticCashFull
    {
        /// <summary>
        /// Credentials used only by login; the address is used only to build _url.
        /// </summary>
        string _ip,_user,_password;

        /// <summary>
        /// Base address; routes are appended directly, so every route begins with a slash.
        /// </summary>
        string _url;

        /// <summary>
        /// Last amount passed to Payment. When the transaction ends, it is compared in hundredths
        /// against the transaction's requested amount to decide success.
        /// </summary>
        double _lastPayment;

        /// <summary>
        /// Bearer token shared by all requests except login. It is empty until the first successful
        /// renew or login.
        /// </summary>
        string _token;

        /// <summary>
        /// Levels snapshot taken when a deposit starts; deposit amounts are the current levels
        /// minus this snapshot. It is reset to empty after every stop or cancel.
        /// </summary>
        CollectResult _before;
        /// <summary>
        /// True while the deposit monitor loop runs. It is volatile because callers write it and
        /// the background thread reads it. It also stops a second StartCashin from launching
        /// another loop.
        /// </summary>
        volatile bool _deposit;

        public Cashmatic(string ip, string username, string password)
        {
            _ip = ip;
            _user = username;
            _password = password;

            _url = "http://" + _ip;
            _token = "";

            _before = new CollectResult();
        }

        /// <summary>
        /// Read by checkPayment on every poll; setting it true while a payment runs makes the
        /// polling loop cancel the device transaction. Payment resets it to false.
        /// </summary>
        public bool CanceledPayment { get; set; }
        public event UpdatePayment UpdatePaymentEvent;
        public event ErrorResult ErrorResultEvent;

        /// <summary>
        /// Authenticates, then cancels any payment left open on the device. The return value
        /// reflects authentication only, not whether the cancel succeeded.
        /// </summary>
        public bool Init()
        {
            try
            {
                var r = RenewOrLogin();
                if (r)
                {
                    cancelPayment();
                }

                return r;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// The returned result has Result false unless authentication and StartPayment both
        /// succeed.
        /// </summary>
        public async Task<PaymentResult> Payment(double paymentVal)
        {
            try
            {
                if (RenewOrLogin())
                {
                    _lastPayment = paymentVal;
                    CanceledPayment = false;
                    var r = startPayment(paymentVal);

                    if (r.Result)
                    {
                        // The blocking poll runs on a pool thread, so the caller awaits it for the
                        // whole transaction instead of blocking.
                        return await Task.Run(() =>
                        {
                            var result = new PaymentResult();
                            checkPayment(result);
                            return Task.FromResult(result);

                        });
                    }
                }

                return await Task.FromResult(new PaymentResult { Result = false });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return await Task.FromResult(new PaymentResult { Result = false });
            }
        }

        /// <summary>
        /// Sends the cancel to the device at once. Setting CanceledPayment instead lets a running
        /// checkPayment cancel on its next poll.
        /// </summary>
        public PaymentCancelResult CancelPayment()
        {
            try
            {
                if (RenewOrLogin())
                {
                    return cancelPayment();
                }
                return new PaymentCancelResult { Result = false };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new PaymentCancelResult { Result = false };
            }
        }

        /// <summary>
        /// Shared transport for every call. GET reads and deserializes the body without checking
        /// its code. Any other method sends the model as JSON under the given content type, logs
        /// non-zero reply codes and returns the reply. Any exception, including the 2000 ms timeout
        /// and HTTP error statuses, is logged and turned into null, so callers must handle a null
        /// reply.
        /// </summary>
        private T sendRequest<T>(Request requestModel, string route, string method = "POST", string contentType = "application/x-www-form-urlencoded") where T : Response
        {
            try
            {
                if (method == "GET")
                {
                    var webRequest = WebRequest.Create(_url + route) as HttpWebRequest;
                    webRequest.Timeout = 2000;
                    webRequest.Method = method;
                    webRequest.ContentType = contentType;
                    // The login route carries no token; every other route sends the current one.
                    if (route != "/api/user/Login")
                        webRequest.Headers["Authorization"] = "Bearer " + _token;

                    using var webResponse = webRequest.GetResponse() as HttpWebResponse;

                    using var reader = new StreamReader(webResponse.GetResponseStream());
                    var data = reader.ReadToEnd();
                    reader.Close();

                    return JsonSerializer.Deserialize<T>(data);
                }

                {
                    // Serializing by runtime type writes the derived request's properties.
                    // Serializing as the declared Request type would write none of them.
                    var data = JsonSerializer.Serialize(requestModel, requestModel.GetType());
                    var contentBytes = Encoding.UTF8.GetBytes(data);


                    var webRequest = WebRequest.Create(_url + route) as HttpWebRequest;
                    webRequest.Timeout = 2000;
                    webRequest.Method = method;
                    webRequest.ContentType = contentType;
                    webRequest.ContentLength = contentBytes.Length;
                    if (route != "/api/user/Login")
                        webRequest.Headers["Authorization"] = "Bearer " + _token;

                    using var stream = webRequest.GetRequestStream();
                    stream.Write(contentBytes, 0, contentBytes.Length);
                    stream.Close();
                    using var webResponse = webRequest.GetResponse() as HttpWebResponse;

                    using var reader = new StreamReader(webResponse.GetResponseStream());
                    var response = reader.ReadToEnd();
                    reader.Close();

                    var result = JsonSerializer.Deserialize<T>(response);

                    // The login body is logged as *** so the password never reaches the log.
                    if (result.code != 0) 
                        Logger.Error(string.Format("request: {0} {1} route: {2} {3} code:{4} {5} message: {6}{7}", 
                            route == "/api/user/Login" ? "***" : data, Environment.NewLine, 
                            route, Environment.NewLine, 
                            result.code, Environment.NewLine,
                            result.message, Environment.NewLine));

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Failures of RenewToken and CancelPayment raise no ErrorResultEvent. As a result,
                // a renew that fails before the login fallback, or the cancel issued by Init, does
                // not reach subscribers as an error.
                if (route != "/api/user/RenewToken" && route != "/api/transaction/CancelPayment")
                    ErrorResultEvent?.Invoke(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends the stored credentials; the reply's data carries the new token.
        /// </summary>
        private LoginResponse login()
        {
            var requestModel = new LoginRequest
            {
                password = _password,
                username = _user
            };

            return sendRequest<LoginResponse>(requestModel, "/api/user/Login");
        }

        private RenewTokenResponse RenewToken()
        {
            var requestModel = new RenewTokenRequest
            {
            };

            return sendRequest<RenewTokenResponse>(requestModel, "/api/user/RenewToken");
        }

        /// <summary>
        /// First tries to renew the current token, and falls back to a full login when renewal
        /// gives null or a non-zero code. Either success stores the new token in _token. A null
        /// login reply throws on the code check, is caught, and gives false.
        /// </summary>
        private bool RenewOrLogin()
        {
            try
            {
                {
                    var renew = RenewToken();
                    if (renew?.code == 0)
                    {
                        _token = renew.data.token;
                        return true;
                    }

                }

                var loginResult = login();

                if (loginResult.code == 0)
                {
                    _token = loginResult.data.token;
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Sends the amount in hundredths; for example 12.50 becomes 1250. A null or failing reply
        /// gives a default PaymentResult, which Payment treats as not started.
        /// </summary>
        private PaymentResult startPayment(double amount)
        {
            try
            {
                var requestModel = new StartPaymentRequest
                {
                    allowExternalCancel = false,
                    amount = Math.Round(amount * 100, 0).ToInt(),
                    queueAllowed = false
                };

                var response = sendRequest<StartPaymentResponse>(requestModel, "/api/transaction/StartPayment");

                if (response == null || response.code != 0)
                {
                    return new PaymentResult();
                }

                // Status is the reply code, which is always 0 on this path.
                return new PaymentResult { Status = response.code, Result = true };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new PaymentResult();
            }
        }

        /// <summary>
        /// A null or non-zero reply gives a default result with Result false. checkPayment then
        /// retries the cancel on its next pass.
        /// </summary>
        private PaymentCancelResult cancelPayment()
        {
            try
            {
                var requestModel = new CancelPaymentRequest { };

                var response = sendRequest<CancelPaymentResponse>(requestModel, "/api/transaction/CancelPayment");

                if (response == null || response.code != 0)
                {
                    return new PaymentCancelResult();
                }

                return new PaymentCancelResult { Result = true };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new PaymentCancelResult();
            }
        }

        /// <summary>
        /// Polls every 500 ms until the payment ends. While the device reports a transaction that
        /// is not idle, it records the inserted amount and raises UpdatePaymentEvent. Once the
        /// device is idle, the last transaction decides the outcome. It returns true only when that
        /// transaction ended NORMAL for exactly the requested hundredths. A failed poll, a
        /// successful cancel or any exception ends the loop with false, and an exception also
        /// raises ErrorResultEvent.
        /// </summary>
        private bool checkPayment(PaymentResult paymentResult)
        {
            var cycle = true;
            while (cycle)
            {
                try
                {
                    if (CanceledPayment)
                    {
                        var cancelResult = cancelPayment();

                        // If the cancel fails, the loop keeps going and tries again after the
                        // sleep.
                        if (cancelResult.Result)
                        {
                            paymentResult.Result = false;
                            cycle = false;
                            return false;
                        }
                    }
                    else
                    {
                        double requested = 0;
                        double inserted = 0;
                        double rest = 0;
                        double notDispensed = 0;

                        string status;

                        var resultTransaction = getActiveTransaction();
                        // A null reply counts as code -1, so a transport failure also ends
                        // polling.
                        if ((resultTransaction?.code ?? -1) != 0)
                        {
                            cycle = false;
                            return false;
                        }

                        // Missing data or an IDLE operation means no transaction is running any
                        // more.
                        if (resultTransaction.data != null && resultTransaction.data.operation.ToUpper() != "IDLE")
                        {
                            var data = resultTransaction.data;
                            status = data.status;
                            // Device amounts are hundredths; for example 1250 becomes 12.5.
                            requested = Math.Round(data.requested / 100.0, 2);
                            inserted = Math.Round(data.inserted / 100.0, 2);
                            notDispensed = Math.Round(data.notDispensed / 100.0, 2);
                            // rest carries the dispensed amount.
                            rest = Math.Round(data.dispensed / 100.0, 2);

                            paymentResult.Insert = inserted;

                            cycle = true;
                        }
                        else
                        {
                            // If this reply is null, reading data throws, and the catch below
                            // handles it.
                            var lastTrans = getLastTransaction();
                            var data = lastTrans.data;
                            requested = Math.Round(data.requested / 100.0, 2);
                            inserted = Math.Round(data.inserted / 100.0, 2);
                            notDispensed = Math.Round(data.notDispensed / 100.0, 2);
                            rest = Math.Round(data.dispensed / 100.0, 2);

                            paymentResult.Insert = inserted;

                            // Comparing requested with _lastPayment in hundredths (12.50 gives
                            // 1250) ties the outcome to this payment's amount. A last transaction
                            // for any other amount gives false.
                            if (data.end.ToUpper() == "NORMAL" && data.requested == Math.Round(_lastPayment * 100, 0).ToInt())
                            {
                                paymentResult.Result = true;
                                paymentResult.NotDispensed = notDispensed;
                                paymentResult.Rest = rest;
                                paymentResult.Insert = inserted;
                                cycle = false;
                                return true;
                            }

                            cycle = false;
                            return false;
                        }

                        // Progress is reported only once the device shows a requested amount.
                        if (requested > 0)
                            UpdatePaymentEvent?.Invoke(requested, inserted, rest, notDispensed);
                    }

                    System.Threading.Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    cycle = false;
                    ErrorResultEvent?.Invoke(ex);
                    Logger.Error(ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Reads all denomination levels and keys them by value in currency units, with the level
        /// as the count; for example 500 hundredths becomes key 5.0. Unlike most calls in this
        /// class, it throws on a null or failing reply.
        /// </summary>
        private CollectResult getLevels()
        {
            var requestModel = new AllLevelsRequest
            {
            };

            var response = sendRequest<AllLevelsResponse>(requestModel, "/api/device/AllLevels");

            if ((response?.code ?? -1) != 0)
            {
                throw new Exception($"getLevels error {response?.code ?? -1}: {response?.message}");
            }

            var result = new CollectResult();
            foreach (var item in response.data)
            {
                double key = Math.Round(item.value / 100.0, 2);
                int value = item.level;
                result.AddCashIn(key, value);
            }

            return result;
        }

        /// <summary>
        /// Returns the reply unchanged, which may be null; checkPayment treats null as a failure.
        /// </summary>
        private ActiveTransactionResponse getActiveTransaction()
        {
            try
            {
                var requestModel = new ActiveTransactionRequest
                {
                };

                var response = sendRequest<ActiveTransactionResponse>(requestModel, "/api/device/ActiveTransaction");

                return response;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new ActiveTransactionResponse();
            }
        }

        private LastTransactionResponse getLastTransaction()
        {
            try
            {
                var requestModel = new LastTransactionRequest
                {
                };

                var response = sendRequest<LastTransactionResponse>(requestModel, "/api/device/LastTransaction");

                return response;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new LastTransactionResponse();
            }
        }

        /// <summary>
        /// Asks the device to reboot. The reply is not inspected, and the result is built without
        /// it.
        /// </summary>
        public Task<OperationResult> Reset()
        {
            try
            {
                var requestModel = new RebootRequest
                {
                };

                sendRequest<RebootResponse>(requestModel, "/api/utility/Reboot");
                
                return Task.FromResult(new OperationResult());
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Task.FromResult(new OperationResult(ex));
            }
        }

        /// <summary>
        /// The snapshot is taken before the deposit starts. It replaces _before only when
        /// StartDeposit succeeds, and only then does the monitor start.
        /// </summary>
        public Task<OperationResult> StartCashin()
        {
            try
            {
                var before = getLevels();

                var requestModel = new StartDepositRequest
                {
                };

                var response = sendRequest<StartDepositResponse>(requestModel, "/api/transaction/StartDeposit");

                if ((response?.code ?? -1) != 0)
                    return Task.FromResult(new OperationResult(new Exception("StartCashin Error.\nMsg=" + response?.message)));

                _before = before;
                checkCashIn();

                return Task.FromResult(new OperationResult());
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Task.FromResult(new OperationResult(ex));
            }
        }

        /// <summary>
        /// Starts at most one monitor loop, guarded by _deposit. Every 500 ms it reads the levels,
        /// subtracts the snapshot per denomination, keeps the positive differences and reports
        /// their total. A denomination missing from the snapshot counts in full. For example, a
        /// snapshot of 3 at 5.0 and a current level of 5 gives 2. Errors are logged and the loop
        /// continues.
        /// </summary>
        private void checkCashIn()
        {
            if (_deposit)
                return;

            _deposit = true;
            Task.Run(() =>
            {
                while (_deposit)
                {
                    try
                    {
                        var levels = getLevels();

                        var collect = new StopCashinResult();

                        foreach (var item in levels.CashIn)
                        {
                            if (_before.CashIn.TryGetValue(item.Key, out int before))
                            {
                                collect.AddCashIn(item.Key, item.Value - before);
                            }
                            else
                            {
                                collect.AddCashIn(item.Key, item.Value);
                            }
                        }

                        var cashOut = new CashOutRequest();
                        foreach (var item in collect.CashIn)
                        {
                            if (item.Value > 0)
                            {
                                cashOut.CashOut.Add(item.Key, item.Value);
                            }
                        }

                        // The same total fills both the requested and inserted arguments; rest and
                        // not-dispensed are zero.
                        UpdatePaymentEvent?.Invoke(cashOut.TotalAmount, cashOut.TotalAmount, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                    finally
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            });
        }

        /// <summary>
        /// Gives a deposit back. It stops the monitor and the deposit, pauses, works out what was
        /// inserted since the snapshot, and withdraws exactly those denominations. A failed stop or
        /// withdrawal is returned as an exception in the result.
        /// </summary>
        public async Task<OperationResult> CancelCashin()
        {
            try
            {
                _deposit = false;
                // The 500 ms pause matches the monitor's sleep, giving a running loop iteration
                // time to see the cleared flag.
                System.Threading.Thread.Sleep(500);
                var requestModel = new StopDepositRequest
                {
                };

                var response = sendRequest<StopDepositResponse>(requestModel, "/api/transaction/StopDeposit");

                if ((response?.code ?? -1) != 0)
                {
                    return await Task.FromResult(new OperationResult
                    { Exception = new Exception("CancelCashin Error.\nMsg=" + response?.message) });
                }

                System.Threading.Thread.Sleep(2000);
                var levels = getLevels();

                var collect = new StopCashinResult();

                foreach (var item in levels.CashIn)
                {
                    if (_before.CashIn.TryGetValue(item.Key, out var before))
                    {
                        collect.AddCashIn(item.Key, item.Value - before);
                    }
                    else
                    {
                        collect.AddCashIn(item.Key, item.Value);
                    }
                }

                // Only denominations whose level rose since the snapshot are withdrawn.
                var cashOut = new CashOutRequest();

                foreach (var item in collect.CashIn)
                {
                    if (item.Value > 0)
                    {
                        cashOut.CashOut.Add(item.Key, item.Value);
                    }
                }

                System.Threading.Thread.Sleep(1000);
                var result = await CashoutAsync(cashOut);

                if (!result.Result)
                {
                    return await Task.FromResult(new OperationResult
                    { Exception = new Exception("CancelCashin Error.\nMsg=" + result.Exception.Message) });
                }

                return await Task.FromResult(new OperationResult());
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return await Task.FromResult(new OperationResult(ex));
            }
            finally
            {
                // The snapshot is cleared on every exit path. A later delta is therefore taken
                // against an empty snapshot until StartCashin takes a new one.
                _before = new CollectResult();
            }
        }

        /// <summary>
        /// Stops the monitor and the deposit, then returns each denomination's change since the
        /// snapshot. Unlike CancelCashin, which keeps only positive changes, it keeps zero and
        /// negative ones too.
        /// </summary>
        public Task<StopCashinResult> StopCashin()
        {
            try
            {
                _deposit = false;
                var requestModel = new StopDepositRequest
                {
                };

                var response = sendRequest<StopDepositResponse>(requestModel, "/api/transaction/StopDeposit");

                if ((response?.code ?? -1) != 0)
                {
                    return Task.FromResult(new StopCashinResult
                    { Exception = new Exception("StopCashin Error.\nMsg=" + response?.message) });
                }

                var after = getLevels();

                var result = new StopCashinResult();

                foreach (var item in after.CashIn)
                {
                    if (_before.CashIn.TryGetValue(item.Key, out int before))
                    {
                        result.AddCashIn(item.Key, item.Value - before);
                    }
                    else
                    {
                        result.AddCashIn(item.Key, item.Value);
                    }
                }

                return Task.FromResult(result);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Task.FromResult(new StopCashinResult
                { Exception = new Exception("StopCashin Error.\nMsg=" + ex.Message) });
            }
            finally
            {
                _before = new CollectResult();
            }
        }

        /// <summary>
        /// With a positive TotalToSet, it withdraws that amount in hundredths and leaves the choice
        /// of denominations to the device. Otherwise it withdraws the listed denominations that
        /// have positive counts. A null or non-zero reply becomes an exception in the result; a
        /// null exception means success.
        /// </summary>
        public Task<CashOutResponse> CashoutAsync(CashOutRequest request)
        {
            try
            {
                if (request.TotalToSet > 0)
                {
                    var requestModel = new StartWithdrawalRequest
                    {
                        amount = Math.Round(request.TotalToSet * 100, 0).ToInt()
                    };

                    var response = sendRequest<StartWithdrawalResponse>(requestModel, "/api/transaction/StartWithdrawal");

                    return Task.FromResult(new CashOutResponse(
                                                (response?.code ?? -1) == 0 ? null :
                                                        new Exception($"code: {response?.code} - {response?.message}")));
                }
                else
                {
                    var requestModel = new StartWithdrawalDenominationsRequest();

                    var list = new List<Denominations>();
                    foreach (var item in request.CashOut)
                    {
                        if (item.Value > 0)
                        {
                            var val = Math.Round(item.Key * 100, 0);

                            // The currency is fixed to EUR. Values above 200 hundredths are sent
                            // as notes, so 5.00 (500) is a note and 2.00 (200) is a coin.
                            list.Add(new Denominations
                            {
                                currency = "EUR",
                                value = val.ToInt(),
                                level = item.Value,
                                type = val > 200 ? "note" : "coin"
                            });
                        }
                    }

                    requestModel.denominations = list.ToArray();

                    var response = sendRequest<StartWithdrawalDenominationsResponse>(requestModel, "/api/transaction/StartWithdrawalDenominations");

                    return Task.FromResult(new CashOutResponse(
                                                (response?.code ?? -1) == 0 ? null :
                                                        new Exception($"code: {response?.code} - {response?.message}")));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Task.FromResult(new CashOutResponse(ex));
            }
        }

        /// <summary>
        /// Works like getLevels, but sorts each level into notes (above 2.00) or coins, and into
        /// bank (CASHBOX) or payable (RECYCLE) routing. Levels with any other routing are left out.
        /// For example, 500 hundredths on RECYCLE goes to NotePayable, and 200 on CASHBOX goes to
        /// CoinBank.
        /// </summary>
        public Task<TotalContentResponse> GetTotalContentAsync()
        {
            try
            {
                var requestModel = new AllLevelsRequest
                {
                };

                var response = sendRequest<AllLevelsResponse>(requestModel, "/api/device/AllLevels");

                if ((response?.code ?? -1) != 0)
                {
                    // This throw is caught below and returned inside a TotalContentResponse.
                    throw new Exception($"getLevels error {response?.code ?? -1}: {response?.message}");
                }

                var result = new TotalContentResponse();
                foreach (var item in response.data)
                {
                    int val = item.level;
                    var money = (float)Math.Round(item.value / 100.0, 2);

                    if (money > 2)
                    {
                        if (item.routing.ToUpper() == "CASHBOX")
                        {
                            result.NoteBank.Add(money, val);
                        }
                        else if (item.routing.ToUpper() == "RECYCLE")
                        {
                            result.NotePayable.Add(money, val);
                        }
                    }
                    else
                    {
                        if (item.routing.ToUpper() == "CASHBOX")
                        {
                            result.CoinBank.Add(money, val);
                        }
                        else if (item.routing.ToUpper() == "RECYCLE")
                        {
                            result.CoinPayable.Add(money, val);
                        }
                    }
                }

                return Task.FromResult(result);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return Task.FromResult(new TotalContentResponse(ex));
            }
        }
    }
}
