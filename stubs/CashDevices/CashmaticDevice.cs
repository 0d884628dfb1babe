// Stand-in for a Cashmatic machine: the JSON routes that the library posts to, answering
// {code, message, data}, with a Bearer token from Login or RenewToken on every other route.
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace CashDevices;

public class CashmaticDevice : Device
{
    private readonly string _user, _password;
    private readonly HashSet<string> _tokens = new();
    private Transaction _payment, _deposit;

    public CashmaticDevice(Stock stock, string user, string password) : base(stock)
    {
        _user = user;
        _password = password;
    }

    protected override Task Handle(HttpListenerContext context, string body)
    {
        string route = context.Request.Url.AbsolutePath;
        JsonNode request = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body);
        string bearer = context.Request.Headers["Authorization"]?.Replace("Bearer ", "") ?? "";
        JsonObject answer;
        lock (this)
        {
            // Among the routes below, Reboot only answers code 0 with "OK". No token, payment or
            // deposit is dropped and nothing restarts, whereas a real machine goes through a
            // restart.
            if (route == "/api/user/Login")
                answer = (string)request["username"] == _user && (string)request["password"] == _password
                    ? Answer(0, "OK", new JsonObject { ["token"] = NewToken() })
                    : Answer(1, "Wrong username or password");
            else if (!_tokens.Contains(bearer))
                answer = Answer(2, "Invalid token");
            else
                answer = route switch
                {
                    "/api/user/RenewToken" => Renew(bearer),
                    "/api/transaction/StartPayment" => StartPayment((int)request["amount"]),
                    "/api/transaction/CancelPayment" => Stock.End(_payment, true) ? Answer(0, "OK") : Answer(4, "No payment in progress"),
                    "/api/device/ActiveTransaction" => Answer(0, "OK", Active()),
                    "/api/device/LastTransaction" => Answer(0, "OK", Last()),
                    "/api/device/AllLevels" => Answer(0, "OK", Levels()),
                    "/api/transaction/StartDeposit" => StartDeposit(),
                    "/api/transaction/StopDeposit" => Stock.End(_deposit, false) ? Answer(0, "OK") : Answer(4, "No deposit in progress"),
                    "/api/transaction/StartWithdrawal" => Withdraw(Stock.Plan((int)request["amount"], out int unpaid), unpaid),
                    "/api/transaction/StartWithdrawalDenominations" => Withdraw(request["denominations"].AsArray()
                        .GroupBy(d => (int)d["value"]).ToDictionary(g => g.Key, g => g.Sum(d => (int)d["level"])), 0),
                    "/api/utility/Reboot" => Answer(0, "OK"),
                    _ => Answer(404, "Unknown route " + route)
                };
        }
        Reply(context, answer.ToJsonString());
        return Task.CompletedTask;
    }

    private static JsonObject Answer(int code, string message, JsonNode data = null)
    {
        return new JsonObject { ["code"] = code, ["message"] = message, ["data"] = data };
    }

    private string NewToken()
    {
        string token = Guid.NewGuid().ToString("N");
        _tokens.Add(token);
        return token;
    }

    private JsonObject Renew(string bearer)
    {
        _tokens.Remove(bearer);
        return Answer(0, "OK", new JsonObject { ["token"] = NewToken() });
    }

    private bool Busy => _payment?.State == Transaction.Running || _deposit?.State == Transaction.Running;

    private JsonObject StartPayment(int amount)
    {
        if (amount <= 0)
            return Answer(3, "Amount must be positive");
        if (Busy)
            return Answer(5, "Device busy");
        _payment = Stock.Start(amount);
        return Answer(0, "OK");
    }

    private JsonObject StartDeposit()
    {
        if (Busy)
            return Answer(5, "Device busy");
        _deposit = Stock.Start(0);
        return Answer(0, "OK");
    }

    private JsonObject Active()
    {
        if (_payment?.State == Transaction.Running)
            return Figures(_payment, "PAYMENT");
        if (_deposit?.State == Transaction.Running)
            return Figures(_deposit, "DEPOSIT");
        return new JsonObject { ["operation"] = "IDLE" };
    }

    /// <summary>
    /// The last payment that has ended: end NORMAL when paid, CANCELED when cancelled.
    /// </summary>
    private JsonObject Last()
    {
        if (_payment == null || _payment.State == Transaction.Running)
            return new JsonObject { ["operation"] = "IDLE", ["end"] = "NONE" };
        var last = Figures(_payment, "PAYMENT");
        last["end"] = _payment.State == Transaction.Ended ? "NORMAL" : "CANCELED";
        return last;
    }

    private static JsonObject Figures(Transaction t, string operation)
    {
        return new JsonObject
        {
            ["operation"] = operation,
            ["requested"] = t.Amount,
            ["inserted"] = t.Inserted,
            ["dispensed"] = t.Dispensed,
            ["notDispensed"] = t.NotDispensed,
            ["currency"] = "EUR"
        };
    }

    private JsonArray Levels()
    {
        var levels = new JsonArray();
        lock (Stock)
        {
            foreach (var (routing, part) in new[] { ("RECYCLE", Stock.Recycle), ("CASHBOX", Stock.Cashbox) })
                foreach (var d in part)
                    levels.Add(new JsonObject
                    {
                        ["value"] = d.Key,
                        ["currency"] = "EUR",
                        ["level"] = d.Value,
                        ["type"] = Stock.IsNote(d.Key) ? "note" : "coin",
                        ["routing"] = routing
                    });
        }
        return levels;
    }

    private JsonObject Withdraw(Dictionary<int, int> pieces, int unpaid)
    {
        if (Busy)
            return Answer(5, "Device busy");
        if (unpaid > 0 || !Stock.Take(pieces))
            return Answer(6, "Not enough cash to pay out");
        return Answer(0, "OK");
    }
}
