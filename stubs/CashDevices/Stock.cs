// Stand-in for a cash machine's cash stock and for the customer at the till, shared by the four
// machine stand-ins. Amounts are in cents.
namespace CashDevices;

public class Stock
{
    public static readonly int[] Denominations = { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000, 50000 };

    /// <summary>
    /// Pieces that can be paid out, per denomination.
    /// </summary>
    public readonly SortedDictionary<int, int> Recycle = new();

    /// <summary>
    /// Pieces kept in the cash box, which are not paid out.
    /// </summary>
    public readonly SortedDictionary<int, int> Cashbox = new();

    private readonly List<int> _insert;
    private readonly int _stepMs;

    /// <param name="insert">The pieces the customer puts in for each payment or cash-in.</param>
    /// <param name="stepMs">The time between two pieces.</param>
    public Stock(IEnumerable<int> insert, int stepMs)
    {
        _insert = insert.ToList();
        _stepMs = stepMs;
        foreach (int d in Denominations)
        {
            // No 1 and 2 cent coins nor large notes to pay out; some notes in the cash box.
            Recycle[d] = d < 5 || d > 5000 ? 0 : d == 5000 ? 5 : 30;
            Cashbox[d] = d >= 500 && d <= 10000 ? 2 : 0;
        }
    }

    public static bool IsNote(int cents) => cents > 200;

    /// <summary>
    /// Parses a list of euro pieces such as "20,5,0.5" into cents.
    /// </summary>
    public static List<int> ParsePieces(string text)
    {
        var pieces = text.Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(s => (int)Math.Round(double.Parse(s, System.Globalization.CultureInfo.InvariantCulture) * 100))
            .ToList();
        if (pieces.Any(p => !Denominations.Contains(p)))
            throw new ArgumentException($"'{text}' names a piece that is not a euro denomination");
        return pieces;
    }

    /// <summary>
    /// The pieces that pay cents from the recycling stock, largest first, without taking them;
    /// unpaid is what they cannot cover.
    /// </summary>
    public Dictionary<int, int> Plan(int cents, out int unpaid)
    {
        var plan = new Dictionary<int, int>();
        lock (this)
        {
            foreach (var d in Recycle.Keys.Reverse())
            {
                int n = Math.Min(cents / d, Recycle[d]);
                if (n > 0)
                {
                    plan[d] = n;
                    cents -= n * d;
                }
            }
        }
        unpaid = cents;
        return plan;
    }

    /// <summary>
    /// Takes the pieces from the recycling stock, all or none.
    /// </summary>
    public bool Take(IDictionary<int, int> pieces)
    {
        lock (this)
        {
            if (pieces.Any(p => p.Value < 0 || !Recycle.ContainsKey(p.Key) || Recycle[p.Key] < p.Value))
                return false;
            foreach (var p in pieces)
                Recycle[p.Key] -= p.Value;
            return true;
        }
    }

    /// <summary>
    /// Starts taking the customer's pieces, one every step. A payment (amount above 0) ends when
    /// they cover the amount, and pays the change it can; a cash-in (amount 0) runs until it is
    /// stopped. progress runs after each piece.
    /// </summary>
    public Transaction Start(int amount, Func<Transaction, Task> progress = null)
    {
        var t = new Transaction { Amount = amount };
        Task.Run(async () =>
        {
            foreach (int piece in _insert)
            {
                try
                {
                    await Task.Delay(_stepMs, t.Token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                lock (this)
                {
                    if (t.State != Transaction.Running)
                        return;
                    Recycle[piece]++;
                    t.In.Add(piece);
                    t.Inserted += piece;
                    if (amount > 0 && t.Inserted >= amount)
                    {
                        t.Out = Plan(t.Inserted - amount, out int unpaid);
                        Take(t.Out);
                        t.Dispensed = t.Out.Sum(p => p.Key * p.Value);
                        t.NotDispensed = unpaid;
                        t.State = Transaction.Ended;
                    }
                }
                if (progress != null)
                    await progress(t);
                if (t.State == Transaction.Ended)
                {
                    t.Finish();
                    return;
                }
            }
        });
        return t;
    }

    /// <summary>
    /// Ends a running transaction. A cancel gives the customer's pieces back; otherwise they stay
    /// in the stock. False when it was not running.
    /// </summary>
    public bool End(Transaction t, bool cancel)
    {
        lock (this)
        {
            if (t == null || t.State != Transaction.Running)
                return false;
            t.State = cancel ? Transaction.Cancelled : Transaction.Ended;
            if (cancel)
                foreach (int piece in t.In)
                    Recycle[piece]--;
        }
        t.Finish();
        return true;
    }
}

/// <summary>
/// One payment or cash-in: what was asked, put in and paid out, in cents.
/// </summary>
public class Transaction
{
    public const string Running = "RUNNING", Ended = "ENDED", Cancelled = "CANCELLED";

    private readonly CancellationTokenSource _cts = new();
    private readonly TaskCompletionSource _done = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public int Amount, Inserted, Dispensed, NotDispensed;
    public List<int> In = new();
    public Dictionary<int, int> Out = new();
    public volatile string State = Running;

    public CancellationToken Token => _cts.Token;
    public Task Done => _done.Task;

    public void Finish()
    {
        _cts.Cancel();
        _done.TrySetResult();
    }
}
