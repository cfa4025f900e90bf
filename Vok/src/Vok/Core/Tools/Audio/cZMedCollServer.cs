using System.Collections.Generic;
using Vok.Core.Med;

namespace Vok.Core.Tools.Audio
{
    /// <summary>
    /// The media collections that one server folder offers; cAudioList takes their keys from here.
    /// </summary>
    internal class cZMedCollServer
    {
        internal List<cMediaColl> mMediaColl = new List<cMediaColl>();

        internal int MedCollCount
        {
            get { return mMediaColl.Count; }
        }
    }
}
