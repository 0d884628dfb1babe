// Stand-in for a VNE machine: JSON posted to /selfcashapi/, the field "tipo" selecting the
// operation (1 start, 2 status, 3 cancel). Amounts are whole cents, sent as text.
using System.Net;
using System.Text.Json.Nodes;

namespace CashDevices;

public class VneDevice : Device
{
    private readonly Dictionary<string, Transaction> _payments = new();
    private int _lastId;

    public VneDevice(Stock stock) : base(stock)
    {
    }

    protected override Task Handle(HttpListenerContext context, string body)
    {
        JsonNode request = JsonNode.Parse(body);
        string tipo = request["tipo"]?.ToString();
        string id = request["id"]?.ToString() ?? "";
        JsonObject answer;
        lock (this)
        {
            _payments.TryGetValue(id, out var payment);
            if (tipo == "1")
                answer = Start(request["importo"]?.ToString());
            else if (payment == null)
                answer = new JsonObject { ["req_status"] = "2", ["mess"] = "Unknown payment id " + id };
            else if (tipo == "2")
                answer = Status(payment);
            else if (tipo == "3")
            {
                Stock.End(payment, true);
                answer = Status(payment);
            }
            else
                answer = new JsonObject { ["req_status"] = "2", ["mess"] = "Unknown tipo " + tipo };
        }
        Reply(context, answer.ToJsonString());
        return Task.CompletedTask;
    }

    private JsonObject Start(string importo)
    {
        if (!int.TryParse(importo, out int amount) || amount <= 0)
            return new JsonObject { ["req_status"] = "2", ["mess"] = $"Invalid importo '{importo}'" };
        if (_payments.Values.Any(p => p.State == Transaction.Running))
            return new JsonObject { ["req_status"] = "2", ["mess"] = "A payment is in progress" };
        string id = (++_lastId).ToString();
        _payments[id] = Stock.Start(amount);
        return new JsonObject { ["req_status"] = "1", ["id"] = id };
    }

    /// <summary>
    /// payment_status 0 while paying, 1 once ended, 2 once cancelled.
    /// </summary>
    private static JsonObject Status(Transaction payment)
    {
        string status = payment.State == Transaction.Running ? "0" : payment.State == Transaction.Ended ? "1" : "2";
        return new JsonObject
        {
            ["req_status"] = "1",
            ["payment_status"] = status,
            ["payment_details"] = new JsonObject
            {
                ["amount"] = payment.Amount.ToString(),
                ["inserted"] = payment.Inserted.ToString(),
                ["rest"] = payment.Dispensed.ToString(),
                ["status"] = status == "1" ? "completed" : status == "2" ? "cancelled" : "pending"
            }
        };
    }
}
