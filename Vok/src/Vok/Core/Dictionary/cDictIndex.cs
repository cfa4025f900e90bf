using System;
using System.Data.OleDb;
using Vok.Core.Lang;
namespace Vok.Core.Dictionary {
/// <summary>
/// Location, owner and per-language settings of one dictionary index.
/// </summary>
internal class cDictIndex {
			internal string msIndexPth;
        internal string msDictName;
        internal string msDictPth;
        internal DateTime mtDictFileDate;
        internal gM.nAuthorType meAuthorType;
        internal bool mbIsPrivate;
        internal cLanguage[] mLang = new cLanguage[3];
        // Index is 1-based. Index 0 is unused.
        internal short[] mhCS = new short[3];
        // Index is 1-based. Index 0 is unused.
        internal Med.cMediaSources[] mMediaSources = new Med.cMediaSources[3];
        internal string msFolder;
    }
}
