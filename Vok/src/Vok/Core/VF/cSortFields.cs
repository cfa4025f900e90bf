/*
 * Holds up to three sort fields and turns them into a localized caption or a grouped list of sort
 * choices. FromList wraps the leading fields of a field list as cVFFieldUI items in the Sort
 * context. Caption joins those items with a localized "then by" link and marks descending ones.
 * ToArrayList builds a choice list split by marker strings, and two properties detect a single
 * ascending sort on ID or base sort.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;

namespace Vok.Core.VF
{
	public class cSortFields
	{
		public const int miFIELD_COUNT_MAX = 3;
		private const cVFFieldUI.nContext meVF_FIELD_UI_CONTEXT = cVFFieldUI.nContext.Sort;

		/// <summary>
		/// Marker that ToArrayList inserts between groups of choices, so its list mixes strings and
		/// cVFFieldUI items.
		/// </summary>
		internal const string msSORT_SEP = "---------";

		public System.Collections.Generic.List<cVFFieldUI> mFields = new System.Collections.Generic.List<cVFFieldUI>(miFIELD_COUNT_MAX); //field decides sort direction, there's no need to have two lists

		internal cSortFields()
		{ }
		internal cSortFields(cVFFieldList vList, cVF vVF, cUI vUI)
		{ FromList(vList, vVF, vUI); }

		internal int FieldCount
		{ get { return mFields.Count; } }

		internal void Dispose()
		{ mFields.Clear(); }

		internal void FromList(cVFFieldList vList, cVF vVF, cUI vUI)
		{
			mFields.Clear();
			// Uses mFields.Count as the source index, so each pass copies the next field until the
			// source runs out or three are taken; a five-field list yields its first three, an
			// empty list yields none.
			while (mFields.Count < vList.FieldCount && mFields.Count < miFIELD_COUNT_MAX)
				mFields.Add(new cVFFieldUI(vList.mFields[mFields.Count], meVF_FIELD_UI_CONTEXT, vUI, vVF));
		}

		public static string Caption(bool vbMultiLine, cVFFieldList vList, cVF vVF, cUI vUI)
		{
			// Builds a temporary instance only to get its caption, then clears it.
			cSortFields xSortFields = new cSortFields(vList, vVF, vUI);
			string xReturn = xSortFields.Caption(vbMultiLine, vUI);
			xSortFields.Dispose();
			return xReturn;
		}

		public string Caption(bool vbMultiLine, cUI vUI)
		{
			// With no fields, the localized "none" text is returned instead of an empty string.
			if (FieldCount == 0)
				return vUI.Res(5496, "(Keine)");

			StringBuilder xC = new StringBuilder();
			foreach (cVFFieldUI xF in mFields)
			{
				// The link goes before every field but the first; A descending then B gives "A
				// (abwärts), dann nach B", with a line break instead of the last space when
				// vbMultiLine.
				if (xC.Length > 0)
					xC.Append(", " + vUI.Res(5497, "dann nach") + (vbMultiLine ? "\r\n" : " "));
				xC.Append(xF.Caption);
				if (xF.Descending)
					xC.Append(" " + vUI.Res(5498, "(abwärts)"));
			}
			return xC.ToString();
		}


		internal static ArrayList ToArrayList(cVFFieldList vListSortChoice, cVF vVF, cUI vUI)
		{
			ArrayList xArr = new ArrayList();
			xArr.Add(msSORT_SEP);
			// The first group holds only those of base sort and the two captions that the list
			// contains, always in this fixed order.
			if (vListSortChoice.Contains(gM.nFT.VocBaseSort, ""))
				xArr.Add(new cVFFieldUI(gM.nFT.VocBaseSort, meVF_FIELD_UI_CONTEXT, vUI, vVF));
			if (vListSortChoice.Contains(gM.nFT.VocCapt1, ""))
				xArr.Add(new cVFFieldUI(gM.nFT.VocCapt1, meVF_FIELD_UI_CONTEXT, vUI, vVF));
			if (vListSortChoice.Contains(gM.nFT.VocCapt2, ""))
				xArr.Add(new cVFFieldUI(gM.nFT.VocCapt2, meVF_FIELD_UI_CONTEXT, vUI, vVF));
			xArr.Add(msSORT_SEP);

			foreach (cVFField xF in vListSortChoice.mFields)
			{
				gM.nFT xFT = xF.FieldType;
				// Only category fields are added here, since the vocabulary fields get their own
				// groups; any other type is reported as unexpected and skipped.
				switch (xFT)
				{
					case gM.nFT.CatRef:
					case gM.nFT.CatName:
						xArr.Add(new cVFFieldUI(xF, meVF_FIELD_UI_CONTEXT, vUI, vVF));
						break;
					case gM.nFT.VocID:
					case gM.nFT.VocCapt1:
					case gM.nFT.VocCapt2:
					case gM.nFT.VocBaseSort:
					case gM.nFT.VocCreated:
					case gM.nFT.VocChanged:
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}
			xArr.Add(msSORT_SEP);

			if (vListSortChoice.Contains(gM.nFT.VocCreated, ""))
				xArr.Add(new cVFFieldUI(gM.nFT.VocCreated, meVF_FIELD_UI_CONTEXT, vUI, vVF));
			if (vListSortChoice.Contains(gM.nFT.VocChanged, ""))
				xArr.Add(new cVFFieldUI(gM.nFT.VocChanged, meVF_FIELD_UI_CONTEXT, vUI, vVF));
			// Random, result and tutor fields are always offered, whatever the list holds, and are
			// built without a cVF.
			xArr.Add(new cVFFieldUI(gM.nFT.RandomVar, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.RandomFix, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(msSORT_SEP);
			xArr.Add(new cVFFieldUI(gM.nFT.ResultsValue, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.ResultsAge, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.ResultsFirstLearned, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.ResultsLastLearned, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.UserBook, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.ResultsUnits, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.TutBox, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.TutPos, meVF_FIELD_UI_CONTEXT, vUI, null));
			xArr.Add(new cVFFieldUI(gM.nFT.TutNextDate, meVF_FIELD_UI_CONTEXT, vUI, null));
			return xArr;
		}
		
		
		/// <summary>
		/// True only when exactly one field is set, it is VocID and it sorts ascending.
		/// </summary>
		internal bool IsAscendingVocIDOrder
		{ get { return (FieldCount == 1 && mFields[0].FieldType == gM.nFT.VocID && !mFields[0].Descending); } }

		internal bool IsAscendingBaseSortOrder
        { get { return (FieldCount == 1 && mFields[0].FieldType == gM.nFT.VocBaseSort && !mFields[0].Descending); } }
	}
}
