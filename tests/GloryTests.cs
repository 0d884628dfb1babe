/*
 * Exercises GloryController end to end against a GloryDevice listening on a free loopback port,
 * which holds a Stock of pieces counted in cents. GloryMachine builds the device and the
 * process-wide controller once for the whole class, so every test talks to the same controller and
 * the same stock. Tests that change the stock either have the cash given back or put the pieces
 * back by hand. Results are checked both on the returned objects and directly on the device's
 * Recycle and Cashbox dictionaries, read under a lock on the Stock.
 */
using AutomaticCashManager.Glory;
using CashDevices;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace AutomaticCashManager.Tests;

/// <summary>
/// GloryController is one per process: the first Instance call names an event port that is taken,
/// the second an FCC address where nothing answers, the third the stand-in.
/// </summary>
public sealed class GloryMachine : IDisposable
{
    /// <summary>
    /// Recycle and Cashbox of this Stock are keyed by cents, as the tests below show by comparing
    /// Recycle[2000] with the amount 20.
    /// </summary>
    public readonly GloryDevice Device = new(new Stock(Stock.ParsePieces("20,5,0.5"), 100));
    public readonly GloryController PortTaken, FirstTry, Controller;

    public GloryMachine()
    {
        // port serves the device, and eventPort is kept unused for the one Instance call that is
        // meant to succeed.
        int port = TestMachine.FreePort(), eventPort = TestMachine.FreePort();
        Device.Start(port);
        FccEventControler.Instance.Host = "127.0.0.1";
        // Binding to port 0 takes some free port, which is then handed to Instance as an event
        // port already in use; the listener is stopped only after that call.
        var taken = new TcpListener(IPAddress.Loopback, 0);
        taken.Start();
        PortTaken = GloryController.Instance($"http://127.0.0.1:{port}/", "127.0.0.1", ((IPEndPoint)taken.LocalEndpoint).Port, "", "");
        taken.Stop();
        // A fresh free port in the FCC address gives an address where nothing answers, while the
        // event port itself is usable.
        FirstTry = GloryController.Instance($"http://127.0.0.1:{TestMachine.FreePort()}/", "127.0.0.1", eventPort, "", "");
        // Only this call has both a live device and a free event port, and since the controller is
        // one per process, it is the one every test uses.
        Controller = GloryController.Instance($"http://127.0.0.1:{port}/", "127.0.0.1", eventPort, "", "");
    }

    /// <summary>
    /// Only the device is stopped; the controller stays for the life of the process.
    /// </summary>
    public void Dispose() => Device.Stop();
}

/// <summary>
/// xUnit runs the tests of one class one after another, which the shared controller and stock rely
/// on. Handlers a test adds to the controller's events stay attached afterwards but write only to
/// that test's own captured locals.
/// </summary>
public class GloryTests : IClassFixture<GloryMachine>
{
    private readonly GloryMachine _machine;
    private readonly GloryController _glory;

    public GloryTests(GloryMachine machine)
    {
        _machine = machine;
        _glory = machine.Controller;
    }

    /// <summary>
    /// Value of the Recycle stock in cents, for example 3 pieces keyed 2000 give 6000; it is locked
    /// because the device changes the same dictionaries.
    /// </summary>
    private int Payable()
    {
        lock (_machine.Device.Stock)
            return _machine.Device.Stock.Recycle.Sum(p => p.Key * p.Value);
    }

    [Fact]
    public async Task Instance_IsNullWhereTheEventPortIsTakenOrNoFccAnswers_ThenBuildsOneController_ThatGetsHeartbeats()
    {
        bool heartbeat = false;
        FccEventControler.Instance.Received_HeartBeatEvent += ev => heartbeat = true;

        Assert.Null(_machine.PortTaken);
        Assert.Null(_machine.FirstTry);
        Assert.NotNull(_glory);
        // A later call with other, unusable arguments still returns the same object, so the
        // controller is built once and then reused.
        Assert.Same(_glory, GloryController.Instance("http://127.0.0.1:1/", "127.0.0.1", 1, "", ""));
        // 8000 is the limit passed to Until while waiting for the first heartbeat.
        await TestMachine.Until(() => heartbeat, 8000);
    }

