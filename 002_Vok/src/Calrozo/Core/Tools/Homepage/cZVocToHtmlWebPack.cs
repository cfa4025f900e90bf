using System;
using Calrozo.Core.Fil;
using Calrozo.Core.Lang;
using Calrozo.Core.Med;
using Calrozo.Core.MediaPlayer;
using Calrozo.Core.Online;
using Calrozo.Core.UserInterface;
using Calrozo.Core.Voc;
using Calrozo.Kernel.OS;
using Calrozo.Kernel.Tool;

namespace Calrozo.Core.Tools.Homepage
{
    /// <summary>
    /// Counts the files and vocabulary entries of one web pack and keeps its newest file date.
    /// </summary>
    internal class cZVocToHtmlWebPack
    {

        internal cZVocToHtmlWebPack(string vsName)
        {
            this.msName = vsName;
        }

        internal void AddFile(int viNVoc, DateTime vtDate)
        {
            this.miNFile++;
            this.miNVoc += viNVoc;
            // mtDate starts at DateTime's default value and only ever moves forward.
            this.mtDate = gV.MaxDtm(this.mtDate, vtDate);
        }

        internal string msName;

        internal int miNFile;

        internal int miNVoc;

        internal DateTime mtDate;
    }
}
