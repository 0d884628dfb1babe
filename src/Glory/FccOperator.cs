/*
 * Wraps the FCC's SOAP operations in typed methods. Each public method packs its request into the
 * matching message contract, sends it through call, and unpacks the body member of the reply. call
 * opens a fresh channel from one shared ChannelFactory for every operation and applies the
 * timeout. It also turns a failure or a missing body into a response whose result is -1. Each call
 * reads the timeouts when it starts, so SetTimeout and SetChangeTimeout affect only later calls.
 */
using AutomaticCashManager.Client.Glory;
using Common.Helper;
using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace AutomaticCashManager.Glory
{
    /// <summary>
    /// Calls the FCC's SOAP web service at the url given. It never throws: a call that fails returns
    /// a response with result -1 and ErrorMessage set to the failure's message.
    /// </summary>
    public class FccOperator
    {
        /// <summary>
        /// Built once in the constructor; every channel comes from it.
        /// </summary>
        private readonly ChannelFactory<BrueBoxPortType> _factory;
        /// <summary>
        /// Both timeouts default to 60000 ms, one minute.
        /// </summary>
        private int _timeout = 60000;
        private int _changeTimeout = 60000;

        public FccOperator(string url)
        {
            // MaxReceivedMessageSize is raised from the binding's 65536-byte default, so large
            // replies are not rejected for their size.
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            _factory = new ChannelFactory<BrueBoxPortType>(binding, new EndpointAddress(url));
        }

        /// <summary>
        /// Bounds each call but the change, in milliseconds.
        /// </summary>
        public void SetTimeout(int milliseconds)
        {
            _timeout = milliseconds;
        }

        /// <summary>
        /// Bounds the change call, which lasts as long as the customer pays, in milliseconds.
        /// </summary>
        public void SetChangeTimeout(int milliseconds)
        {
            _changeTimeout = milliseconds;
        }

        public RegisterEventResponse RegisterEvent(RegisterEventRequest request)
        {
            // The only blocking method: the contract call is synchronous, Task.FromResult wraps
            // its result, and .Result hands it back on the caller's thread.
            return call(_timeout, c => Task.FromResult(c.RegisterEventOperation(new RegisterEventOperationRequest { RegisterEventRequest = request }).RegisterEventResponse)).Result;
        }

        public Task<ChangeResponse> ChangeAsync(ChangeRequest request)
        {
            // The only method bounded by _changeTimeout instead of _timeout.
            return call(_changeTimeout, async c => (await c.ChangeOperationAsync(new ChangeOperationRequest { ChangeRequest = request })).ChangeResponse);
        }

        public Task<ChangeCancelResponse> ChangeCancelAsync(ChangeCancelRequest request)
        {
            return call(_timeout, async c => (await c.ChangeCancelOperationAsync(new ChangeCancelOperationRequest { ChangeCancelRequest = request })).ChangeCancelResponse);
        }

        public Task<StartCashinResponse> StartCashinAsync(StartCashinRequest request)
        {
            return call(_timeout, async c => (await c.StartCashinOperationAsync(new StartCashinOperationRequest { StartCashinRequest = request })).StartCashinResponse);
        }

        public Task<EndCashinResponse> EndCashinAsync(EndCashinRequest request)
        {
            return call(_timeout, async c => (await c.EndCashinOperationAsync(new EndCashinOperationRequest { EndCashinRequest = request })).EndCashinResponse);
        }

        public Task<CashinCancelResponse> CashinCancelAsync(CashinCancelRequest request)
        {
            return call(_timeout, async c => (await c.CashinCancelOperationAsync(new CashinCancelOperationRequest { CashinCancelRequest = request })).CashinCancelResponse);
        }

        public Task<CashoutResponse> CashoutAsync(CashoutRequest request)
        {
            return call(_timeout, async c => (await c.CashoutOperationAsync(new CashoutOperationRequest { CashoutRequest = request })).CashoutResponse);
        }

        public Task<InventoryResponse> GetInventoryAsync(InventoryRequest request)
        {
            return call(_timeout, async c => (await c.InventoryOperationAsync(new InventoryOperationRequest { InventoryRequest = request })).InventoryResponse);
        }

        public Task<CollectResponse> CollectAsync(CollectRequest request)
        {
            return call(_timeout, async c => (await c.CollectOperationAsync(new CollectOperationRequest { CollectRequest = request })).CollectResponse);
        }

        public Task<StatusResponse> GetStatusAsync(StatusRequest request)
        {
            return call(_timeout, async c => (await c.GetStatusAsync(new GetStatusRequest { StatusRequest = request })).StatusResponse);
        }

        public Task<ResetResponse> ResetAsync(ResetRequest request)
        {
            return call(_timeout, async c => (await c.ResetOperationAsync(new ResetOperationRequest { ResetRequest = request })).ResetResponse);
        }

        /// <summary>
        /// Runs one operation on a channel of its own, bounded by timeout milliseconds.
        /// </summary>
        private async Task<T> call<T>(int timeout, Func<BrueBoxPortType, Task<T>> operation) where T : FccResponse, new()
        {
            // Every operation gets its own channel, so calls that overlap, such as a change and
            // its cancel, never share one.
            var channel = _factory.CreateChannel();
            try
            {
                ((IContextChannel)channel).OperationTimeout = TimeSpan.FromMilliseconds(timeout);
                // ConfigureAwait(false) lets the rest of call resume without the caller's
                // synchronization context.
                var response = await operation(channel).ConfigureAwait(false);
                ((IClientChannel)channel).Close();
                // A reply that lacks the body element yields null here. It is replaced by a result
                // -1 response named after T, for example "ChangeResponse missing from the
                // answer.".
                return response ?? new T { result = -1, ErrorMessage = typeof(T).Name + " missing from the answer." };
            }
            catch (Exception ex)
            {
                ((IClientChannel)channel).Abort();
                Logger.Error(ex);
                // The channel was aborted rather than closed, and the failure is returned as data
                // carrying the exception's message.
                return new T { result = -1, ErrorMessage = ex.Message };
            }
        }
    }
}
