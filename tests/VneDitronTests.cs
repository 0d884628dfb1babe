/*
 * Runs the Vne and Ditron clients against VneDevice and DitronDevice on a free loopback port, each
 * started in its test class's constructor and stopped in Dispose, so every test gets a new device
 * and stock. The tests cover payment progress events, change the stock cannot pay, cancelling a
 * payment with the cash returned, and refused or unauthorised payments. The Ditron tests also call
 * the device's HTTP routes directly, as another till would, to see which payments it still holds.
 */
using CashDevices;
using System.Globalization;
using System.Net.Http.Headers;
using System.Text;

namespace AutomaticCashManager.Tests;

public class VneTests : IDisposable
{
    private readonly int _port = TestMachine.FreePort();
    /// <summary>
    /// Both devices get the same stock string, so Vne and Ditron are checked against the same
    /// change.
    /// </summary>
    private readonly VneDevice _device = new(new Stock(Stock.ParsePieces("5,5,0.2"), 100));

    public VneTests()
    {
        _device.Start(_port);
    }

    public void Dispose() => _device.Stop();

    private Vne Connect() => new Vne("127.0.0.1:" + _port, "till 1", "mario");

    [Fact]
    public async Task Payment_ReportsProgress_AndTheChangeTheStockCannotPay()
    {
        var vne = Connect();
        var updates = new List<double>();
        vne.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => updates.Add(requested);
        Assert.True(vne.Init());

        // From 10 inserted for 9.94, the 0.06 of change is split into Rest 0.05 and NotDispensed
        // 0.01.
        var result = await vne.Payment(9.94);

        Assert.True(result.Result);
        Assert.Equal(10, result.Insert);
        Assert.Equal(0.05, result.Rest);
        Assert.Equal(0.01, result.NotDispensed);
        Assert.Contains(9.94, updates);
    }

    [Fact]
    public async Task CancelPayment_CancelsTheMachinesPayment()
    {
        var vne = Connect();
        string before = TestMachine.Snapshot(_device.Stock);
        double inserted = 0;
        vne.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted = insert;

        // Cancelled once at least 5 is inserted; the stock must end as it began, and a new payment
        // on the same client must then succeed.
        var payment = vne.Payment(20);
        await TestMachine.Until(() => inserted >= 5);
        Assert.True(vne.CancelPayment().Result);

        Assert.False((await payment).Result);
        Assert.Equal(before, TestMachine.Snapshot(_device.Stock));
        Assert.True((await vne.Payment(9.94)).Result);
    }

    [Fact]
    public async Task Payment_RefusedByTheMachine_Fails()
    {
        // An amount below a cent is refused by the machine, and the awaited result reports Result
        // false instead of throwing.
        var result = await Connect().Payment(0.001);

        Assert.False(result.Result);
    }
}

public class DitronTests : IDisposable
{
    private readonly int _port = TestMachine.FreePort();
    /// <summary>
    /// These are the credentials the device checks; Connect and Post send the same pair by default.
    /// </summary>
    private readonly DitronDevice _device = new(new Stock(Stock.ParsePieces("5,5,0.2"), 100), "cashier", "secret");

    public DitronTests()
    {
        _device.Start(_port);
    }

    public void Dispose() => _device.Stop();

    private Ditron Connect(string password = "secret") => new Ditron("127.0.0.1:" + _port, "cashier", password);

    /// <summary>
    /// Posts to the machine as another till would.
    /// </summary>
    private async Task<string> Post(string route, string body)
    {
        using var http = new HttpClient();
        // Basic authentication sends the Base64 of user:password.
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes("cashier:secret")));
        var response = await http.PostAsync($"http://127.0.0.1:{_port}/{route}", new StringContent(body));
        return await response.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task Init_DeletesThePaymentsLeftPending()
    {
        // Two payments are created and never paid, so the device lists them as CREATED or CASH_IN
        // until Init deletes them.
        await Post("pay", "{\"toBePaid\":\"3.00\"}");
        await Post("pay", "{\"toBePaid\":\"4.00\"}");
        Assert.Contains("\"totalCount\":2", await Post("queryPayments", "{\"statusList\":[\"CREATED\",\"CASH_IN\"]}"));

        Assert.True(Connect().Init());

        Assert.Contains("\"totalCount\":0", await Post("queryPayments", "{\"statusList\":[\"CREATED\",\"CASH_IN\"]}"));
    }

    [Fact]
    public async Task Payment_ReportsProgress_AndTheChangeTheStockCannotPay()
    {
        // A till whose culture writes a decimal comma.
        CultureInfo.CurrentCulture = new CultureInfo("it-IT");
        var ditron = Connect();
        var updates = new List<double>();
        ditron.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => updates.Add(requested);

        var result = await ditron.Payment(9.94);

        Assert.True(result.Result);
        // Unlike Vne, Insert is reported as the amount asked, and Rest as the whole 0.06 of
        // change, next to NotDispensed 0.01.
        Assert.Equal(9.94, result.Insert);
        Assert.Equal(0.06, result.Rest);
        Assert.Equal(0.01, result.NotDispensed);
        Assert.Contains(9.94, updates);
    }

    [Fact]
    public async Task CancelPayment_AbortsTheMachinesPayment()
    {
        var ditron = Connect();
        string before = TestMachine.Snapshot(_device.Stock);
        double inserted = 0;
        ditron.UpdatePaymentEvent += (requested, insert, rest, notDispensed) => inserted = insert;

        var payment = ditron.Payment(20);
        await TestMachine.Until(() => inserted >= 5);
        Assert.True(ditron.CancelPayment().Result);

        Assert.False((await payment).Result);
        Assert.Equal(before, TestMachine.Snapshot(_device.Stock));
        // After the cancel, no payment may stay pending on the device.
        Assert.Contains("\"totalCount\":0", await Post("queryPayments", "{\"statusList\":[\"CREATED\",\"CASH_IN\"]}"));
        Assert.True((await ditron.Payment(9.94)).Result);
    }

    [Fact]
    public async Task WrongPassword_FailsThePayment_AndRaisesErrorResult()
    {
        // A wrong password makes the device answer 401; Payment then returns Result false and the
        // error event carries the status code.
        var ditron = Connect("wrong");
        var errors = new List<Exception>();
        ditron.ErrorResultEvent += errors.Add;

        Assert.False((await ditron.Payment(5)).Result);
        Assert.Contains(errors, e => e.Message.Contains("401"));
    }
}
