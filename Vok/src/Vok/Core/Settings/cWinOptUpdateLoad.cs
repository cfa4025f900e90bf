/*
 * Serializable update-load window option; SetPrefs turns mbShowHistory on.
 */
using System;

namespace Vok.Core.Settings
{
    [Serializable]
    public class cWinOptUpdateLoad
    {
		internal void SetPrefs()
		{
			mbShowHistory = true;
		}
		
		public bool mbShowHistory;
	}
}