    [Fact]
    public async Task Payment_ReportsTheDeposit_AndInsertRestNotDispensed()
    {
        var inserted = new List<double>();
        _glory.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted.Add(insert);

        // 12.30 is asked and 20 inserted, so Rest is 20 - 12.30 = 7.7 and nothing is left
        // undispensed.
        var result = await _glory.Payment(12.30);

        Assert.True(result.Result);
        Assert.Equal(20, result.Insert);
        Assert.Equal(7.7, result.Rest);
        Assert.Equal(0, result.NotDispensed);
        Assert.Contains(20, inserted);
    }

    [Fact]
    public async Task CancelPayment_EndsThePayment_AndGivesTheCashBack()
    {
        string before = TestMachine.Snapshot(_machine.Device.Stock);
        double inserted = 0;
        _glory.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted = insert;

        // The payment runs until the update handler has seen at least 25 inserted and is then
        // cancelled; the pending task must end with Result false and the stock must match the
        // snapshot taken before.
        var payment = _glory.Payment(100);
        await TestMachine.Until(() => inserted >= 25);
        Assert.True(_glory.CancelPayment().Result);

        Assert.False((await payment).Result);
        Assert.Equal(before, TestMachine.Snapshot(_machine.Device.Stock));
    }

    [Fact]
    public async Task Reset_ResetsTheFcc()
    {
        Assert.True((await _glory.Reset()).Result);
    }

    [Fact]
    public async Task StopCashin_GivesThePiecesPerDenomination()
    {
        double inserted = 0;
        _glory.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted = insert;

        Assert.True((await _glory.StartCashin()).Result);
        // 25.5 is 20 + 5 + 0.5, one piece of each, which StopCashin splits into 25 of notes and
        // 0.5 of coins.
        await TestMachine.Until(() => inserted >= 25.5);
        var result = await _glory.StopCashin();

        Assert.True(result.Result);
        Assert.Equal(new Dictionary<double, int> { [0.5] = 1, [5] = 1, [20] = 1 }, result.CashIn);
        Assert.Equal(25, result.TotalNote);
        Assert.Equal(0.5, result.TotalCoin);
    }

    [Fact]
    public async Task CancelCashin_GivesTheCashBack()
    {
        string before = TestMachine.Snapshot(_machine.Device.Stock);

        await _glory.StartCashin();
        await TestMachine.Until(() => before != TestMachine.Snapshot(_machine.Device.Stock));
        Assert.True((await _glory.CancelCashin()).Result);

        Assert.Equal(before, TestMachine.Snapshot(_machine.Device.Stock));
    }

    [Fact]
    public async Task CashoutAsync_ByDenominationsAndByTotalFromTheDispensableStock()
    {
        await _glory.UpdateInventory();
        int payable = Payable();
        var byDenomination = new CashOutRequest();
        byDenomination.AddCashOut(5, 1);
        byDenomination.AddCashOut(0.5, 2);

        Assert.True((await _glory.CashoutAsync(byDenomination)).Result);
        Assert.True((await _glory.CashoutAsync(new CashOutRequest(7.3))).Result);

        // 5 x 1 + 0.5 x 2 = 6.00 and then 7.30 come out of Recycle, so the payable value drops by
        // 600 + 730 cents.
        Assert.Equal(payable - 600 - 730, Payable());
    }

    [Fact]
    public async Task CashoutAsync_OfAnAmountTheStockCannotMake_CarriesAnException()
    {
        await _glory.UpdateInventory();
        int payable = Payable();

        // No mix of the stock's denominations makes 0.01, so the result carries an exception and
        // the Recycle value in cents is unchanged.
        var result = await _glory.CashoutAsync(new CashOutRequest(0.01));

        Assert.NotNull(result.Exception);
        Assert.Equal(payable, Payable());
    }

