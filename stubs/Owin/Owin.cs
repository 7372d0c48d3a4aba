// Stand-in for OWIN self-hosting (packages Owin, Microsoft.Owin.Hosting and
// Microsoft.AspNet.WebApi.Owin), which no registry here serves. WebApp.Start<T>(url) creates the
// startup class, lets it register Web API with UseWebApi, and serves the URL with an
// HttpListener that hands every request to Web API's own HttpServer.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace Owin
{
    /// <summary>
    /// Holds only the invoker that UseWebApi sets, unlike the OWIN IAppBuilder, whose members (Use,
    /// Build, New, Properties) build a middleware pipeline.
    /// </summary>
    public interface IAppBuilder
    {
        HttpMessageInvoker Invoker { get; set; }
    }

    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            // Keeps a single invoker, so a later UseWebApi call replaces an earlier one, where the
            // real extension adds Web API as one more middleware to the pipeline.
            builder.Invoker = new HttpMessageInvoker(new HttpServer(configuration));
            return builder;
        }
    }
}

namespace Microsoft.Owin.Hosting
{
    using global::Owin;

    public static class WebApp
    {
        public static IDisposable Start<TStartup>(string url) where TStartup : new()
        {
            var builder = new AppBuilder();
            typeof(TStartup).GetMethod("Configuration").Invoke(new TStartup(), new object[] { builder });
            return new Host(url, builder.Invoker);
        }

        private sealed class AppBuilder : IAppBuilder
        {
            public HttpMessageInvoker Invoker { get; set; }
        }

        private sealed class Host : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly HttpMessageInvoker _invoker;

            public Host(string url, HttpMessageInvoker invoker)
            {
                _invoker = invoker;
                _listener.Prefixes.Add(url.EndsWith("/", StringComparison.Ordinal) ? url : url + "/");
                _listener.Start();
                Task.Run(Listen);
            }

            private async Task Listen()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync().ConfigureAwait(false); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Answer(context));
                }
            }

            private async Task Answer(HttpListenerContext context)
            {
                var response = context.Response;
                try
                {
                    var request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url);
                    if (context.Request.HasEntityBody)
                    {
                        request.Content = new StreamContent(context.Request.InputStream);
                        foreach (var name in context.Request.Headers.AllKeys.Where(n => n.StartsWith("Content-", StringComparison.OrdinalIgnoreCase)))
                            request.Content.Headers.TryAddWithoutValidation(name, context.Request.Headers.GetValues(name));
                    }
                    foreach (var name in context.Request.Headers.AllKeys)
                        request.Headers.TryAddWithoutValidation(name, context.Request.Headers.GetValues(name));

                    using (var answer = await _invoker.SendAsync(request, CancellationToken.None).ConfigureAwait(false))
                    {
                        response.StatusCode = (int)answer.StatusCode;
                        foreach (var header in answer.Headers)
                            response.Headers.Add(header.Key, string.Join(",", header.Value));
                        byte[] body = answer.Content == null ? new byte[0] : await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        if (answer.Content?.Headers.ContentType != null)
                            response.ContentType = answer.Content.Headers.ContentType.ToString();
                        response.ContentLength64 = body.Length;
                        await response.OutputStream.WriteAsync(body, 0, body.Length).ConfigureAwait(false);
                    }
                }
                catch (Exception)
                {
                    response.StatusCode = 500;
                }
                finally
                {
                    response.Close();
                }
            }

            public void Dispose()
            {
                _listener.Close();
                _invoker.Dispose();
            }
        }
    }
}
