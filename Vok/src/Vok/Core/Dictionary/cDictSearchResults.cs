/*
 * Collects search results in the order they are added, duplicates included. The list is created
 * only on the first Add, so Results returns null until then, while the Has* properties treat null
 * as empty.
 */
using System.Collections.Generic;

namespace Vok.Core.Dictionary
{
	class cDictSearchResults
	{
		private List<cDictSearchResult> mResults = null;

		internal void Add(cDictSearchResult vNewResult)
		{
			if(mResults == null) mResults = new List<cDictSearchResult>();
			mResults.Add(vNewResult);
		}

		internal List<cDictSearchResult> Results { get { return mResults; } }

		internal bool HasResult     { get { return mResults != null && mResults.Count > 0; } }
		internal bool HasPreciseMatch   { get {
			if (mResults == null) return false;
			// True as soon as any one result is flagged precise; HasRoughMatch below checks the
			// rough flag the same way.
			foreach (cDictSearchResult result in mResults) if (result.mbPreciseMatch) return true;
			return false;
		} }
		internal bool HasRoughMatch { get {
			if (mResults == null) return false;
			foreach (cDictSearchResult result in mResults) if (result.mbRoughMatch) return true;
			return false;
		} }
	}
}
