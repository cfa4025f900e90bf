/*
 * Declares one static conversion method that takes a session and an old and new ISO language; its
 * body is empty.
 */
using Vok.Core.Lang;

namespace Vok.Core.Tools.Audio
{
    internal class cZFrameAudio
    {

        internal static void ConvertBwAudio(cSession vSession, cIsoLang vIsoLangOld, cIsoLang vIsoLangNew)
        {
        }
    }
}
