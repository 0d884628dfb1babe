using System;
using System.Threading.Tasks;

namespace AutomaticCashManager
{
    /// <summary>
    /// Amounts in euros: requested, inserted so far, change paid and change that could not be paid.
    /// </summary>
    public delegate void UpdatePayment(double requested, double inserted, double rest, double notDispensed);

    public delegate void ErrorResult(Exception ex);

    /// <summary>
    /// A cash machine that takes payments.
    /// </summary>
    public interface IAutomaticCash
    {
        event UpdatePayment UpdatePaymentEvent;
        event ErrorResult ErrorResultEvent;

        bool CanceledPayment { get; set; }

        bool Init();
        Task<PaymentResult> Payment(double paymentVal);
        PaymentCancelResult CancelPayment();
    }

    /// <summary>
    /// A cash machine that also takes cash-in, pays out and reports its content.
    /// </summary>
    public interface IAutomaticCashFull : IAutomaticCash
    {
        Task<OperationResult> Reset();
        Task<OperationResult> StartCashin();
        Task<StopCashinResult> StopCashin();
        Task<OperationResult> CancelCashin();
        Task<CashOutResponse> CashoutAsync(CashOutRequest request);
        Task<TotalContentResponse> GetTotalContentAsync();
    }
}
