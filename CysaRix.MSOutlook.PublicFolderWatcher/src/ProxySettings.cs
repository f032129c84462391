using System.Net;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// The proxy that the web calls (activation, updates) go through.
    /// </summary>
    public class ProxySettings
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string LoginPlain { get; set; }
        public string PasswordPlain { get; set; }
        public bool DoLogin { get; set; }

        /// <summary>
        /// Null without a host; with DoLogin the proxy carries the login and password.
        /// </summary>
        public WebProxy CreateProxy()
        {
            if (string.IsNullOrEmpty(Host))
                return null;

            WebProxy proxy = Port > 0 ? new WebProxy(Host, Port) : new WebProxy(Host);
            if (DoLogin)
                proxy.Credentials = new NetworkCredential(LoginPlain, PasswordPlain);
            return proxy;
        }
    }
}
