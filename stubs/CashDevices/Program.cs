// Starts one cash machine stand-in:
//   CashDevices <cashmatic|vne|ditron|glory> --port N [--user U --password P] [--insert 20,5,0.5] [--step-ms 500]
using CashDevices;

var options = new Dictionary<string, string> { ["--user"] = "user", ["--password"] = "password", ["--insert"] = "20", ["--step-ms"] = "500" };
for (int i = 1; i + 1 < args.Length; i += 2)
    options[args[i]] = args[i + 1];
if (args.Length == 0 || !options.ContainsKey("--port"))
{
    Console.Error.WriteLine("usage: CashDevices <cashmatic|vne|ditron|glory> --port N [--user U --password P] [--insert 20,5,0.5] [--step-ms 500]");
    return 2;
}

var stock = new Stock(Stock.ParsePieces(options["--insert"]), int.Parse(options["--step-ms"]));
Device device = args[0] switch
{
    "cashmatic" => new CashmaticDevice(stock, options["--user"], options["--password"]),
    "vne" => new VneDevice(stock),
    "ditron" => new DitronDevice(stock, options["--user"], options["--password"]),
    "glory" => new GloryDevice(stock),
    _ => null
};
if (device == null)
{
    Console.Error.WriteLine("unknown machine: " + args[0]);
    return 2;
}
device.Start(int.Parse(options["--port"]));
Console.WriteLine($"{args[0]} stand-in on 127.0.0.1:{options["--port"]}");
await Task.Delay(Timeout.Infinite);
return 0;
