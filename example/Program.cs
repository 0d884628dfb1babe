// The library's example: builds one driver, runs Init, prints its events, and reads commands.
//   dotnet run --project example -- cashmatic ADDRESS USER PASSWORD
//   dotnet run --project example -- vne ADDRESS OPNAME OPERATOR
//   dotnet run --project example -- ditron ADDRESS USER PASSWORD
//   dotnet run --project example -- glory FCC_URL LOCAL_ADDRESS ACCEPT_PORT
using AutomaticCashManager;
using AutomaticCashManager.Glory;
using System.Globalization;

// Exactly four arguments are required: the machine name and three driver parameters. Any other
// count prints the usage and exits with code 2.
if (args.Length != 4)
{
    Console.Error.WriteLine("usage: <cashmatic|vne|ditron> ADDRESS USER PASSWORD | glory FCC_URL LOCAL_ADDRESS ACCEPT_PORT");
    return 2;
}

// cash holds the driver chosen by args[0]; every command below goes through it or through full,
// its IAutomaticCashFull view.
IAutomaticCash cash;
switch (args[0])
{
    case "cashmatic": cash = new Cashmatic(args[1], args[2], args[3]); break;
    case "vne": cash = new Vne(args[1], args[2], args[3]); break;
    case "ditron": cash = new Ditron(args[1], args[2], args[3]); break;
    case "glory":
        // Host is set from LOCAL_ADDRESS first, because Listen reads it when it builds the prefix,
        // so any port opened afterwards binds that address instead of "+". int.Parse throws if
        // ACCEPT_PORT is not a number.
        FccEventControler.Instance.Host = args[2];
        cash = GloryController.Instance(args[1], args[2], int.Parse(args[3]), "", "");
        if (cash == null)
        {
            Console.WriteLine("GloryController.Instance returned null: the FCC did not register the events.");
            return 1;
        }
        break;
    default:
        Console.Error.WriteLine("unknown machine: " + args[0]);
        return 2;
}

// Both handlers are attached before Init runs, so events raised during Init are printed as well.
cash.UpdatePaymentEvent += (requested, inserted, rest, notDispensed) =>
    Console.WriteLine($"update: requested {requested:0.00} inserted {inserted:0.00} rest {rest:0.00} notDispensed {notDispensed:0.00}");
cash.ErrorResultEvent += ex => Console.WriteLine("error: " + ex.Message);
// Init is called only for the other three drivers; the glory driver is used just as Instance
// returned it.
if (args[0] != "glory")
    Console.WriteLine("Init: " + cash.Init());