    [Fact]
    public async Task GetTotalContentAsync_PayableIsTheDispensableStock_BankTheRest()
    {
        var stock = _machine.Device.Stock;

        var content = await _glory.GetTotalContentAsync();

        Assert.True(content.Result);
        lock (stock)
        {
            // Payable maps to Recycle and bank to Cashbox, with amounts as keys on one side and
            // cents on the other: NotePayable[20] is Recycle[2000], CoinPayable[2] is
            // Recycle[200], and the totals are the cent sums divided by 100.
            Assert.Equal(stock.Recycle[2000], content.NotePayable[20]);
            Assert.Equal(stock.Cashbox[2000], content.NoteBank[20]);
            Assert.Equal(stock.Recycle[200], content.CoinPayable[2]);
            Assert.Equal(stock.Recycle.Sum(p => p.Key * p.Value) / 100.0, content.TotalPayable, 2);
            Assert.Equal(stock.Cashbox.Sum(p => p.Key * p.Value) / 100.0, content.TotalBank, 2);
        }
    }

    [Fact]
    public async Task Collect_TakesOnlyTheSurplusOverTwentyPieces_OfTheStockItFindsNow_AndAllTakesEveryPayablePiece()
    {
        var stock = _machine.Device.Stock;
        double inserted = 0;
        _glory.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted = insert;
        await _glory.StartCashin();
        await TestMachine.Until(() => inserted >= 25.5);
        await _glory.StopCashin();
        Dictionary<int, int> recycle, cashbox;
        lock (stock)
        {
            // Copies taken right before Collect are the baseline each denomination's surplus is
            // measured against.
            recycle = new Dictionary<int, int>(stock.Recycle);
            cashbox = new Dictionary<int, int>(stock.Cashbox);
        }

        var result = await _glory.Collect(false);

        Assert.True(result.Result);
        lock (stock)
        {
            foreach (var (cents, pieces) in recycle)
            {
                // Pieces above 20 move to the cashbox: 23 pieces leave 20 and move 3, while 12
                // pieces move none; CashIn reports the moved pieces keyed by cents / 100.
                int surplus = Math.Max(pieces - 20, 0);
                Assert.Equal(pieces - surplus, stock.Recycle[cents]);
                Assert.Equal(cashbox[cents] + surplus, stock.Cashbox[cents]);
                Assert.Equal(surplus, result.CashIn.GetValueOrDefault(cents / 100.0));
            }
            // The counts left after the first collect are what Collect(true) must report and move.
            recycle = new Dictionary<int, int>(stock.Recycle);
        }

        var all = await _glory.Collect(true);

        Assert.True(all.Result);
        lock (stock)
        {
            Assert.All(stock.Recycle.Values, pieces => Assert.Equal(0, pieces));
            foreach (var (cents, pieces) in recycle)
            {
                Assert.Equal(pieces, all.CashIn.GetValueOrDefault(cents / 100.0));
                // The pieces go back, for the other tests.
                stock.Recycle[cents] = pieces;
                stock.Cashbox[cents] -= pieces;
            }
        }
    }

    [Fact]
    public async Task DeviceEvents_ErrorReachesErrorResultInHex_AndStatusLandsPerDevice()
    {
        var errors = new List<string>();
        _glory.ErrorResultEvent += ex => errors.Add(ex.Message);
        var request = new CashOutRequest();
        // A cash-out of one 500 piece is refused; the error it leads to is checked below.
        request.AddCashOut(500, 1);

        Assert.False((await _glory.CashoutAsync(request)).Result);
        await _machine.Device.Post(2, new XElement(GloryDevice.Ns + "eventEmpty", new XElement(GloryDevice.Ns + "DevicePositionID", 3)));

        // The same code shows as decimal 4353 in the status of index 1 and as 1101 at the end of
        // the message, since 0x1101 = 4353; the posted eventEmpty lands in the status of index 2.
        Assert.Contains(errors, e => e.EndsWith("Msg=1101"));
        Assert.Equal("Error 4353", _glory._statusDev[1]);
        Assert.Equal("Empty CPS1_COUNTER", _glory._statusDev[2]);
    }
}
