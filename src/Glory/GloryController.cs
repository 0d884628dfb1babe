/*
 * Controls an automatic note and coin cash device through FccOperator request/response calls and
 * through events the device pushes to an FccEventControler listener on a local port. Instance
 * creates one controller and publishes it only after Init has registered that port with the
 * device, queried its status, cancelled any pending change and cash-in, subscribed the event
 * handlers and started the heartbeat watchdog. Public operations stamp each request with GetId and
 * GetSequenceNumber, await the operator and convert between integer cents and currency units.
 * Responses and pushed events update shared fields (current payment totals, the two inventory
 * dictionaries, per-device status text) and report progress and failures through
 * UpdatePaymentEvent and ErrorResultEvent. The sequence counter advances only through clearInput:
 * after a successful reset, after a change that ends with result 0, 1, 10, 12 or 100, or on the
 * first inventory result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace AutomaticCashManager.Glory
{
    /// <summary>
    /// Amounts cross the device boundary as integer cents (fv, Amount) and are held here as float
    /// or double currency units. When sending cash lists, face values of 5.00 and up go out with
    /// devid 1 and lower ones with devid 2, so 5.00 is sent as devid 1 and 2.00 as devid 2.
    /// </summary>
    public class GloryController : IAutomaticCashFull
    {
        #region Singleton
        /// <summary>
        /// Lock object used only by Instance to serialise creation of the controller.
        /// </summary>
        private static readonly object _syncRoot = new object();

        /// <summary>
        /// Published controller. Instance sets it only when Init succeeds, and Init sets it back to
        /// null when it fails.
        /// </summary>
        private static GloryController _instance;

        /// <summary>
        /// Static, so the operator created by the latest Init is shared by every controller object.
        /// Every device request in this class goes through it.
        /// </summary>
        private static FccOperator _fccOperator;



        /// <summary>
        /// Service string handed to the FccOperator constructor in Init.
        /// </summary>
        private static string _fccService;
        /// <summary>
        /// Together with _acceptPort, this is the destination RegisterEvent gives the device for
        /// pushed events. Init opens the listener on that same port.
        /// </summary>
        private string _destinationAddress;
        private int _acceptPort;
        /// <summary>
        /// Counter that GetSequenceNumber appends to the date. It is advanced only by
        /// AddSequenceNumber through clearInput and is set back to 0 in Init.
        /// </summary>
        private int _seqNumber;
        /// <summary>
        /// True until the first inventory result reaches setInventory, which then clears it and
        /// advances the sequence counter once.
        /// </summary>
        private bool _appInitializing;
        /// <summary>
        /// Piece counts, not money, per note cash-unit group. setInventory rebuilds them from the
        /// devid 1 cash units, and a group with no counted unit reads 0.
        /// </summary>
        private float _box1Note, _box2Note, _mixNote, _colNote;
        /// <summary>
        /// Piece counts for the coin collection and mix units, rebuilt by setInventory from the
        /// devid 2 cash units.
        /// </summary>
        private float _colCoinSum, _mixCoinSum;
        /// <summary>
        /// State of the current payment in currency units. _total is the requested amount, _deposit
        /// is the cash counted so far, and _change is _deposit minus _total as set by calcChange.
        /// resetVariable zeroes all four at the start of Payment.
        /// </summary>
        private float _total, _deposit, _change, _notDispensed;
        /// <summary>
        /// Set by a status response with code 21 and cleared by resetVariable. When set, it lets
        /// Payment return before the change task completes.
        /// </summary>
        private bool _canPrint;
        /// <summary>
        /// Loop condition of the heartbeat watchdog started by checkHeartbeat.
        /// </summary>
        private bool _continue;
        /// <summary>
        /// Time of the last heartbeat. Init and heartbeatEventHandler write it, and the watchdog
        /// thread reads it.
        /// </summary>
        private DateTime _lastHeartbeat;

        private string _user, _psw;

        /// <summary>
        /// Maps a face value in currency units (fv / 100 as a float) to a piece count, summed over
        /// devid 1 and 2 from the type 3 Cash entries of the last inventory response. Keys survive
        /// refreshes and are zeroed first, so a denomination missing from the latest response reads
        /// 0 rather than disappearing.
        /// </summary>
        public ConcurrentDictionary<float, int> _inventary = new ConcurrentDictionary<float, int>();
        /// <summary>
        /// Same keying, filled from the type 4 Cash entries. CreateCashOutRequest uses it as its
        /// stock, Collect computes its excess from it, and GetTotalContentAsync reports it as the
        /// payable part of each denomination.
        /// </summary>
        public ConcurrentDictionary<float, int> _inventaryDispensable = new ConcurrentDictionary<float, int>();

        /// <summary>
        /// Last status text per device id, written by setStatus from the device event handlers.
        /// </summary>
        public ConcurrentDictionary<int, string> _statusDev = new ConcurrentDictionary<int, string>();
        /// <summary>
        /// Double-checked lock: the outer test skips locking once an instance exists, and the inner
        /// test stops two racing callers from both creating one. The instance is published only
        /// when Init returns true, so after a failed Init this call returns null and the next call
        /// tries again with its own arguments. Once an instance exists, the arguments of later
        /// calls are ignored.
        /// </summary>
        public static GloryController Instance(string fCCService, string destinationAddress, int acceptPort, string user, string psw)
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        var instance = new GloryController(fCCService, destinationAddress, acceptPort, user, psw);
                        if (instance.Init())
                            _instance = instance;
                    }
                }
            }
            return _instance;
        }
        #endregion

        /// <summary>
        /// Raised with (requested total, inserted, change, not dispensed), all in currency units.
        /// The deposit handlers raise it while a payment is running, and the change result handler
        /// raises it once when the change completes.
        /// </summary>
        public event UpdatePayment UpdatePaymentEvent;
        /// <summary>
        /// Raised for device-reported failures, for a null status-change event and for the
        /// watchdog's "Device unreachable". The watchdog raises it from a pool thread, so
        /// subscribers may be called off the caller's thread.
        /// </summary>
        public event ErrorResult ErrorResultEvent;

        public bool CanceledPayment { get; set; }

        /// <summary>
        /// Stores the settings only; nothing contacts the device until Init runs.
        /// </summary>
        internal GloryController(string fCCService, string destinationAddress, int acceptPort, string user, string psw)
        {
            _fccService = fCCService;
            _destinationAddress = destinationAddress;
            _acceptPort = acceptPort;
            _appInitializing = true;
            _continue = true;
            _user = user;
            _psw = psw;
        }

        /// <summary>
        /// Startup order: create the operator, open the listener, register it with the device, then
        /// query status and cancel any pending change and cash-in, and only then subscribe handlers
        /// and start the watchdog. Returns false, leaving _instance null, when registration reports
        /// a non-zero result or any step before the subscriptions throws.
        /// </summary>
        public bool Init()
        {
            try
            {
                _total = 0;
                _fccOperator = new FccOperator(_fccService);

                // Change operations get their own timeout, ten times the one set for all other
                // operations.
                _fccOperator.SetChangeTimeout(1200000);
                _fccOperator.SetTimeout(120000);

                // The listener is opened on the port that RegisterEvent announces to the device
                // just below.
                FccEventControler.Instance.Listen(_acceptPort);

                RegisterEventRequest request = new RegisterEventRequest();
                request.Id = GetId();
                request.SeqNo = GetSequenceNumber();
                request.Url = _destinationAddress;
                request.Port = _acceptPort;

                RegisterEventResponse response = _fccOperator.RegisterEvent(request);
                // Any non-zero result aborts Init, not only a negative one.
                if (response.result != 0)
                {
                    Common.Helper.Logger.Error(new Exception(response.ErrorMessage));

                    _instance = null;
                    return false;
                }

                // getStatus is async void, so Init continues once the request is in flight. Its
                // response goes straight to GetStatusCompletedEventHandler, and an exception after
                // its first await is not caught by this try block.
                getStatus();

                // Blocks until the device answers the cancel request, so a change left pending
                // before startup is cleared before the handlers are wired.
                ChangeCancelAsync();

                // The returned Task is not awaited, so Init continues while the cancel runs and
                // its OperationResult is discarded. CancelCashin logs its own exceptions.
                CancelCashin();

                // Re-arms the flag so that the first inventory result after startup advances the
                // sequence counter once in setInventory.
                _appInitializing = true;

                // Starts request numbering from 0 for the requests sent after startup.
                _seqNumber = 0;

                // The handlers are subscribed only after the startup calls above, so events raised
                // before this point do not reach them. Each lambda reorders the listener's (devid,
                // ev) arguments into the handlers' (ev, devid) order.
                FccEventControler.Instance.Received_HeartBeatEvent += (hb) => { heartbeatEventHandler(hb); };
                FccEventControler.Instance.Received_StatusChangeEvent += (ev) => { statusChangeEventHandler(ev); };
                FccEventControler.Instance.Received_eventWaitForRemoving += (devid, ev) => { eventWaitForRemovingHandler(ev, devid); };
                FccEventControler.Instance.Received_eventRemoved += (devid, ev) => { eventRemovedHandler(ev, devid); };
                FccEventControler.Instance.Received_eventStatusChange += (devid, ev) => { eventStatusChangeHandler(ev, devid); };
                FccEventControler.Instance.Received_eventEmpty += (devid, ev) => { eventEmptyHandler(ev, devid); };
                FccEventControler.Instance.Received_eventLow += (devid, ev) => { eventLowHandler(ev, devid); };
                FccEventControler.Instance.Received_eventExist += (devid, ev) => { eventExistHandler(ev, devid); };
                FccEventControler.Instance.Received_eventHigh += (devid, ev) => { eventHighHandler(ev, devid); };
                FccEventControler.Instance.Received_eventFull += (devid, ev) => { eventFullHandler(ev, devid); };
                FccEventControler.Instance.Received_eventMissing += (devid, ev) => { eventMissingHandler(ev, devid); };
                FccEventControler.Instance.Received_eventDepositCountChange += (devid, ev) => { eventDepositCountChangeHandler(ev, devid); };
                FccEventControler.Instance.Received_eventDepositCountMonitor += (devid, ev) => { eventDepositCountMonitorHandler(ev, devid); };
                FccEventControler.Instance.Received_eventReplenishCountChange += (devid, ev) => { eventReplenishCountChangeHandler(ev, devid); };
                FccEventControler.Instance.Received_eventError += (devid, ev) => { eventErrorHandler(ev, devid); };
                FccEventControler.Instance.Received_eventCassetteInserted += (devid, ev) => { eventCassetteInsertedHandler(ev, devid); };
                FccEventControler.Instance.Received_eventDownloadProgress += (devid, ev) => { eventDownloadProgressHandler(ev, devid); };
                FccEventControler.Instance.Received_eventLogreadProgress += (devid, ev) => { eventLogreadProgressHandler(ev, devid); };
                FccEventControler.Instance.Received_eventRequireVerifyDenomination += (devid, ev) => { eventRequireVerifyDenominationHandler(ev, devid); };
                FccEventControler.Instance.Received_eventRequireVerifyCollectionContainer += (devid, ev) => { eventRequireVerifyCollectionContainerHandler(ev, devid); };
                // This event and the two exact-match events without a payload carry only a device
                // id, so their handlers receive null for ev.
                FccEventControler.Instance.Received_eventRequireVerifyMixStacker += (devid) => { eventRequireVerifyMixStackerHandler(null, devid); };
                FccEventControler.Instance.Received_eventExactDenomination += (devid) => { eventExactDenominationHandler(null, devid); };
                FccEventControler.Instance.Received_eventExactCollectionContainer += (devid, ev) => { eventExactCollectionContainerHandler(ev, devid); };
                FccEventControler.Instance.Received_eventExactMixStacker += (devid) => { eventExactMixStackerHandler(null, devid); };
                // Status and inventory responses that arrive through the listener are processed by
                // the same handlers that getStatus and UpdateInventory call directly.
                FccEventControler.Instance.Received_StatusResponse += (ev) => { GetStatusCompletedEventHandler(ev); };
                FccEventControler.Instance.Received_InventoryResponse += (ev) => { inventoryOperationCompletedEventHandler(ev); };
                // Seeds the heartbeat time before the watchdog starts. Otherwise the default
                // DateTime would make the first check see an interval far above 40 s.
                _lastHeartbeat = DateTime.Now;
                checkHeartbeat();

            }
            catch (Exception ex)
            {

                // Any exception here, including one from Listen or RegisterEvent, makes Init
                // report failure so that Instance does not publish the controller.
                Common.Helper.Logger.Error(ex);
                _instance = null;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Cancels a change in progress. Init uses it to clear a pending change, and CancelPayment
        /// uses it on request.
        /// </summary>
        public ChangeCancelResponse ChangeCancelAsync()
        {
            ChangeCancelRequest request = new ChangeCancelRequest();
            request.Id = GetId();
            request.SeqNo = GetSequenceNumber();

            // .Result blocks the calling thread until the operator's task finishes, so callers
            // receive a completed response. An exception from that task surfaces wrapped in an
            // AggregateException.
            ChangeCancelResponse response = _fccOperator.ChangeCancelAsync(request).Result;
            return response;
        }
        /// <summary>
        /// Waits for the reset. A device error arrives through ErrorResultEvent, a success as a
        /// sequence advance; a call that throws gives the exception.
        /// </summary>
        public async Task<OperationResult> Reset()
        {
            try
            {
                await resetFCCAsync();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return new OperationResult() { Exception = ex };
            }
        }

        /// <summary>
        /// Starts a change for paymentVal and returns as soon as either the device completes it or
        /// a status response with code 21 is handled. Deposit and status events keep the fields
        /// current that the early return reads.
        /// </summary>
        public async Task<PaymentResult> Payment(double paymentVal)
        {
            try
            {

                ChangeRequest request = new ChangeRequest();

                // Clears totals and _canPrint first, so values left over from a previous payment
                // cannot trigger the early return.
                resetVariable();

                request.Id = GetId();
                request.SeqNo = GetSequenceNumber();
                // Convert.ToInt32 rounds to the nearest integer. For paymentVal 0.29 the product
                // is 28.999999999999996, which becomes 29 cents, where a plain cast would give 28.
                request.Amount = Convert.ToInt32(paymentVal * 100);
                request.Option = 0;

                // Converts the cent amount back to currency units, so _total matches exactly what
                // the device was asked for. Example: 1235 cents gives 12.35.
                _total = (float)(Math.Round(request.Amount / 100.0, 2));

                // The task is started here and polled below rather than awaited, so the method can
                // return on status 21 while the change is still running.
                Task<ChangeResponse> response = _fccOperator.ChangeAsync(request);

                // Polls every 200 ms. The loop ends when the change task completes or when
                // _canPrint is set by GetStatusCompletedEventHandler.
                while (!response.IsCompleted && _canPrint == false)
                    await Task.Delay(200);

                // A completed task takes precedence. Its response is converted by the handler,
                // which also raises the final progress event and refreshes the inventory.
                if (response.IsCompleted)
                    return changeOperationCompletedEventHandler(response.Result);
                else if (_canPrint == true)
                {
                    // Early return built from the fields that the deposit and status handlers
                    // maintain. The still-running change task is not observed after this return.
                    return new PaymentResult()
                    {
                        Result = true,
                        Rest = _change,
                        Insert = _deposit,
                        NotDispensed = _notDispensed,
                    };
                }

                // Reached only if neither condition holds at the checks above; .Result then blocks
                // until the change finishes.
                return changeOperationCompletedEventHandler(response.Result);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the change task, is logged and reported only
                // as Result false.
                Common.Helper.Logger.Error(ex);
                return new PaymentResult() { Result = false };
            }
        }

        public PaymentCancelResult CancelPayment()
        {
            ChangeCancelResponse resp = ChangeCancelAsync();
            // Only result 0 counts as success; any other code gives false. Exceptions from
            // ChangeCancelAsync are not caught here.
            return new PaymentCancelResult() { Result = (resp.result == 0) };
        }

        public async Task<OperationResult> StartCashin()
        {
            try
            {
                StartCashinRequest request = new StartCashinRequest();
                request.Id = GetId();
                request.SeqNo = GetSequenceNumber();
                StartCashinResponse res = await _fccOperator.StartCashinAsync(request);
                // Only negative results are failures here; a positive code still yields an
                // OperationResult without an exception.
                if (res.result < 0)
                {
                    return new OperationResult() { Exception = new Exception("StartCashin Error.\nMsg=" + res.ErrorMessage) };
                }
                return new OperationResult();
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return new OperationResult() { Exception = ex };
            }
        }

        public async Task<OperationResult> CancelCashin()
        {
            try
            {
                CashinCancelRequest request = new CashinCancelRequest();
                request.Id = GetId();
                request.SeqNo = GetSequenceNumber();
                // Same request pattern as StartCashin. Init also calls this without awaiting it to
                // clear any cash-in left open.
                CashinCancelResponse res = await _fccOperator.CashinCancelAsync(request);
                if (res.result < 0)
                {
                    return new OperationResult() { Exception = new Exception("CancelCashin Error.\nMsg=" + res.ErrorMessage) };
                }

                return new OperationResult();
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return new OperationResult() { Exception = ex };
            }
        }

        public async Task<StopCashinResult> StopCashin()
        {
            try
            {

                EndCashinRequest request = new EndCashinRequest();
                request.Id = GetId();
                request.SeqNo = GetSequenceNumber();
                EndCashinResponse res = await _fccOperator.EndCashinAsync(request);
                if (res.result < 0)
                {
                    return new StopCashinResult() { Exception = new Exception("StopCashin Error.\nMsg=" + res.ErrorMessage) };
                }
                StopCashinResult result = new StopCashinResult();

                // Each Cash block's denominations are converted from cents and passed to AddCashIn
                // one entry at a time, across all blocks.
                foreach (Cash c in res.Cash)
                {
                    foreach (Denomination d in c.Denomination)
                    {
                        // fv is in cents: 1000 gives 10.00 and 50 gives 0.50.
                        double val = Math.Round(((double)d.fv / 100), 2);
                        int piece = d.Piece;

                        result.AddCashIn(val, piece);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return new StopCashinResult() { Exception = ex };
            }
        }

        /// <summary>
        /// Sends cash to the outlet, using either the caller's denomination list or, when that list
        /// is empty or null and TotalToSet is positive, one built by CreateCashOutRequest. This
        /// method has no try/catch, so exceptions from the operator or from the loop reach the
        /// awaiting caller.
        /// </summary>
        public async Task<CashOutResponse> CashoutAsync(CashOutRequest req)
        {
            CashoutRequest request = new CashoutRequest();
            request.Id = GetId();
            request.SeqNo = GetSequenceNumber();
            request.Cash = new Cash();
            request.Cash.Denomination = new DenominationList();
            // The Cash type and the OUT destinations mark both notes and coins for dispensing in
            // this request.
            request.Cash.type = 2;
            request.Cash.coin_destination = "OUT";
            request.Cash.note_destination = "OUT";

            // An explicit denomination list takes precedence over TotalToSet.
            if ((req.CashOut == null || req.CashOut.Count == 0) && req.TotalToSet > 0)
            {
                // Returns null when the dispensable stock cannot make the amount exactly, which is
                // turned into an error response below.
                req = CreateCashOutRequest(req.TotalToSet);
                if (req == null)
                {
                    return new CashOutResponse(new Exception("CashoutAsync Error.\nMsg= Unable to create cashout request for the specified amount."));
                }
            }

            foreach (KeyValuePair<double, int> item in req.CashOut)
            {
                // Keys are converted back to cents with rounding. For example, 0.2 * 100 is
                // 20.000000000000004, which rounds to fv 20.
                request.Cash.Denomination.Add(new Denomination()
                {
                    fv = (int)Math.Round(item.Key * 100, 0),
                    Piece = item.Value,
                    cc = "EUR",
                    devid = (item.Key >= 5) ? 1 : 2
                });
            }
            // A negative result becomes the response's exception; any other result gives a
            // response whose exception is null.
            CashoutResponse res = await _fccOperator.CashoutAsync(request);
            return new CashOutResponse(res.result < 0 ? new Exception("CashoutAsync Error.\nMsg=" + res.ErrorMessage) : null);

        }
        /// <summary>
        /// Greedy split of total over a copy of _inventaryDispensable, one piece at a time: each
        /// pass takes the largest denomination that fits the remainder and still has stock.
        /// Example: 7.70 with stock {5:1, 2:3, 0.5:2, 0.2:5} takes 5, 2, 0.5 and 0.2 and returns.
        /// It does not backtrack, so 6.00 with stock {5:1, 2:3} takes the 5, then finds nothing for
        /// 1.00 and returns null.
        /// </summary>
        public CashOutRequest CreateCashOutRequest(double total)
        {
            CashOutRequest req = new CashOutRequest();

            double remaining = total;
            // Works on a copy, so the counts decremented below do not change the shared inventory.
            Dictionary<float, int> stock = new Dictionary<float, int>(_inventaryDispensable);
            // A total of 0 or less returns an empty request immediately.
            while (remaining > 0)
            {
                bool noneFits = true;
                // OrderByDescending buffers the stock before yielding, so the decrement below does
                // not disturb this enumeration.
                foreach (KeyValuePair<float, int> t in stock.OrderByDescending(o => o.Key))
                {
                    // Float keys are widened to double and rounded to 2 places, so 0.2f compares
                    // as 0.2 instead of 0.20000000298…
                    var key = Math.Round(t.Key, 2);

                    if (remaining >= key && t.Value > 0)
                    {
                        // Rounding after each subtraction keeps binary error from leaving a
                        // remainder such as 0.0999999 that no coin fits.
                        remaining = Math.Round(remaining - key, 2);
                        req.AddCashOut(key, 1);
                        stock[t.Key]--;

                        noneFits = false;
                        // Restarts the scan from the largest denomination after every piece taken.
                        break;
                    }
                }
                // The remainder is positive but nothing in stock fits it.
                if (noneFits)
                    return null;
            }

            return req;
        }
        /// <summary>
        /// Refreshes both inventory dictionaries through inventoryOperationCompletedEventHandler.
        /// Several callers start it without awaiting, so their refresh finishes later.
        /// </summary>
        public async Task UpdateInventory()
        {
            InventoryRequest request = new InventoryRequest();
            request.Id = GetId();
            request.SeqNo = GetSequenceNumber();
            request.Option = 0;

            InventoryResponse response = await _fccOperator.GetInventoryAsync(request);
            inventoryOperationCompletedEventHandler(response);
        }

        /// <summary>
        /// Empties the device down to 20 pieces per dispensable denomination. The inventory is
        /// refreshed first so that the excess is computed from current counts. all sets Partial to
        /// 0 and otherwise 1; the denomination list is built the same way in both cases.
        /// </summary>
        public async Task<CollectResult> Collect(bool all)
        {
            try
            {
                InventoryRequest invReq = new InventoryRequest();
                invReq.Id = GetId();
                invReq.SeqNo = GetSequenceNumber();
                invReq.Option = 0;
                // Awaited, unlike most refreshes, because the loop below reads
                // _inventaryDispensable.
                inventoryOperationCompletedEventHandler(await _fccOperator.GetInventoryAsync(invReq));


                CollectRequest request = new CollectRequest();
                request.Id = GetId();
                request.SeqNo = GetSequenceNumber();
                request.Option = 0;
                request.Cash = new Cash();
                request.Cash.type = 5;
                DenominationList denominations = new DenominationList();

                if (all) request.Partial = 0;
                else request.Partial = 1;
                foreach (var deno in _inventaryDispensable)
                {
                    // Pieces kept in the device for each denomination. Example: 35 notes of 10.00
                    // become fv 1000, devid 1, Piece 15.
                    int max = 20;

                    if (deno.Value > max)
                    {
                        // The float key times 100 is truncated to cents. Keys that produce 0 are
                        // skipped.
                        int fv = (int)(deno.Key * 100);
                        if (fv == 0) continue;
                        Denomination denomination = new Denomination();
                        denomination.cc = "EUR";
                        denomination.fv = fv;
                        // fv 500 and above, that is 5.00 and up, go to devid 1; lower values go to
                        // devid 2.
                        denomination.devid = (500 <= fv) ? 1 : 2;
                        denomination.Status = 0;
                        denomination.Piece = deno.Value - max;
                        denominations.Add(denomination);
                    }
                }

                request.Cash.Denomination = denominations;
                CollectResponse res = await _fccOperator.CollectAsync(request);

                // Only negative results are failures; the collected cash from any other result is
                // converted like in StopCashin.
                if (res.result < 0)
                {
                    return new CollectResult() { Exception = new Exception("StopCashin Error.\nMsg=" + res.ErrorMessage) };
                }
                CollectResult result = new CollectResult();

                foreach (Cash c in res.Cash)
                {
                    foreach (Denomination d in c.Denomination)
                    {
                        double val = Math.Round(((double)d.fv / 100), 2);
                        int piece = d.Piece;

                        result.AddCashIn(val, piece);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return new CollectResult() { Exception = ex };
            }
        }

        /// <summary>
        /// Watchdog on a pool thread that checks once a second while _continue is true. When no
        /// heartbeat has arrived for more than 40 s, it waits another 30 s and then raises "Device
        /// unreachable". It keeps doing so about every 31 s until a heartbeat refreshes
        /// _lastHeartbeat. Exceptions are logged so the loop keeps running.
        /// </summary>
        private void checkHeartbeat()
        {
            Task.Run(() =>
            {
                TimeSpan timeSpan = new TimeSpan(0, 0, 40);
                while (_continue)
                {
                    try
                    {
                        if ((DateTime.Now - _lastHeartbeat) > timeSpan)
                        {
                            System.Threading.Thread.Sleep(30000);
                            ErrorResultEvent?.Invoke(new Exception("Device unreachable"));
                        }
                    }
                    catch (Exception ex)
                    {
                        Common.Helper.Logger.Error(ex);
                    }
                    finally
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            });
        }

        /// <summary>
        /// Turns the final change response into a PaymentResult and side effects. Results 0, 10, 12
        /// and 100 sum the inserted and returned cash, raise UpdatePaymentEvent and refresh the
        /// inventory. Result 1 means cancelled; any other result fails.
        /// </summary>
        private PaymentResult changeOperationCompletedEventHandler(ChangeResponse response)
        {

            try
            {
                PaymentResult result = new PaymentResult() { Result = true };
                // A negative result is raised here with the device message; the switch below still
                // runs and ends in its default branch.
                if (response.result < 0)
                {
                    ErrorResultEvent?.Invoke(new Exception("ChangeOperationCompletedEventHandler Error.\nMsg=" + response.ErrorMessage));
                }

                long insertedAmount = 0;

                long changeAmount = 0;

                switch (response.result)
                {
                    // Cases 0, 10, 12 and 100 index Cash[0] and Cash[1]. With fewer than two Cash
                    // entries this throws, is caught below and returns Result false without
                    // raising an error event.
                    case 0:
                        {
                            // Cash[0] is summed as inserted cash and Cash[1] as returned change,
                            // both in cents; ManualDeposit is added only to the inserted total.
                            getDetailDenom(response.Cash[0].Denomination, ref insertedAmount, response.ManualDeposit);
                            getDetailDenom(response.Cash[1].Denomination, ref changeAmount, 0);
                            // This is the change owed minus the change paid. Example: amount 1235,
                            // inserted 2000, change 750 gives 15, reported as 0.15.
                            long notDispensed = insertedAmount - response.Amount - (changeAmount);

                            sendUpdatePaymentEvent(Math.Round(((double)response.Amount / 100), 2), Math.Round(((double)insertedAmount / 100), 2),
                                Math.Round(((double)changeAmount / 100), 2), Math.Round(((double)notDispensed / 100), 2));

                            result.Insert = Math.Round(((double)insertedAmount / 100), 2);
                            result.Rest = Math.Round(((double)changeAmount / 100), 2);
                            result.NotDispensed = Math.Round(((double)notDispensed / 100), 2);

                            // Advances the sequence number, so the next request carries a new
                            // SeqNo.
                            clearInput();
                            // Not awaited: the PaymentResult returns before the inventory refresh
                            // completes, and an exception from the refresh is not observed here.
                            UpdateInventory();
                        }
                        break;
                    // Cancelled change. It also advances the sequence number and refreshes the
                    // inventory before reporting 'CANCELED'.
                    case 1:
                        {
                            result.Result = false;
                            clearInput();
                            UpdateInventory();

                            ErrorResultEvent?.Invoke(new Exception("ChangeOperationCompletedEventHandler Error.\nMsg= 'CANCELED'"));
                        }
                        break;
                    // Results 10, 12 and 100 are handled exactly like 0, so Result stays true.
                    case 10:
                    case 12:
                    case 100:
                        {
                            getDetailDenom(response.Cash[0].Denomination, ref insertedAmount, response.ManualDeposit);
                            getDetailDenom(response.Cash[1].Denomination, ref changeAmount, 0);
                            long notDispensed = insertedAmount - response.Amount - (changeAmount);

                            sendUpdatePaymentEvent(Math.Round(((double)response.Amount / 100), 2), Math.Round(((double)insertedAmount / 100), 2),
                                Math.Round(((double)changeAmount / 100), 2), Math.Round(((double)notDispensed / 100), 2));

                            result.Insert = Math.Round(((double)insertedAmount / 100), 2);
                            result.Rest = Math.Round(((double)changeAmount / 100), 2);
                            result.NotDispensed = Math.Round(((double)notDispensed / 100), 2);

                            clearInput();
                            UpdateInventory();
                        }
                        break;
                    default:
                        {
                            result.Result = false;
                            // A negative result was raised above with the device's message.
                            if (response.result >= 0)
                                ErrorResultEvent?.Invoke(new Exception("Change Operation failed. " + response.result.ToString()));
                        }
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return new PaymentResult() { Result = false };
            }
        }
        /// <summary>
        /// Rounds each value to 2 places before raising UpdatePaymentEvent.
        /// </summary>
        private void sendUpdatePaymentEvent(double amount, double inserted, double rest, double notDispensed)
        {
            UpdatePaymentEvent?.Invoke(Math.Round(amount, 2), Math.Round(inserted, 2), Math.Round(rest, 2), Math.Round(notDispensed, 2));
        }

        /// <summary>
        /// Called at the start of each Payment. It also clears _canPrint, which would otherwise end
        /// the next payment's wait at once.
        /// </summary>
        private void resetVariable()
        {
            _total = 0;
            _deposit = 0;
            _change = 0;
            _notDispensed = 0;
            _canPrint = false;
        }
        /// <summary>
        /// Adds fv * Piece for every entry, plus manual, to amount in cents. The caller's starting
        /// value is kept, so amount accumulates. Example: two of fv 1000 and three of fv 50 plus
        /// manual 200 add 2350. The returned text describes the entries, and "Nothing" means a null
        /// list with no manual amount; callers in this class use only amount.
        /// </summary>
        private string getDetailDenom(List<Denomination> dnm, ref long amount, int manual)
        {
            int i = 0;
            String retText = "";

            if (dnm != null || manual > 0)
            {
                if (dnm != null)
                {
                    for (i = 0; i < dnm.Count; i++)
                    {
                        // fv * Piece is computed in int and then added to the long total.
                        amount += dnm[i].fv * dnm[i].Piece;
                        retText += "\n  " + string.Format("{0:f2}", dnm[i].fv / 100.0) + "Euro " + dnm[i].Piece + " Pieces, ";
                    }
                }

                if (manual > 0)
                {
                    amount += manual;
                    retText += "\n  Manual Input " + string.Format("{0:f2}", manual / 100.0) + "Euro, ";
                }
            }
            else
            {
                retText = "Nothing";
            }
            return retText;
        }

        /// <summary>
        /// Current local time in the current culture's default format, so requests made within the
        /// same second get the same Id.
        /// </summary>
        private string GetId()
        {
            return DateTime.Now.ToString();
        }

        /// <summary>
        /// Returns the eight-digit yyyyMMdd date followed by the counter formatted with "000#", so
        /// a counter of 42 ends in 0042. Requests sent between two clearInput calls share the same
        /// value.
        /// </summary>
        private string GetSequenceNumber()
        {
            var today = DateTime.Today.ToString("yyyyMMdd");

            string result = today;

            result += _seqNumber.ToString("000#");

            return result;
        }

        /// <summary>
        /// Only clearInput calls this.
        /// </summary>
        private void AddSequenceNumber()
        {
            _seqNumber++;
        }

        /// <summary>
        /// Codes 0 to 30 index the table, 31 and above give "Unknown", and a negative code throws
        /// IndexOutOfRangeException. statusChangeEventHandler uses it for log text. Index 21 here
        /// is FIX_DISPENSEAMOUNT, the code that GetStatusCompletedEventHandler turns into
        /// _canPrint.
        /// </summary>
        public string GetStatusString(int st)
        {

            string[] statusStrings = new string[] {
                /* 0 */ "INIT",
                /* 1 */ "IDLE",
                /* 2 */ "CHANGE",
                /* 3 */ "DEPOSIT WAIT",
                /* 4 */ "DEPOSIT COUNTING",
                /* 5 */ "DISPENSE",
                /* 6 */ "WAIT REMOVING REJECTS",
                /* 7 */ "WAIT REMOVING DISPENSE",
                /* 8 */ "RESET",
                /* 9 */ "DEPOSIT CANCEL",
                /* 10 */ "CALCULATING AMOUNT",
                /* 11 */ "CASH IN CANCEL",
                /* 12 */ "COLLECTING",
                /* 13 */ "ERROR",
                /* 14 */ "DOWNLOADING FARMWARE",
                /* 15 */ "READING LOGS",
                /* 16 */ "WAIT REFILL",
                /* 17 */ "CALCULATING REFILL AMOUNT",
                /* 18 */ "UNLOCK",
                /* 19 */ "INVENTORY_WAIT",
                /* 20 */ "FIX_DEPOSITAMOUNT",
                /* 21 */ "FIX_DISPENSEAMOUNT",
                /* 22 */ "DISPENSE_WAIT",
                /* 23 */ "CHANGECANCEL_WAIT",
                /* 24 */ "COUNTED_CATEGORY",
                /* 25 */ "WAITING_DEPOSIT_END",
                /* 26 */ "",
                /* 27 */ "",
                /* 28 */ "",
                /* 29 */ "",
                /* 30 */ "AUTORECOVERY"
            };

            string ret = "Unknown";
            if (statusStrings.Length > st)
                ret = statusStrings[st];

            return ret;
        }

        /// <summary>
        /// Maps a device status id to its name; any other id gives "Unknown:" plus the id, for
        /// example "Unknown:9".
        /// </summary>
        private string getDeviceStatusIDString(int id)
        {
            string ret;
            switch (id)
            {
                case 0: ret = "STATUS_INTERNAL_ERROR"; break;
                case 1: ret = "STATUS_IDLE"; break;
                case 2: ret = "STATUS_COUNTING"; break;
                case 3: ret = "STATUS_USING_OWN"; break;
                case 4: ret = "STATUS_BUSY"; break;
                case 5: ret = "STATUS_ERROR"; break;
                case 6: ret = "STATUS_ERROR_COMMUNICATION"; break;
                case 7: ret = "STATUS_DLL_INITIALIZE_BUSY"; break;
                default: ret = "Unknown:" + id.ToString(); break;
            }
            return ret;
        }

        /// <summary>
        /// Maps a device position id to its name for the removal and fill-level events; ids outside
        /// 1 to 21 give "Unknown:" plus the id.
        /// </summary>
        private string getDevicePositionIDString(int id)
        {
            string ret;
            switch (id)
            {
                case 1: ret = "ENTRANCE"; break;
                case 2: ret = "EXIT"; break;
                case 3: ret = "CPS1_COUNTER"; break;
                case 4: ret = "CPS2_COUNTER"; break;
                case 5: ret = "CPS3_COUNTER"; break;
                case 6: ret = "CPS4_COUNTER"; break;
                case 7: ret = "CPS5_COUNTER"; break;
                case 8: ret = "CPS6_COUNTER"; break;
                case 9: ret = "CPS7_COUNTER"; break;
                case 10: ret = "CPS8_COUNTER"; break;
                case 11: ret = "CONTAINER_C1_COUNTER"; break;
                case 12: ret = "CONTAINER_C2_COUNTER"; break;
                case 13: ret = "CONTAINER_C3_COUNTER"; break;
                case 14: ret = "CONTAINER_C4A_COUNTER"; break;
                case 15: ret = "CONTAINER_C4B_COUNTER"; break;
                case 16: ret = "CPS1_C3_COUNTER"; break;
                case 17: ret = "CPS2_C3_COUNTER"; break;
                case 18: ret = "CPS3_C3_COUNTER"; break;
                case 19: ret = "CAPTUREBIN_COUNTER"; break;
                case 20: ret = "CONTAINER_FIT_COUNTER"; break;
                case 21: ret = "COLLECTION_BOX"; break;
                default: ret = "Unknown:" + id.ToString(); break;
            }
            return ret;
        }

        /// <summary>
        /// async void: the caller continues at the first await, and an exception thrown after it is
        /// not returned to the caller.
        /// </summary>
        private async void getStatus()
        {
            StatusRequest request = new StatusRequest();

            request.Id = GetId();
            request.SeqNo = GetSequenceNumber();
            request.Option = 0;

            StatusResponse response = await _fccOperator.GetStatusAsync(request);
            GetStatusCompletedEventHandler(response);
        }

        /// <summary>
        /// A negative result raises an error, and any other non-zero result is ignored. On 0, code
        /// 1 refreshes the inventory, code 13 starts a reset and code 21 releases Payment's wait;
        /// every other code is only logged as connected.
        /// </summary>
        private async void GetStatusCompletedEventHandler(StatusResponse response)
        {

            if (response.result < 0)
            {
                ErrorResultEvent?.Invoke(new Exception("GetStatusCompletedEventHandler Error.\nMsg=" + response.ErrorMessage));
                return;
            }

            if (response.result == 0)
            {
                setGuidance("Connected");
                switch (response.Status.Code)
                {
                    case 1:
                        setGuidance("Ready");
                        UpdateInventory();
                        break;
                    case 0:
                    case 8:
                        break;
                    case 13:
                        // Started without await; its outcome is reported through
                        // resetOperationCompletedEventHandler.
                        resetFCCAsync();
                        break;
                    case 3:
                        break;
                    // This is the only place that sets _canPrint, which ends Payment's polling
                    // loop early.
                    case 21:
                        _canPrint = true;
                        break;
                    default:
                        break;
                }
            }
        }
        private void setGuidance(string text)
        {
            Common.Helper.Logger.DebugInfo("Glory: " + text);
        }

        /// <summary>
        /// Negative results carry the device message, other non-zero results get a generic message,
        /// and only 0 advances the sequence number.
        /// </summary>
        private void resetOperationCompletedEventHandler(ResetResponse response)
        {
            if (response.result < 0)
            {
                ErrorResultEvent?.Invoke(new Exception("ResetOperationCompletedEventHandler Error.\nMsg=" + response.ErrorMessage));
            }
            else if (response.result != 0)
            {
                ErrorResultEvent?.Invoke(new Exception("Reset could not be achieved."));
            }
            else
                clearInput();
        }

        /// <summary>
        /// Errors are reported here. setInventory handles the remaining results and still ignores
        /// any non-zero one.
        /// </summary>
        private void inventoryOperationCompletedEventHandler(InventoryResponse response)
        {
            if (response.result < 0)
            {
                ErrorResultEvent?.Invoke(new Exception("InventoryOperationCompletedEventHandler Error.\nMsg=" + response.ErrorMessage));
            }
            else
            {
                setInventory(response);
            }
        }
        /// <summary>
        /// Awaited by Reset, while GetStatusCompletedEventHandler starts it without awaiting for
        /// status 13.
        /// </summary>
        private async Task resetFCCAsync()
        {
            ResetRequest request = new ResetRequest();
            // Uses a fixed Id rather than the timestamp that other requests carry.
            request.Id = "Initial Reset";
            request.SeqNo = GetSequenceNumber();
            // Blocks the calling thread for one second before the request is sent, even though the
            // method is async.
            Thread.Sleep(1000);

            ResetResponse resetResponse = await _fccOperator.ResetAsync(request);
            resetOperationCompletedEventHandler(resetResponse);
        }

        /// <summary>
        /// Rebuilds both inventory dictionaries from the Cash lists and the per-unit piece counts
        /// from the CashUnits lists.
        /// </summary>
        private void setInventory(InventoryResponse response)
        {
            // On the first result after startup, the sequence counter is advanced once, before the
            // result check, so this happens even for a failed inventory.
            if (_appInitializing)
            {
                _appInitializing = false;
                clearInput();
            }
            if (response.result != 0)
            {
                return;
            }
            else
            {
                //Seteo las variables a 0
                foreach (float key in _inventary.Keys)
                {
                    // Keys are zeroed rather than removed, so a denomination missing from this
                    // response reads 0 afterwards.
                    if (_inventary.ContainsKey(key))
                    {
                        _inventary[key] = 0;
                    }
                }
                foreach (float key in _inventaryDispensable.Keys)
                {
                    _inventaryDispensable[key] = 0;
                }

                //Preparo para volver a calcular
                if (response.Cash != null)
                {
                    for (int i = 0; i < response.Cash.Count; i++)
                    {
                        // Type 4 entries feed _inventaryDispensable with assignment, so if the
                        // same face value appears for devid 1 and 2, the later entry wins.
                        if (response.Cash[i].type == 4)  // Get Inventario para cobrar.
                        {
                            List<Denomination> listCash = response.Cash[i].Denomination;
                            if (listCash.Count > 0)
                            {
                                for (int d = 0; d < listCash.Count; d++)
                                {
                                    // fv in cents becomes a float key in currency units: 500 gives
                                    // 5.0 and 20 gives 0.2.
                                    float faceValue = listCash[d].fv;
                                    faceValue /= 100;
                                    // An entry with a devid other than 1 or 2 only creates the key
                                    // with 0 pieces.
                                    if (!_inventaryDispensable.ContainsKey(faceValue)) _inventaryDispensable.TryAdd(faceValue, 0);

                                    if (listCash[d].devid == 1)
                                    {
                                        _inventaryDispensable[faceValue] = listCash[d].Piece;
                                    }
                                    else if (listCash[d].devid == 2)
                                    {
                                        _inventaryDispensable[faceValue] = listCash[d].Piece;
                                    }
                                }
                            }

                        }
                        else if (response.Cash[i].type == 3)
                        {
                            // Type 3 entries feed _inventary with +=, so the same face value
                            // reported by both devices is summed.
                            List<Denomination> listCash = response.Cash[i].Denomination;
                            if (listCash.Count > 0)
                            {
                                for (int d = 0; d < listCash.Count; d++)
                                {
                                    float faceValue = listCash[d].fv;
                                    faceValue /= 100;
                                    if (!_inventary.ContainsKey(faceValue)) _inventary.TryAdd(faceValue, 0);

                                    if (listCash[d].devid == 1)
                                    {
                                        _inventary[faceValue] += listCash[d].Piece;
                                    }
                                    else if (listCash[d].devid == 2)
                                    {
                                        _inventary[faceValue] += listCash[d].Piece;
                                    }
                                }
                            }

                        }
                    }
                }

                List<CashUnits> lstCashUnits = response.CashUnits;
                if (lstCashUnits != null)
                {
                    for (int i = 0; i < lstCashUnits.Count; i++)
                    {
                        // devid 1 lists note units and devid 2 lists coin units. Unit numbers are
                        // grouped under the labels on each branch.
                        List<CashUnit> lstCashUnit = lstCashUnits[i].CashUnit;
                        if (lstCashUnits[i].devid == 1)  // Bank Note
                        {
                            // colNote starts at 0 and sums every COL unit regardless of st. The
                            // other groups start at -1, meaning no counted unit yet, and end up as
                            // 0 in the fields if none is found.
                            int colNote = 0;
                            int mixNote = -1;
                            int boxNote1 = -1;
                            int boxNote2 = -1;
                            for (int u = 0; u < lstCashUnit.Count; u++)
                            {
                                int unitno = lstCashUnit[u].unitno;
                                int st = lstCashUnit[u].st;
                                // Every unit in the COL group adds its pieces to one running
                                // total.
                                if (unitno == 4056 || unitno == 4057 || unitno == 4058 || unitno == 4059 || unitno == 4060)                 // COL
                                {

                                    List<Denomination> lstDenom = lstCashUnit[u].Denomination;
                                    if (lstDenom != null)
                                    {
                                        for (int d = 0; d < lstDenom.Count; d++)
                                        {
                                            colNote += lstDenom[d].Piece;
                                        }
                                    }
                                }
                                else if (unitno == 4118 || unitno == 4119 || unitno == 4120 || unitno == 4121 || unitno == 4122 || unitno == 4123)   // MIX NoteRecyclable
                                {
                                    // Units whose st is 22 are left out. Each counted unit resets
                                    // the group total to 0 before summing, so when several units
                                    // of one group appear, only the last counted unit's pieces
                                    // remain.
                                    if (!(st == 22))
                                    {
                                        mixNote = 0;
                                        List<Denomination> lstDenom = lstCashUnit[u].Denomination;
                                        if (lstDenom != null)
                                        {
                                            for (int d = 0; d < lstDenom.Count; d++)
                                            {
                                                mixNote += lstDenom[d].Piece;
                                            }
                                        }
                                    }
                                }
                                else if (unitno == 4108 || unitno == 4109 || unitno == 4110 || unitno == 4111)          // BOX 1
                                {
                                    if (!(st == 22))
                                    {
                                        boxNote1 = 0;
                                        List<Denomination> lstDenom = lstCashUnit[u].Denomination;
                                        if (lstDenom != null)
                                        {
                                            for (int d = 0; d < lstDenom.Count; d++)
                                            {
                                                boxNote1 += lstDenom[d].Piece;
                                            }
                                        }
                                    }
                                }
                                else if (unitno == 4113 || unitno == 4114 || unitno == 4115 || unitno == 4116)          // BOX 2
                                {
                                    if (!(st == 22))
                                    {
                                        boxNote2 = 0;
                                        List<Denomination> lstDenom = lstCashUnit[u].Denomination;
                                        if (lstDenom != null)
                                        {
                                            for (int d = 0; d < lstDenom.Count; d++)
                                            {
                                                boxNote2 += lstDenom[d].Piece;
                                            }
                                        }
                                    }
                                }
                            }

                            // The fields are replaced, not added to, on every inventory result
                            // that has note units.
                            _colNote = colNote;

                            _mixNote = 0;
                            if (!(mixNote < 0))
                            {
                                _mixNote = mixNote;
                            }

                            _box1Note = 0;
                            if (!(boxNote1 < 0))
                            {
                                _box1Note = boxNote1;
                            }

                            _box2Note = 0;
                            if (!(boxNote2 < 0))
                            {
                                _box2Note = boxNote2;
                            }
                        }
                        else if (lstCashUnits[i].devid == 2)  // Bank Coin
                        {
                            // Same -1 sentinel and st 22 exclusion as the note groups; a second
                            // counted unit of a group again replaces the first.
                            int colCoin = -1;
                            int mixCoin = -1;
                            for (int u = 0; u < lstCashUnit.Count; u++)
                            {
                                int unitno = lstCashUnit[u].unitno;
                                int st = lstCashUnit[u].st;
                                if (unitno == 4084)                      // COL
                                {
                                    if (!(st == 22))
                                    {
                                        colCoin = 0;
                                        List<Denomination> lstDenom = lstCashUnit[u].Denomination;
                                        for (int d = 0; d < lstDenom.Count; d++)
                                        {
                                            colCoin += lstDenom[d].Piece;
                                        }
                                    }
                                }
                                else if (unitno == 4165)                 // MIX
                                {
                                    if (!(st == 22))
                                    {
                                        mixCoin = 0;
                                        List<Denomination> lstDenom = lstCashUnit[u].Denomination;
                                        for (int d = 0; d < lstDenom.Count; d++)
                                        {
                                            mixCoin += lstDenom[d].Piece;
                                        }
                                    }
                                }
                            }

                            _colCoinSum = 0;
                            if (!(colCoin < 0))
                            {
                                _colCoinSum = colCoin;
                            }

                            _mixCoinSum = 0;
                            if (!(mixCoin < 0))
                            {
                                _mixCoinSum = mixCoin;
                            }
                        }
                    }
                }
                // Console dump of the rebuilt counts after each successful inventory.
                foreach (var v in _inventary)
                {
                    Console.WriteLine("Denomination: " + v.Key + " Count: " + v.Value.ToString());
                }

                Console.WriteLine(string.Format("_colNote: {0}", _colNote));
                Console.WriteLine(string.Format("_mixNote: {0}", _mixNote));
                Console.WriteLine(string.Format("_box1Note: {0}", _box1Note));
                Console.WriteLine(string.Format("_box2Note: {0}", _box2Note));

                Console.WriteLine(string.Format("_colCoinSum: {0}", _colCoinSum));
                Console.WriteLine(string.Format("_mixCoinSum: {0}", _mixCoinSum));

                Console.WriteLine("clsBrueBoxService_InventoryOperationCompleted");
            }
        }

        /// <summary>
        /// Refreshes the inventory, then splits each _inventary denomination into a payable part
        /// (its _inventaryDispensable count, 0 if absent) and a bank part (the remainder). Example:
        /// 10.00 with 30 in total and 12 dispensable gives NotePayable 12 and NoteBank 18.
        /// </summary>
        public async Task<TotalContentResponse> GetTotalContentAsync()
        {
            try
            {
                await UpdateInventory();
                TotalContentResponse res = new TotalContentResponse();
                foreach (KeyValuePair<float, int> item in _inventary)
                {
                    // FirstOrDefault returns a default pair with Value 0 when no key matches
                    // exactly.
                    int val = _inventaryDispensable.FirstOrDefault(x => x.Key == item.Key).Value;
                    // Face values above 2 are counted as notes, so 2.00 and below count as coins.
                    if (item.Key > 2)
                    {
                        res.NotePayable.Add(item.Key, val);
                        res.NoteBank.Add(item.Key, item.Value - val);
                    }
                    else
                    {
                        res.CoinPayable.Add(item.Key, val);
                        res.CoinBank.Add(item.Key, item.Value - val);
                    }
                }

                return res;

            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Errors come back inside the response object instead of being thrown.
                return await Task.FromResult(new TotalContentResponse(ex));
            }
        }

        /// <summary>
        /// Only advances the sequence number; it is called after a successful reset, after a change
        /// that ends with result 0, 1, 10, 12 or 100, and on the first inventory result.
        /// </summary>
        private void clearInput()
        {
            AddSequenceNumber();
        }

        private void heartbeatEventHandler(HeartBeatEvent hb)
        {
            // Refreshing this time stops the watchdog from raising "Device unreachable".
            _lastHeartbeat = DateTime.Now;

            Common.Helper.Logger.VerboseInfo("Heartbeat received.");
            Console.WriteLine("Heartbeat received at " + DateTime.Now.ToString("G") + ".");
        }

        /// <summary>
        /// A null event is reported as a timeout. Statuses 3 and 4 update the deposit and change
        /// and raise a progress event; every status is logged by name.
        /// </summary>
        private void statusChangeEventHandler(StatusChangeEvent ev)
        {
            if (ev == null)
            {
                ErrorResultEvent?.Invoke(new Exception("StatusChangeEventHandler Timeout."));
                return;
            }
            if (ev.Status == 3 || ev.Status == 4)  // DEPOSIT_WAIT || DEPOSIT_COUNTING
            {
                // The amount comes in cents: 2000 gives 20.00. With _total 12.35, calcChange then
                // sets _change to 7.65.
                float dpamount = ev.Amount / 100f;
                setDeposit(dpamount);
                _deposit = dpamount;
                UpdatePaymentEvent?.Invoke(_total, _deposit, _change, _notDispensed);
            }
            setGuidance(GetStatusString(ev.Status));

        }
        /// <summary>
        /// Setting the deposit always recomputes the change.
        /// </summary>
        private void setDeposit(float deposit)
        {
            _deposit = deposit;
            calcChange();
        }
        private void calcChange()
        {
            // Negative while the deposit is below the total: 5.00 inserted against 12.35 gives
            // -7.35.
            _change = _deposit - _total;
        }
        private void eventWaitForRemovingHandler(eventWaitForRemoving ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "WaitForRemoving " + position);
        }

        /// <summary>
        /// Records the latest text for the device, replacing any earlier one, and writes it to the
        /// log and the console.
        /// </summary>
        private void setStatus(int devid, string text)
        {
            if (!_statusDev.ContainsKey(devid)) _statusDev.TryAdd(devid, "");
            _statusDev[devid] = text;
            Common.Helper.Logger.VerboseInfo(string.Format("DeviceID {0}: {1}", devid, text));
            Console.WriteLine(String.Format("DeviceID {0}: {1}", devid, text));
        }
        private void eventRemovedHandler(eventRemoved ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "Removed " + position);
        }
        private void eventStatusChangeHandler(eventStatusChange ev, int devid = 0)
        {
            string status = getDeviceStatusIDString(ev.DeviceStatusID);
            setStatus(devid, "StatusChange " + status);
        }
        private void eventEmptyHandler(eventEmpty ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "Empty " + position);
        }
        private void eventLowHandler(eventLow ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "Near Empty " + position);
        }
        private void eventExistHandler(eventExist ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "Exist " + position);
        }
        private void eventHighHandler(eventHigh ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "High " + position);
        }
        private void eventFullHandler(eventFull ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "Full " + position);
        }
        private void eventMissingHandler(eventMissing ev, int devid = 0)
        {
            string position = getDevicePositionIDString(ev.DevicePositionID);
            setStatus(devid, "Missing " + position);
        }
        /// <summary>
        /// Sums the counted denominations in cents and, if positive, updates _deposit and raises
        /// progress. Unlike statusChangeEventHandler, it leaves _change unchanged, so the event
        /// carries the change from the last status change.
        /// </summary>
        private void eventDepositCountChangeHandler(eventDepositCountChange ev, int devid = 0)
        {

            long amount = 0;

            getDetailDenom(ev.Denomination, ref amount, 0);

            if (amount > 0)
            {
                _deposit = (float)Math.Round(((double)amount / 100), 2);
                UpdatePaymentEvent?.Invoke(_total, _deposit, _change, _notDispensed);
            }

        }
        /// <summary>
        /// Same handling as eventDepositCountChangeHandler for monitor events.
        /// </summary>
        private void eventDepositCountMonitorHandler(eventDepositCountMonitor ev, int devid = 0)
        {
            long amount = 0;
            getDetailDenom(ev.Denomination, ref amount, 0);
            if (amount > 0)
            {
                _deposit = (float)Math.Round(((double)amount / 100), 2);
                UpdatePaymentEvent?.Invoke(_total, _deposit, _change, _notDispensed);
            }
        }
        private void eventReplenishCountChangeHandler(eventReplenishCountChange ev, int devid = 0)
        {
        }
        /// <summary>
        /// Records the raw code, then raises it as at least four upper-case hex digits: "255"
        /// becomes "00FF". int.Parse throws on a non-numeric code after setStatus has already
        /// stored it.
        /// </summary>
        private void eventErrorHandler(eventError ev, int devid = 0)
        {
            setStatus(devid, "Error " + ev.ErrorCode);
            string hex = int.Parse(ev.ErrorCode).ToString("X");
            while (hex.Length < 4) hex = "0" + hex;
            ErrorResultEvent?.Invoke(new Exception("eventErrorHandler Error.\nMsg=" + hex));
        }
        /// <summary>
        /// A null event still records the insertion, just without a serial number.
        /// </summary>
        private void eventCassetteInsertedHandler(eventCassetteInserted ev, int devid = 0)
        {
            if (ev != null)
            {
                setStatus(devid, "CassetteInserted " + ev.SerialNo);
            }
            else
            {
                setStatus(devid, "CassetteInserted");
            }
        }
        private void eventDownloadProgressHandler(eventDownloadProgress ev, int devid = 0)
        {
        }
        private void eventLogreadProgressHandler(eventLogreadProgress ev, int devid = 0)
        {

        }

        /// <summary>
        /// Reads only the first Cash entry, and First throws if ev.Cash is empty. It calls
        /// setWarningLabel once with proc 3, then once with proc 1 for each denomination, passing
        /// devid and fv as strings.
        /// </summary>
        private void eventRequireVerifyDenominationHandler(eventRequireVerifyDenomination ev, int devid = 0)
        {
            int i = 0;
            List<Denomination> denominations = ev.Cash.First().Denomination;
            setWarningLabel(3, "", "");

            for (i = 0; i <= denominations.Count - 1; i++)
            {
                Denomination objDenomination = null;
                string devidString = null;
                string fvString = null;
                objDenomination = denominations[i];
                fvString = objDenomination.fv.ToString();
                devidString = objDenomination.devid.ToString();
                setWarningLabel(1, devidString, fvString);
            }
        }
        private void setWarningLabel(int proc, string devid, string fv)
        {
        }
        private void eventRequireVerifyCollectionContainerHandler(eventRequireVerifyCollectionContainer ev, int devid = 0)
        {
            setWarningLabel(2, "", "");
        }

        private void eventRequireVerifyMixStackerHandler(eventRequireVerifyMixStacker ev, int devid = 0)
        {
            setWarningLabel(5, "", "");
        }

        private void eventExactDenominationHandler(eventExactDenomination ev, int devid = 0)
        {
            setWarningLabel(3, "", "");
        }

        private void eventExactCollectionContainerHandler(eventExactCollectionContainer ev, int devid = 0)
        {
            setWarningLabel(4, "", "");
        }

        private void eventExactMixStackerHandler(eventExactMixStacker ev, int devid = 0)
        {
            setWarningLabel(6, "", "");
        }


    }
}
