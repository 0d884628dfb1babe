// Stand-in for a Glory FCC: the SOAP 1.1 operations that the library calls (the operation from the
// SOAPAction header, on any path), and the events it posts back to the registered address:
// heartbeats, status changes and deposit counts while cash comes in, errors. Notes (from 5 euro)
// are device 1, coins device 2; amounts are cents.
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CashDevices;

public class GloryDevice : Device
{
    public static readonly XNamespace Ns = "http://www.glory.co.jp/bruebox.xsd";
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

    /// <summary>
    /// The error code posted when a pay-out finds the stock short.
    /// </summary>
    public const int ShortageError = 4353;

    private readonly HttpClient _http = new();
    private string _eventUrl;
    private Timer _heartbeat;
    private Transaction _change, _cashin;

    public GloryDevice(Stock stock) : base(stock)
    {
    }

    public override void Stop()
    {
        _heartbeat?.Dispose();
        base.Stop();
    }

    protected override async Task Handle(HttpListenerContext context, string body)
    {
        string action = context.Request.Headers["SOAPAction"]?.Trim('"');
        XElement request = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
        // In this switch, GetStatus always answers status code 1, even while a change or cash-in
        // is running, whereas a real FCC reports the state it is in. ResetOperation likewise only
        // answers result 0: it ends no running transaction and leaves the stock as it is, whereas
        // a real FCC carries out a reset.
        XElement answer = action switch
        {
            "RegisterEventOperation" => Register(request),
            "GetStatus" => Answer("StatusResponse", 0, new XElement(Ns + "Status", new XElement(Ns + "Code", 1))),
            "ChangeOperation" => await Change((int)request.Element(Ns + "Amount")),
            "ChangeCancelOperation" => Answer("ChangeCancelResponse", Stock.End(_change, true) ? 0 : 1),
            "StartCashinOperation" => StartCashin(),
            "EndCashinOperation" => EndCashin(),
            "CashinCancelOperation" => Answer("CashinCancelResponse", Stock.End(_cashin, true) ? 0 : 1),
            "CashoutOperation" => await Cashout(Pieces(request.Element(Ns + "Cash"))),
            "InventoryOperation" => Inventory(),
            "CollectOperation" => Collect((int)request.Element(Ns + "Partial") == 0, Pieces(request.Element(Ns + "Cash"))),
            "ResetOperation" => Answer("ResetResponse", 0),
            _ => null
        };
        if (answer == null)
        {
            context.Response.StatusCode = 400;
            return;
        }
        Reply(context, Envelope(answer).ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
    }

    private static XElement Envelope(XElement body)
    {
        return new XElement(Soap + "Envelope", new XElement(Soap + "Body", body));
    }

    private static XElement Answer(string name, int result, params object[] content)
    {
        return new XElement(Ns + name, new XAttribute("result", result), content);
    }

    private static XElement Cash(int type, IEnumerable<KeyValuePair<int, int>> pieces)
    {
        return new XElement(Ns + "Cash", new XAttribute("type", type),
            pieces.Select(p => new XElement(Ns + "Denomination",
                new XAttribute("cc", "EUR"), new XAttribute("fv", p.Key), new XAttribute("devid", Stock.IsNote(p.Key) ? 1 : 2),
                new XElement(Ns + "Piece", p.Value), new XElement(Ns + "Status", 0))));
    }

    private static IEnumerable<KeyValuePair<int, int>> Counted(IEnumerable<int> pieces)
    {
        return pieces.GroupBy(p => p).OrderBy(g => g.Key).Select(g => new KeyValuePair<int, int>(g.Key, g.Count()));
    }

    private static Dictionary<int, int> Pieces(XElement cash)
    {
        return cash.Elements(Ns + "Denomination")
            .GroupBy(d => (int)d.Attribute("fv"))
            .ToDictionary(g => g.Key, g => g.Sum(d => (int)d.Element(Ns + "Piece")));
    }

    private XElement Register(XElement request)
    {
        string url = (string)request.Element(Ns + "Url");
        _eventUrl = $"{(url.StartsWith("http") ? url : "http://" + url)}:{(int)request.Element(Ns + "Port")}/";
        _heartbeat?.Dispose();
        _heartbeat = new Timer(_ => Post(1, new XElement(Ns + "HeartBeatEvent")).Wait(), null, 0, 5000);
        return Answer("RegisterEventResponse", 0);
    }

    /// <summary>
    /// Posts one event to the registered address; a post that fails is dropped.
    /// </summary>
    public async Task Post(int devid, XElement ev)
    {
        if (_eventUrl == null)
            return;
        var envelope = Envelope(new XElement(Ns + "BbxEventRequest", new XAttribute("devid", devid), ev));
        var content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml");
        content.Headers.Add("SOAPAction", "\"BbxEventOperation\"");
        try
        {
            (await _http.PostAsync(_eventUrl, content)).Dispose();
        }
        catch (HttpRequestException)
        {
        }
    }

    /// <summary>
    /// Posts the deposit so far: a status change (deposit wait, amount) and the pieces counted.
    /// </summary>
    private async Task Progress(Transaction t)
    {
        await Post(0, new XElement(Ns + "StatusChangeEvent", new XElement(Ns + "Status", 3), new XElement(Ns + "Amount", t.Inserted)));
        await Post(2, new XElement(Ns + "eventDepositCountChange", Cash(0, Counted(t.In)).Elements()));
    }

    private bool Busy => _change?.State == Transaction.Running || _cashin?.State == Transaction.Running;

    private async Task<XElement> Change(int amount)
    {
        Transaction change;
        lock (this)
        {
            if (Busy || amount <= 0)
                return Answer("ChangeResponse", -3);
            change = _change = Stock.Start(amount, Progress);
        }
        await change.Done;
        if (change.State != Transaction.Ended)
            return Answer("ChangeResponse", 1, new XElement(Ns + "Amount", amount));
        return Answer("ChangeResponse", 0, new XElement(Ns + "Amount", amount), new XElement(Ns + "ManualDeposit", 0),
            Cash(1, Counted(change.In)), Cash(2, change.Out.OrderBy(p => p.Key)));
    }

    private XElement StartCashin()
    {
        lock (this)
        {
            if (Busy)
                return Answer("StartCashinResponse", -3);
            _cashin = Stock.Start(0, Progress);
        }
        return Answer("StartCashinResponse", 0);
    }

    private XElement EndCashin()
    {
        if (!Stock.End(_cashin, false))
            return Answer("EndCashinResponse", -3);
        return Answer("EndCashinResponse", 0, Cash(1, Counted(_cashin.In)));
    }

    private async Task<XElement> Cashout(Dictionary<int, int> pieces)
    {
        if (Busy || !Stock.Take(pieces))
        {
            await Post(pieces.Keys.Any(Stock.IsNote) ? 1 : 2, new XElement(Ns + "eventError", new XElement(Ns + "ErrorCode", ShortageError)));
            return Answer("CashoutResponse", -3);
        }
        return Answer("CashoutResponse", 0, Cash(2, pieces));
    }

    /// <summary>
    /// Cash type 3 is the whole stock, type 4 what can be paid out; the cash units hold the
    /// recycling stock (notes in box 1, coins in the mix unit) and the cash box (collection units).
    /// </summary>
    private XElement Inventory()
    {
        lock (Stock)
        {
            var all = Stock.Recycle.ToDictionary(p => p.Key, p => p.Value + Stock.Cashbox[p.Key]);
            return Answer("InventoryResponse", 0, Cash(3, all), Cash(4, Stock.Recycle),
                Units(1, 4108, 4056, d => Stock.IsNote(d)), Units(2, 4165, 4084, d => !Stock.IsNote(d)));
        }
    }

    private XElement Units(int devid, int recycleUnit, int collectionUnit, Func<int, bool> mine)
    {
        XElement Unit(int unitno, SortedDictionary<int, int> part) => new XElement(Ns + "CashUnit",
            new XAttribute("unitno", unitno), new XAttribute("st", 0), Cash(0, part.Where(p => mine(p.Key))).Elements());
        return new XElement(Ns + "CashUnits", new XAttribute("devid", devid), Unit(recycleUnit, Stock.Recycle), Unit(collectionUnit, Stock.Cashbox));
    }

    /// <summary>
    /// Moves the listed pieces, as many as the stock holds, to the collection box; with all
    /// (Partial 0), every payable piece instead.
    /// </summary>
    private XElement Collect(bool all, Dictionary<int, int> pieces)
    {
        var moved = new Dictionary<int, int>();
        lock (Stock)
        {
            if (all) pieces = Stock.Recycle.Where(p => p.Value > 0).ToDictionary(p => p.Key, p => p.Value);
            foreach (var p in pieces)
            {
                int n = Math.Min(p.Value, Stock.Recycle.GetValueOrDefault(p.Key));
                Stock.Recycle[p.Key] -= n;
                Stock.Cashbox[p.Key] += n;
                moved[p.Key] = n;
            }
        }
        return Answer("CollectResponse", 0, Cash(5, moved));
    }
}
