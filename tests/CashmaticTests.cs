using CashDevices;

namespace AutomaticCashManager.Tests;

public sealed class CashmaticMachine : IDisposable
{
    public readonly int Port = TestMachine.FreePort();
    /// <summary>
    /// Stock gets the pieces parsed from "20,5,0.5" and, as its second argument, the value that
    /// Program takes from --step-ms, here 300 where Program defaults to 500; user and password
    /// match what Connect sends, so Login answers code 0.
    /// </summary>
    public readonly CashmaticDevice Device = new(new Stock(Stock.ParsePieces("20,5,0.5"), 300), "cashier", "secret");

    public CashmaticMachine()
    {
        Device.Start(Port);
    }

    /// <summary>
    /// The address is host and port with no scheme; any password other than "secret" makes the
    /// device answer Login with code 1.
    /// </summary>
    public Cashmatic Connect(string password = "secret") => new Cashmatic("127.0.0.1:" + Port, "cashier", password);

    public void Dispose() => Device.Stop();
}

/// <summary>
/// xUnit runs the tests of one class one after another, so the shared device never serves two of
/// these tests at once.
/// </summary>
public class CashmaticTests : IClassFixture<CashmaticMachine>
{
    private readonly CashmaticMachine _machine;

    public CashmaticTests(CashmaticMachine machine)
    {
        _machine = machine;
    }

    [Fact]
    public void Init_LogsInAndRenewsTheToken()
    {
        var cashmatic = _machine.Connect();

        // A second Init on the same client must succeed too: the device renews only a bearer still
        // in its token set, and a correct Login always adds a fresh token.
        Assert.True(cashmatic.Init());
        Assert.True(cashmatic.Init());
    }

    [Fact]
    public async Task Payment_ReportsProgress_AndInsertRestNotDispensed()
    {
        var cashmatic = _machine.Connect();
        var updates = new List<double>();
        cashmatic.UpdatePaymentEvent += (requested, inserted, rest, notDispensed) => updates.Add(requested);
        cashmatic.Init();

        var result = await cashmatic.Payment(25.10);

        Assert.True(result.Result);
        // Against 25.10 the expected figures are 20 + 5 + 0.5 = 25.5 inserted and 25.5 − 25.10 =
        // 0.40 as Rest.
        Assert.Equal(25.5, result.Insert);
        Assert.Equal(0.4, result.Rest);
        Assert.Equal(0, result.NotDispensed);
        // updates keeps only the requested amount of each event, so this proves that at least one
        // event carried 25.1.
        Assert.Contains(25.1, updates);
        // An amount the till computed, 12.299999999999999, is the 12.30 the machine asks for.
        Assert.True((await cashmatic.Payment(3 * 4.10)).Result);
    }

    [Fact]
    public async Task CancelPayment_AndCanceledPayment_EndThePaymentAndGiveThePiecesBack()
    {
        var cashmatic = _machine.Connect();
        cashmatic.Init();
        string before = TestMachine.Snapshot(_machine.Device.Stock);
        double inserted = 0;
        cashmatic.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted = insert;

        var payment = cashmatic.Payment(100);
        // Waiting for 25 (20 + 5) makes sure pieces are in the stock before the cancel, so equal
        // snapshots afterwards show they were handed back rather than never taken.
        await TestMachine.Until(() => inserted >= 25);
        Assert.True(cashmatic.CancelPayment().Result);
        Assert.False((await payment).Result);
        Assert.Equal(before, TestMachine.Snapshot(_machine.Device.Stock));

        // Reset so the wait below does not pass at once on the figure left by the cancelled
        // payment.
        inserted = 0;
        payment = cashmatic.Payment(100);
        await TestMachine.Until(() => inserted >= 20);
        // This time the cancel comes from the client's flag rather than from CancelPayment, while
        // Payment is still awaited.
        cashmatic.CanceledPayment = true;
        Assert.False((await payment).Result);
        Assert.Equal(before, TestMachine.Snapshot(_machine.Device.Stock));

        // The next payment is not cancelled by the flag of the last one.
        Assert.True((await cashmatic.Payment(5)).Result);
    }

    [Fact]
    public async Task Reset_RebootsTheMachine()
    {
        var cashmatic = _machine.Connect();
        cashmatic.Init();

        Assert.True((await cashmatic.Reset()).Result);
    }

