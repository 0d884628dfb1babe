// Stand-in for a cash machine's network side: an HTTP server on 127.0.0.1 that hands each request
// to the machine stand-in, several at a time (a cancel comes while a payment call waits).
using System.Net;
using System.Text;

namespace CashDevices;

public abstract class Device
{
    private HttpListener _listener;

    protected Device(Stock stock)
    {
        Stock = stock;
    }

    public Stock Stock { get; }

    public void Start(int port)
    {
        _listener = new HttpListener();
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        Task.Run(async () =>
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(context));
            }
        });
    }

    public virtual void Stop()
    {
        _listener?.Close();
    }

    private async Task Serve(HttpListenerContext context)
    {
        try
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = await reader.ReadToEndAsync();
            await Handle(context, body);
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
            context.Response.StatusCode = 500;
        }
        finally
        {
            context.Response.Close();
        }
    }

    protected abstract Task Handle(HttpListenerContext context, string body);

    protected static void Reply(HttpListenerContext context, string text, string contentType = "application/json")
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        context.Response.ContentType = contentType;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }
}
