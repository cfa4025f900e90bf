using System;

namespace Vok.Core.Online
{
    /// <summary>
    /// Root address of the program's web site, on which cUrl builds all its pages. No address is
    /// built in: it comes from the setting VOK_SERVER_URL (an environment variable), without a
    /// trailing slash, and is empty when the setting is missing.
    /// </summary>
    internal static class cUK
    {
        internal static string URL
        {
            get { return (Environment.GetEnvironmentVariable("VOK_SERVER_URL") ?? "").TrimEnd('/'); }
        }
    }
}
