/*
 * Holds the outcome and money-tally types for cash operations. OperationResult counts as a success
 * when it has no exception, and its subclasses add data to it. StopCashinResult and CollectResult
 * tally inserted cash by denomination and split the totals into notes and coins. CashOutRequest
 * gathers the denominations to pay out and sums them when asked. Amounts are rounded to two
 * decimals at every step.
 */
using System;
using System.Collections.Generic;

namespace AutomaticCashManager
{
    public class OperationResult
    {
        public Exception Exception { get; set; }
        /// <summary>
        /// Result is worked out on each read, so setting Exception later changes it. The
        /// parameterless constructor leaves Exception null and so reports success.
        /// </summary>
        public bool Result => Exception == null;

        public OperationResult()
        {

        }
        public OperationResult(Exception ex)
        {
            Exception = ex;
        }
    }

    public class CollectResult : StopCashinResult
    {
        public CollectResult()
        {
        }
        public CollectResult(Exception ex) : base(ex)
        {
        }
        /// <summary>
        /// Declares its own AddCashIn with the same body as the base method, which it hides. Either
        /// method updates the same inherited totals and dictionary.
        /// </summary>
        public void AddCashIn(double denomination, int quantity)
        {
            denomination = Math.Round(denomination, 2);
            // Values above 2 count as notes, so 2.00 itself is a coin. AddCashIn(5, 3) adds 15 to
            // TotalNote, and AddCashIn(0.5, 4) adds 2 to TotalCoin.
            if (denomination > 2)
                TotalNote = Math.Round(TotalNote + (denomination * quantity), 2);
            else
                TotalCoin = Math.Round(TotalCoin + (denomination * quantity), 2);
            if (!_cashIn.ContainsKey(denomination))
                _cashIn.Add(denomination, quantity);
            else
                _cashIn[denomination] = _cashIn[denomination] + quantity;
        }
    }


    public class StopCashinResult : OperationResult
    {
        /// <summary>
        /// Keys are denominations rounded to two decimals, so 0.1 and 0.1000001 fall into the same
        /// entry. CashIn returns this same dictionary object.
        /// </summary>
        protected Dictionary<double, int> _cashIn = new();
        public Dictionary<double, int> CashIn => _cashIn;
        public double TotalCashIn => Math.Round(TotalCoin + TotalNote, 2);
        public double TotalNote { get; protected set; }
        public double TotalCoin { get; protected set; }
        public StopCashinResult()
        {
        }
        public StopCashinResult(Exception ex) : base(ex)
        {
        }
        public void AddCashIn(double denomination, int quantity)
        {
            denomination = Math.Round(denomination, 2);
            if (denomination > 2)
                TotalNote = Math.Round(TotalNote + (denomination * quantity), 2);
            else
                TotalCoin = Math.Round(TotalCoin + (denomination * quantity), 2);
            if (!_cashIn.ContainsKey(denomination))
                _cashIn.Add(denomination, quantity);
            else
                _cashIn[denomination] = _cashIn[denomination] + quantity;
        }
    }

    public class CashOutRequest
    {
        public Dictionary<double, int> CashOut { get; private set; } = new Dictionary<double, int>();
        public double TotalAmount
        {
            get
            {
                double result = 0;
                foreach (var item in CashOut)
                {
                    // Rounds after each term. For example, {10: 2, 0.2: 3} gives 20 and then 20.6.
                    result = Math.Round(result + (item.Key * item.Value), 2);
                }
                return result;
            }
        }
        /// <summary>
        /// Stored apart from the CashOut entries and not compared with TotalAmount in this class.
        /// </summary>
        public double TotalToSet { get; set; }
        public CashOutRequest()
        {

        }
        public CashOutRequest(double totalToSet)
        {
            TotalToSet = totalToSet;
        }
        public void AddCashOut(double denomination, int quantity)
        {
            denomination = Math.Round(denomination, 2);
            if (!CashOut.ContainsKey(denomination))
                CashOut.Add(denomination, quantity);
            else
                CashOut[denomination] = CashOut[denomination] + quantity;
        }
    }

    public class CashOutResponse : OperationResult
    {
        public CashOutResponse(Exception ex) : base(ex)
        {
        }
    }
}
