using System.Net;
using System.Net.Sockets;

// The drivers bound each request by a few seconds: one test at a time keeps a cold start from
// timing them out.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutomaticCashManager.Tests;

static class TestMachine
{
    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Waits until condition holds, or fails after timeoutMs.
    /// </summary>
    public static async Task Until(Func<bool> condition, int timeoutMs = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(timeoutMs);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out waiting");
            await Task.Delay(50);
        }
    }

    /// <summary>
    /// The stock as text: cents, then pieces to pay out and pieces in the cash box.
    /// </summary>
    public static string Snapshot(CashDevices.Stock stock)
    {
        lock (stock)
            return string.Join(" ", stock.Recycle.Select(p => $"{p.Key}:{p.Value}/{stock.Cashbox[p.Key]}"));
    }
}
