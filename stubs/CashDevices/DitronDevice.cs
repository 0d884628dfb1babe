// Stand-in for a Ditron machine: JSON routes "pay", "beginPayment" and "queryPayments" behind Basic
// authentication. Amounts are euro text with two decimals.
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace CashDevices;

public class DitronDevice : Device
{
    private class Payment
    {
        public string Token;
        public int ToBePaid;
        public string Status = "CREATED";
        public Transaction Run;
    }

    private readonly string _credentials;
    private readonly Dictionary<string, Payment> _payments = new();

    public DitronDevice(Stock stock, string user, string password) : base(stock)
    {
        _credentials = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password));
    }

    protected override Task Handle(HttpListenerContext context, string body)
    {
        if (context.Request.Headers["Authorization"] != _credentials)
        {
            context.Response.StatusCode = 401;
            return Task.CompletedTask;
        }
        string route = context.Request.Url.AbsolutePath.Trim('/');
        string method = context.Request.HttpMethod;
        // The client sends the payment query with single quotes.
        JsonNode request = method == "GET" ? new JsonObject() : JsonNode.Parse(body.Replace('\'', '"'));
        string token = context.Request.QueryString["token"] ?? request["token"]?.ToString() ?? "";
        JsonObject answer;
        lock (this)
        {
            _payments.TryGetValue(token, out var payment);
            answer = (method, route) switch
            {
                ("POST", "pay") => Create(request["toBePaid"]?.ToString()),
                ("POST", "beginPayment") => Begin(payment),
                ("GET", "pay") => payment == null ? Fail(3, "Unknown token") : Status(payment),
                ("DELETE", "pay") => Abort(payment),
                ("POST", "queryPayments") => Query(request["statusList"].AsArray().Select(s => s.ToString()).ToList()),
                _ => Fail(9, $"Unknown route {method} {route}")
            };
        }
        Reply(context, answer.ToJsonString());
        return Task.CompletedTask;
    }

    private static JsonObject Fail(int code, string description)
    {
        return new JsonObject { ["resCode"] = code, ["resDescription"] = description };
    }

    private static string Euro(int cents) => (cents / 100.0).ToString("0.00", CultureInfo.InvariantCulture);

    private JsonObject Create(string toBePaid)
    {
        if (!double.TryParse(toBePaid, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double amount) || amount <= 0)
            return Fail(1, $"Invalid toBePaid '{toBePaid}'");
        var payment = new Payment { Token = Guid.NewGuid().ToString("N"), ToBePaid = (int)Math.Round(amount * 100) };
        _payments[payment.Token] = payment;
        return new JsonObject { ["resCode"] = 0, ["resDescription"] = "OK", ["token"] = payment.Token };
    }

    private JsonObject Begin(Payment payment)
    {
        if (payment == null || payment.Status != "CREATED")
            return Fail(2, "No payment to begin");
        if (_payments.Values.Any(p => p.Status == "CASH_IN"))
            return Fail(5, "A payment is in progress");
        payment.Status = "CASH_IN";
        payment.Run = Stock.Start(payment.ToBePaid);
        return new JsonObject { ["resCode"] = 0, ["resDescription"] = "OK", ["token"] = payment.Token };
    }

    private static JsonObject Status(Payment payment)
    {
        if (payment.Run?.State == Transaction.Ended)
            payment.Status = "TERMINATED";
        return new JsonObject
        {
            ["resCode"] = 0,
            ["transactionStatus"] = payment.Status,
            ["toBePaid"] = Euro(payment.ToBePaid),
            ["paid"] = Euro(payment.Run?.Inserted ?? 0),
            ["notDispensed"] = Euro(payment.Run?.NotDispensed ?? 0)
        };
    }

    private JsonObject Abort(Payment payment)
    {
        if (payment == null || (payment.Status != "CREATED" && payment.Status != "CASH_IN") || payment.Run?.State == Transaction.Ended)
            return Fail(4, "No payment to abort");
        Stock.End(payment.Run, true);
        payment.Status = "ABORTED";
        return new JsonObject { ["resCode"] = 0, ["resDescription"] = "OK" };
    }

    private JsonObject Query(List<string> statusList)
    {
        var payments = new JsonArray();
        foreach (var payment in _payments.Values)
        {
            Status(payment);
            if (statusList.Contains(payment.Status))
                payments.Add(new JsonObject { ["token"] = payment.Token, ["transactionStatus"] = payment.Status, ["toBePaid"] = Euro(payment.ToBePaid) });
        }
        return new JsonObject { ["resCode"] = 0, ["totalCount"] = payments.Count, ["payments"] = payments };
    }
}
