/*
 * Listens on a local port, opens the sign-in URL in a browser and returns the code query parameter
 * of the first request received; the two exception types report a timeout and a missing code.
 */
using System.Diagnostics;
using System.Net;
using System.Text;

namespace iTaxClient
{
    public class WebhookTimeoutException : Exception
    {
    }

    public class WebhookInvalidAuthCodeException : Exception
    {
    }

    public static class Webhook
    {
        /// <summary>
        /// Open the sign-in page in the browser and wait for its redirect back to http://localhost:{port}/?code=...
        /// </summary>
        public static string GetAuthCode(int port, string authUrl, TimeSpan timeout)
        {
            var listener = new HttpListener();
            // Started before the browser opens so the redirect finds a listener; HttpListener
            // requires the trailing slash.
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(new ProcessStartInfo(authUrl) { UseShellExecute = true });
                else
                    Process.Start(new ProcessStartInfo("xdg-open", authUrl) { UseShellExecute = false });

                var request = listener.GetContextAsync();
                if (!request.Wait(timeout))
                    throw new WebhookTimeoutException();

                var context = request.Result;
                var page = Encoding.UTF8.GetBytes("<html><body>iTax Client: you can close this window now.</body></html>");
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.OutputStream.Write(page, 0, page.Length);
                // The reply is sent before the code is checked, so the browser shows the page even
                // when no code came.
                context.Response.Close();

                var code = context.Request.QueryString["code"];
                if (string.IsNullOrEmpty(code))
                    throw new WebhookInvalidAuthCodeException();
                return code;
            }
            finally
            {
                // Runs on success, timeout or any exception, freeing the port for a later call.
                listener.Close();
            }
        }
    }
}
