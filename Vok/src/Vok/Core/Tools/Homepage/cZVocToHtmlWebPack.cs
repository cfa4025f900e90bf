/*
 * Accumulates totals for one named web pack. Each AddFile call counts one more file, adds the
 * file's vocabulary count and keeps the later of the stored and the given date.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Online;

namespace Vok.Core.Tools.Homepage
{
    internal class cZVocToHtmlWebPack
    {

        internal cZVocToHtmlWebPack(string vsName)
        {
            this.msName = vsName;
        }

        /// <summary>
        /// Example: after AddFile(10, d1) and AddFile(5, d2), miNFile is 2, miNVoc is 15 and mtDate
        /// holds the later of the stored date, d1 and d2.
        /// </summary>
        internal void AddFile(int viNVoc, DateTime vtDate)
        {
            this.miNFile++;
            this.miNVoc += viNVoc;
            this.mtDate = gV.MaxDtm(this.mtDate, vtDate);
        }

        internal string msName;

        internal int miNFile;

        internal int miNVoc;

        internal DateTime mtDate;
    }
}