    [Fact]
    public async Task StopCashin_GivesThePiecesPerDenomination_AndEndsTheProgress()
    {
        var cashmatic = _machine.Connect();
        int updates = 0;
        double inserted = 0;
        cashmatic.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => { updates++; inserted = insert; };
        cashmatic.Init();

        Assert.True((await cashmatic.StartCashin()).Result);
        // 25.5 is all three fixture pieces, so the cash-in is running with money in it when the
        // second start is tried.
        await TestMachine.Until(() => inserted >= 25.5);
        // The machine refuses a second cash-in while one runs, and the first one keeps its start.
        Assert.False((await cashmatic.StartCashin()).Result);
        var result = await cashmatic.StopCashin();
        // The first delay lets events already under way arrive; any event counted during the
        // second delay would mean progress reports outlived StopCashin.
        await Task.Delay(600);
        int afterStop = updates;
        await Task.Delay(1000);

        Assert.Equal(afterStop, updates);

        Assert.True(result.Result);
        // Denominations with a zero count are dropped, so only the inserted 0.5, 5 and 20 are
        // compared, one piece each; the totals are 20 + 5 = 25 in notes and 0.5 in coins.
        Assert.Equal(new Dictionary<double, int> { [0.5] = 1, [5] = 1, [20] = 1 }, result.CashIn.Where(p => p.Value != 0).ToDictionary());
        Assert.Equal(25, result.TotalNote);
        Assert.Equal(0.5, result.TotalCoin);
    }

    [Fact]
    public async Task CancelCashin_PaysThePiecesBack()
    {
        var cashmatic = _machine.Connect();
        cashmatic.Init();
        string before = TestMachine.Snapshot(_machine.Device.Stock);

        await cashmatic.StartCashin();
        // The wait ends once the stock differs from before, that is once at least one piece went
        // in, so the cancel has something to give back.
        await TestMachine.Until(() => before != TestMachine.Snapshot(_machine.Device.Stock));
        Assert.True((await cashmatic.CancelCashin()).Result);

        Assert.Equal(before, TestMachine.Snapshot(_machine.Device.Stock));
    }

    [Fact]
    public async Task CashoutAsync_ByTotalAndByDenominations_LowersThePayableStock()
    {
        var cashmatic = _machine.Connect();
        cashmatic.Init();
        // TotalPayable is read first because earlier tests may have changed the shared stock.
        double payable = (await cashmatic.GetTotalContentAsync()).TotalPayable;

        Assert.True((await cashmatic.CashoutAsync(new CashOutRequest(7.2))).Result);
        var byDenomination = new CashOutRequest();
        byDenomination.AddCashOut(5, 1);
        byDenomination.AddCashOut(0.5, 2);
        Assert.True((await cashmatic.CashoutAsync(byDenomination)).Result);

        // 7.2 by total plus 5 × 1 + 0.5 × 2 = 6 by denomination takes 13.2 out of the payable
        // stock; the last argument compares to 2 decimal places, which absorbs double rounding.
        Assert.Equal(payable - 13.2, (await cashmatic.GetTotalContentAsync()).TotalPayable, 2);
    }

    [Fact]
    public async Task CashoutAsync_ByDenominationsOrByTotalTheStockLacks_CarriesAnException()
    {
        var cashmatic = _machine.Connect();
        cashmatic.Init();
        var request = new CashOutRequest();
        // The request names one 500 piece, which the test expects the stock to lack; the second
        // call asks 5000 by total, which it expects to exceed the payable stock.
        request.AddCashOut(500, 1);

        var result = await cashmatic.CashoutAsync(request);

        Assert.False(result.Result);
        Assert.NotNull(result.Exception);
        Assert.False((await cashmatic.CashoutAsync(new CashOutRequest(5000))).Result);
    }

    [Fact]
    public async Task GetTotalContentAsync_SplitsRecycleAndCashboxNotesAndCoins()
    {
        var cashmatic = _machine.Connect();
        cashmatic.Init();
        var stock = _machine.Device.Stock;

        var content = await cashmatic.GetTotalContentAsync();

        Assert.True(content.Result);
        // Stock keys are cents, so the device's 2000 is the 20 the client reports; the client is
        // expected to key its dictionaries in euro.
        Assert.Equal(stock.Recycle[2000], content.NotePayable[20]);
        Assert.Equal(stock.Cashbox[2000], content.NoteBank[20]);
        Assert.Equal(stock.Recycle[200], content.CoinPayable[2]);
        // 2 is a coin, so it is expected only under CoinPayable.
        Assert.False(content.NotePayable.ContainsKey(2));
        // The device also reads Stock under lock (Stock) when it lists levels; holding the same
        // lock keeps both sums from running while another holder of it changes the dictionaries.
        lock (stock)
        {
            // Each sum is value × count in cents divided by 100 for euro; for example 3 pieces of
            // 2000 add 6000, which is 60.00.
            Assert.Equal(stock.Recycle.Sum(p => p.Key * p.Value) / 100.0, content.TotalPayable, 2);
            Assert.Equal(stock.Cashbox.Sum(p => p.Key * p.Value) / 100.0, content.TotalBank, 2);
        }
    }

    [Fact]
    public async Task WrongPassword_FailsInitAndPayment()
    {
        var cashmatic = _machine.Connect("wrong");

        // With the wrong password Login answers code 1 and issues no token, so any later call the
        // client makes with a bearer meets code 2, and both results are expected to be false.
        Assert.False(cashmatic.Init());
        Assert.False((await cashmatic.Payment(5)).Result);
    }
}