// full is null when the driver does not implement IAutomaticCashFull, and the dispatch below
// checks it before running any command that needs it.
var full = cash as IAutomaticCashFull;
string line;
// Lines are read until end of input or quit. Splitting drops empty entries, so repeated spaces and
// blank lines change nothing.
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    if (words[0] == "quit")
        break;
    if (words[0] == "pay")
    {
        if (!TryAmount(words, out double amount))
            continue;
        cash.CanceledPayment = false;
        // The payment runs in the background, so the loop keeps reading lines; that is how cancel
        // can reach a payment that is still waiting. Its result is printed whenever it finishes,
        // possibly between other output.
        _ = Task.Run(async () =>
        {
            var r = await cash.Payment(amount);
            Console.WriteLine($"payment: Result {r.Result} Insert {r.Insert:0.00} Rest {r.Rest:0.00} NotDispensed {r.NotDispensed:0.00}");
        });
    }
    else if (words[0] == "cancel")
        Console.WriteLine("cancel: Result " + cash.CancelPayment().Result);
    else if (new[] { "reset", "cashin", "stopcashin", "cancelcashin", "cashout", "content", "collect" }.Contains(words[0])
        && (full == null || (words[0] == "collect" && full is not GloryController)))
        Console.WriteLine($"{words[0]}: not offered by {args[0]}");
    else if (words[0] == "reset")
        Print("reset", await full.Reset());
    else if (words[0] == "cashin")
        Print("cashin", await full.StartCashin());
    else if (words[0] == "cancelcashin")
        Print("cancelcashin", await full.CancelCashin());
    else if (words[0] == "stopcashin")
        PrintCash("stopcashin", await full.StopCashin());
    else if (words[0] == "collect" && (words.Length == 2 && (words[1] == "all" || words[1] == "surplus")))
        PrintCash("collect", await ((GloryController)full).Collect(words[1] == "all"));
    else if (words[0] == "cashout" && words.Length == 2 && !words[1].Contains(':'))
    {
        // One word without a colon is an amount. For "cashout 12.50", TryAmount yields 12.5 and a
        // CashOutRequest for that amount is sent; a bad or non-positive amount only prints the
        // hint.
        if (TryAmount(words, out double amount))
            Print("cashout", await full.CashoutAsync(new CashOutRequest(amount)));
    }
    else if (words[0] == "cashout" && words.Length > 1)
    {
        // Each word is DENOM:COUNT; for example "cashout 5:2 0.5:4" adds two 5.00 pieces and four
        // 0.50 pieces. A single bad word drops the whole request, so nothing partial is sent.
        var request = new CashOutRequest();
        foreach (string item in words.Skip(1))
        {
            string[] parts = item.Split(':');
            // The denomination is parsed with the invariant culture, so the decimal mark is always
            // a dot. The denomination and the count must both be positive.
            if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double denomination)
                || !int.TryParse(parts[1], out int count) || denomination <= 0 || count <= 0)
            {
                Console.WriteLine($"cashout: malformed DENOM:COUNT '{item}'");
                // A null request marks the failure for the check after the loop.
                request = null;
                break;
            }
            request.AddCashOut(denomination, count);
        }
        if (request != null)
            Print("cashout", await full.CashoutAsync(request));
    }
    else if (words[0] == "content")
    {
        // Prints the result, then the non-zero pieces of the payable and bank stores, then the
        // totals.
        var c = await full.GetTotalContentAsync();
        Print("content", c);
        Console.WriteLine($"  payable notes {Pieces(c.NotePayable)} coins {Pieces(c.CoinPayable)}");
        Console.WriteLine($"  bank notes {Pieces(c.NoteBank)} coins {Pieces(c.CoinBank)}");
        Console.WriteLine($"  TotalPayable {c.TotalPayable:0.00} TotalBank {c.TotalBank:0.00} TotalNote {c.TotalNote:0.00} TotalCoin {c.TotalCoin:0.00} TotalContent {c.TotalContent:0.00}");
    }
    else
        Console.WriteLine("commands: pay AMOUNT, cancel, reset, cashin, stopcashin, cancelcashin, cashout AMOUNT | cashout DENOM:COUNT ..., content, collect all|surplus, quit");
}
// Exits with code 0 after quit or end of input.
return 0;

// Accepts exactly one positive amount after the command word, parsed with the invariant culture.
// Input such as "12,50", "0" or a missing amount prints the hint and returns false.
static bool TryAmount(string[] words, out double amount)
{
    amount = 0;
    if (words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out amount) && amount > 0)
        return true;
    Console.WriteLine($"{words[0]}: needs one amount, such as 12.50");
    return false;
}

// The exception's message is appended only when the result carries one.
static void Print(string name, OperationResult result)
{
    Console.WriteLine($"{name}: Result {result.Result}" + (result.Exception == null ? "" : " - " + result.Exception.Message));
}

// The first line comes from Print; the second lists the pieces taken in and the totals.
static void PrintCash(string name, StopCashinResult result)
{
    Print(name, result);
    Console.WriteLine($"  {Pieces(result.CashIn)} TotalNote {result.TotalNote:0.00} TotalCoin {result.TotalCoin:0.00} TotalCashIn {result.TotalCashIn:0.00}");
}

// Lists pieces as value x count and skips zero counts: {5: 2, 10: 0} gives "5.00x2". A null
// dictionary prints "-", and an all-zero one prints an empty string.
static string Pieces<T>(Dictionary<T, int> pieces) where T : IFormattable
{
    return pieces == null ? "-" : string.Join(" ", pieces.Where(p => p.Value != 0).Select(p => $"{p.Key.ToString("0.00", CultureInfo.InvariantCulture)}x{p.Value}"));
}
