/*
 * Groups three static wiki test helpers with empty bodies, except that the read helper returns an
 * empty string for any path.
 */
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
    /// <summary>
    /// Objekt zum sog. "Zauberrahmen Wiki"
    /// </summary>
    class cZFrameWiki
    {
        static internal void TestWiki(cSession vSession, cAct vAct)
        {
        }

        private static void TestWikiWriteToFile(string vsPth, string vsText)
        {
        }

        private static string TestWikiReadFromFile(string vsPth)
        {
            return "";
        }
    }
}
