/*
 * Serializable wiki-upload options; SetPrefs empties msWikiForNewFiles and turns mbAutoClose off.
 */
using System;

namespace Vok.Core.Settings
{
    [Serializable]
    public class cWinOptWikiUpload
    {
		internal void SetPrefs()
		{
			msWikiForNewFiles = "";
			mbAutoClose = false;
		}

		public string msWikiForNewFiles;
		public bool mbAutoClose;
	}
}
