using System;
using System.Collections.Generic;
using Vok;
using Vok.Core.Lang;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing
{
	/// <summary>
	/// Stellt den Eintrag dar, der gerade im Editor angezeigt wird.
	/// (Logisches Modell, keine GUI).
	/// </summary>
	public abstract class cCurEntry
	{

		/// <summary>
		/// Entry mit dem momentanen TASTATUR - Focus
		/// </summary>
		public static cCurEntry mFocEntry;

		#region Fields

		protected cSession mSession;
		protected cUI mUI;
		protected cVF mVF;

		private int mjPart;
		protected int miLang;
		private cLanguage mLang;

		//Current Focus:  (handling is different and is described in cAggregatedFocus)
		//-----------------
		protected cCurFocus mFocus;
	
		//logical representation:
		//-----------------------
		private cVEntry mVEntry;
	
	
		//Display: (fields defining what is displayed in text controls):
		//--------
		private int[] mjAddTypeInd = new int[6];
		private int miAddTypeIndCount;

		private int[] mjMedTypeInd = new int[6];
		private int miMedTypeIndCount;

		protected List<cVAdds> mVAddss = new List<cVAdds>();
		protected List<cVMeds> mVMedss = new List<cVMeds>();

		protected bool mbWrdVisible;
		protected bool mbPhrVisible;
		protected bool mbAddVisible;
		protected bool mbMedVisible;

		protected int miWrdControlCount;
		protected int miPhrControlCount;
		protected int miAddControlCount;
		protected int miMedControlCount;
		protected float mfDisplaySizeFac;

		protected int miWrdOffset;
		protected int miPhrOffset;
		protected int miAddOffset;
		protected int miMedLevel;

		// content summary:
		protected int miWrdLines;
		protected int miPhrLines;
		protected int miAddLines;
		protected int miMedLevels;

	
		// content explicit: (almost redundant info, but handy)
		protected cVLin[] mVLinOfWrdControl;
		protected cVLin[] mVLinOfPhrControl;
		protected cVAddElem[] mVAddElemOfAddControl;
		protected cVMedElem[] mVMedElemOfMedControl;
	
		// Previous instance (instead of actually representing an 'undo-step)
		// for correct control of 'incomplete changes' like entering a note](BUG 5005):
		protected cVLin[] mVLinOfWrdControlLast;
		protected cVLin[] mVLinOfPhrControlLast;
		protected cVAddElem[] mVAddElemOfAddControlLast;
		protected cVMedElem[] mVMedElemOfMedControlLast;
	
		// For marking Changegs maid by the proggy, and not by the user:
		// Forces RichTextBox Update and reset of mFocus.Lost()
		protected bool mbRefresh;
		#endregion

		#region GUI

		/// <summary>
		/// instructs implementations of the class to  show all controls
		/// </summary>
		protected abstract void ShowAll();

		protected abstract void RefreshVokWarning();
		protected abstract void FocusChanged(bool vbSetFocusToControl);
		protected abstract void SetHscAdds(cVAdds vSetToVAdds = null);
		protected abstract void SetHscMeds(cVMeds vSetToVMeds = null);
		public abstract void SetFocus(bool vbSetFocusToControl);
		protected internal abstract void CreateGap(int vjSty);
		protected internal abstract void RemoveGap(int vjSty);
		protected internal abstract void SetStyleToSelection(int vjSty);
		protected internal abstract void ReplaceSelectedTextBySort(int vjSty);
		#endregion

		//interne Routinen:
		#region Common

		/// <summary>
		/// Hilfsfunktion innerhalb der Klasse:
		/// </summary>
		internal static int FocPart
		{
			get
			{
				// -1 means no entry has keyboard focus.
				return (mFocEntry is null ? -1 : mFocEntry.mjPart);
			}
		}

		internal static int FocLang
		{
			get
			{
				// Language numbers are part + 1, so 0 means no focused entry.
				return (mFocEntry is null ? 0 : mFocEntry.mjPart + 1);
			}
		}

		#endregion


		public int Part
		{
			get
			{
				return mjPart;
			}
		}

		public int Lang
		{
			get
			{
				return miLang;
			}
		}

		/// <summary>
		/// Zugriffsroutine auf Eingabefokus:
		/// extern soll nur lesend zugegriffen werden (mazu auch IsInitialized abfragen),
		/// das Setzen des Fokus erfolgt mit den SetFocus-überladungen
		/// </summary>
		/// <value>Der Eingabefokus kapselt Aktuellen WrdOrPhr, Gap und AddMed in einem Objekt mit Typ-Info.</value>
		public cCurFocus Focus
		{
			get
			{
				return mFocus;
			}
		}

		/// <summary>
		/// fragt ab, ob der Eintrag eingestellt wurde bzw. noch nicht initialisiert ist
		/// </summary>
		/// <value></value>
		/// <returns>True wenn <see cref="VEntry"/> nicht NULL ist.</returns>
		public bool IsInitialized
		{
			get
			{
				return (mVEntry != null);
			}
		}

		protected cCurEntry(cSession vSession, int vjPart)
		{
			//Anmerkung: Komplettinitialisierung von CCurEntry erfolgt in der virtuellen Procedure Initialize
			mSession = vSession;
			mUI = vSession.mUI;
	
			mjPart = vjPart;
			// The language number is always the part index plus one; FocLang uses the same rule.
			miLang = vjPart + 1;
			mLang = null;
	
			mFocus = new cCurFocus();
	
			int i;

			//TypeInd-Arrays initialisieren:
			miAddTypeIndCount = 0;
			// Slot 0 of the type-index arrays is never filled; slots 1..5 hold type indices 0..4,
			// so every reader loops i = 1..count. Example: mjAddTypeInd = {0,0,1,2,3,4}, count 5.
			for (i = 0; i < 5; i++)
			{
				// Writing i + 1 keeps index 0 unused; an array shorter than 6 would overflow at i
				// = 4.
				mjAddTypeInd[i + 1] = i;
				miAddTypeIndCount = miAddTypeIndCount + 1;
			}
			miMedTypeIndCount = 0;
			for (i = 0; i < 5; i++)
			{
				mjMedTypeInd[i + 1] = i;
				miMedTypeIndCount = miMedTypeIndCount + 1;
			}
		}

		/// <summary>
		/// erzeugt VF und die anderen vF abhängigen Datenstrukturen und
		/// wird von der Obersten Edit-Klasse aus aufgerufen.
		/// </summary>
		/// <param name="vVF"></param>
		public virtual void Initialize(cSession vSession, cVF vVF)
		{
			mSession = vSession;
			mUI = vSession.mUI;
			mVF = vVF;
		}

		/// <summary>
		/// stößt das Löschen der vF abhängigen Objekte an.
		/// (hebt den internen Verweis auf).
		/// </summary>
		/// <remarks>
		/// Hebt nun einfach den internen Verweis auf VF auf - De fakto sind die Controls schon gelöscht,
		/// wenn dieses Ereignis aufgerufen wird (Controls sind im VF !)
		/// Release muss deshalb von der Object-Klasse aus aufgerufen werden, da "Me" dann prinzipiell
		/// auch nicht mehr existiert (die virtuelle Procedure also unerreichbar ist).
		/// </remarks>
		public virtual void Dispose()
		{
			// Clears the shared static focus even if another entry holds it.
			mFocEntry = null;
	
			mSession = null;
			mUI = null;
	
			mVF = null;
			mFocus = null;
			mVEntry = null;
	
			mVLinOfWrdControl = null;
			mVLinOfPhrControl = null;
			mVAddElemOfAddControl = null;
			mVMedElemOfMedControl = null;
	
			mVLinOfWrdControlLast = null;
			mVLinOfPhrControlLast = null;
			mVAddElemOfAddControlLast = null;
			mVMedElemOfMedControlLast = null;
	
			mVAddss.Clear();
			mVMedss.Clear();
		}

		/// <summary>
		/// informiert das Objekt über das Defaultlanguage
		/// </summary>
		internal cLanguage Language
		{
			set
			{
				mLang = value;
			}
		}

		/// <summary>
		/// Zugriffsroutine auf aktuellen Eintrag zum Anzeigen (Faktisch die wichtigste datenstruktur)
		/// </summary>
		/// <remarks>
		/// Qusi-get-Property (Setzen: mVAdds und mVMeds verweist auf dieselben Adds bzw. Meds, die auch von
		/// VEntry.mVLins[i].mVAdds bzw. VEntry.mVLins[i].mVMeds verweist werden.
		/// </remarks>
		internal cVEntry VEntry
		{
			get
			{
				return mVEntry;
			}
			set
			{
				//Gibt Auskunft, ob der Eintrag nicht nur geändert, sondern sogar total ausgewechselt wurde
				mbRefresh = true;
	
				//Behandlung Focus --> es ist sowieso Refresh
				mFocus.Lost();
				mFocus.Clear();
	
				mVEntry = value;
	
				//Änderung der Focusition kommt stets vom Akt. Eintrag, es darf also nicht die zugehörige
				//Editor-Instanz auf den Zugriff in ClsAggregatedFocus warten.
	
				//List.mVAllVAdds_NAch_VEntry erzeugen + mVAdds setzen
				CreateAddsList(false);
	
				//List.mVAllVMeds erzeugen + mVMeds setzen
				CreateMedsList(false);
	
				ResetOffsets();
			}
		}

		internal float DisplaySizeFac
		{
			set
			{
				mfDisplaySizeFac = value;
				ShowAll();
			}
		}

		/// <summary>
		/// gibt den DefStyInd je nach Fokus-Kontext an.
		/// </summary>
		public int FocusDefStyInd
		{
			get
			{
				switch (FocusDefStyContext)
				{
					case gM.nDefStyContext.Wrd:
						return mVF.miDefStyWrd[miLang];
					case gM.nDefStyContext.Phr:
						return mVF.miDefStyPhr[miLang];
					case gM.nDefStyContext.AddInf:
						return mVF.miDefStyAddInf[miLang];
					default:
						// An unexpected context falls back to the word style after the unexpected
						// case is reported.
						gM.UnexpectedCase("");
						return mVF.miDefStyWrd[miLang];
				}
			}
		}

		/// <summary>
		/// gibt je nach AggregatedFocus-Typ (an sich die einzige Teildatenstruktur, auf die es für die Bestimmung wichtig ist)
		/// den Default-Style im Austauschformat.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		private gM.nDefStyContext FocusDefStyContext
		{
			get
			{
				gM.nDefStyContext returnValue = gM.nDefStyContext.Wrd;
	
				if (mFocus is null)
					return returnValue;
	
				switch (mFocus.Type)
				{
					case cCurFocus.nType.PhrSep:
					case cCurFocus.nType.Phr:
						{
							returnValue = gM.nDefStyContext.Phr;
							break;
						}
					case cCurFocus.nType.AddSep:
					case cCurFocus.nType.Add:
						{
							// Add focus takes the element's own style context; without an element
							// it stays Wrd.
							if (mFocus.CurAddElem is not null)
								returnValue = mFocus.CurAddElem.DefStyContext;
							break;
						}
					case cCurFocus.nType.WrdSep:
						{
							break;
						}
					case cCurFocus.nType.Wrd:
						{
							break;
						}
					case cCurFocus.nType.Med:
						{
							break;
						}
					default:
						{
							gM.UnexpectedCase("");
							break;
						}
	
				}
	
				return returnValue;
			}
		}

		/// <summary>
		/// liefert die Bezeichnung der Sprache für Fehlermeldungen
		/// </summary>
		protected string LangCapt()
		{
			if (mLang is not null)
			{
				return mLang.Caption;
			}
			else
			{
				// A missing language is reported as an unexpected case, but a generic numbered
				// caption is still returned so error messages stay usable.
				gM.UnexpectedCase("");
				return gV.Tx(mUI.Res(7720, "Sprache ~1"), new string[]{gV.CultStr(mjPart)});
			}
		}

	protected string WrdCapt()
		{
			return gV.Tx(mUI.Res(8323, "~1: Wörter"), new string[]{LangCapt()});
		}
	protected string PhrCapt()
		{
			return gV.Tx(mUI.Res(8324, "~1: Sätze"), new string[]{LangCapt()});
		}

		protected void SetFocusToAddControl(int vjControl, bool vbFocusOnSep)
		{
			// A control with no element behind it (an empty row) clears the focus, but this entry
			// still becomes the focused entry.
			if (mVAddElemOfAddControl[vjControl] is null)
			{
				mFocus.Clear();
			}
			//ansonsten in SetAggregatedFocus(Element, bool) verlagert
			else
			{
				//Fokus auf 'normales Setzen umbiegen':
				SetFocus(mVAddElemOfAddControl[vjControl], vbFocusOnSep, false);
			}
	
			mFocEntry = this;
		}

		protected void SetFocusToMedControl(int vjControl)
		{
			SetFocus(mVMedElemOfMedControl[vjControl], false);
			mFocEntry = this;
		}

		/// <summary>
		/// Setzt den Fokus auf eine der Elementaren Eintragsbestandteile, die einem Control zugeordnet sind
		/// </summary>
		/// <param name="vVLin">Eine aus VEntry.mVLins entnommene Bestandteil.</param>
		/// <param name="vbFocusOnSep">True, um den Fokus auf das Trennzeichen zu setzen</param>
		/// <param name="vbSetFocusToControl">True, um Fokusweitergabe an dem entspr. Control sicherzustellen</param>
		public void SetFocus(cVLin vVLin, bool vbFocusOnSep, bool vbSetFocusToControl)
		{
			mFocus.CurLin = vVLin;
			if (vVLin.IsWrd)
			{
				//nTyp-Zuordnung ist bei sugektiver Klassifizierung der VLin besser
				mFocus.Type = vbFocusOnSep ? cCurFocus.nType.WrdSep : cCurFocus.nType.Wrd;
			}
			else
			{
				mFocus.Type = vbFocusOnSep ? cCurFocus.nType.PhrSep : cCurFocus.nType.Phr;
			}
	
			FocusChanged(vbSetFocusToControl);
		}
	
		/// <summary>
		/// Setzt den Fokus auf eine der Elementaren Eintragsbestandteile, die einem Control zugeordnet sind
		/// </summary>
		/// <param name="vVGap">Eine aus VEntry.mVLins (oberhalb von VLin) entnommene Bestandteil.</param>
		/// <param name="vbSetFocusToControl">True, um Fokusweitergabe an dem entspr. Control sicherzustellen</param>
		public void SetFocus(cVGap vVGap, bool vbSetFocusToControl)
		{
			mFocus.CurGap = vVGap;
			// Gap focus uses the Wrd/Phr type of its parent line; there is no separate gap type.
			mFocus.Type = vVGap.ParentLin.IsWrd ? cCurFocus.nType.Wrd : cCurFocus.nType.Phr;
	
			FocusChanged(vbSetFocusToControl);
		}
	
		/// <summary>
		/// Setzt den Fokus auf eine der Elementaren Eintragsbestandteile, die einem Control zugeordnet sind
		/// </summary>
		/// <param name="vVAddElem">Ein aus VEntry.mVLins entnommenes Add-Objekt.</param>
		/// <param name="vbFocusOnSep">True, um den Fokus auf das Trennzeichen zu setzen</param>
		/// <param name="vbSetFocusToControl">True, um Fokusweitergabe an dem entspr. Control sicherzustellen</param>
		public void SetFocus(cVAddElem vVAddElem, bool vbFocusOnSep, bool vbSetFocusToControl)
		{
			mFocus.CurAddElem = vVAddElem;
			mFocus.Type = vbFocusOnSep ? cCurFocus.nType.AddSep : cCurFocus.nType.Add;
	
			FocusChanged(vbSetFocusToControl);
		}

		/// <summary>
		/// Setzt den Fokus auf eine der Elementaren Eintragsbestandteile, die einem Control zugeordnet sind
		/// </summary>
		/// <param name="vVMedElem">Ein aus VEntry.mVLins entnommenes Med-Objekt.</param>
		/// <param name="vbSetFocusToControl">True, um Fokusweitergabe an dem entspr. Control sicherzustellen</param>
		public void SetFocus(cVMedElem vVMedElem, bool vbSetFocusToControl)
		{
			mFocus.CurMedElem = vVMedElem;
			mFocus.Type = cCurFocus.nType.Med;
	
			FocusChanged(vbSetFocusToControl);
		}

		/// <summary>
		/// setzt den Fokus aufs erste Zusatzelement (vom Typ jItem), sofern dies existiert und setzt zugleich Control-Ingo neu.
		/// Dient bisher nur zu Navigationszwecken, mit der Option du den alten Eintrag zu 'killen'
		/// </summary>
		protected void SetFocusToAddsElem(int vjItem, RemovePreviousFocus vdelRemovePreviousFocus)
		{
			// Out-of-range indices are ignored silently, so navigation past either end does
			// nothing.
			if (vjItem < 0 || vjItem >= mVAddss.Count)
				return;
	
			cVAdds vVAdds = mVAddss[vjItem];
			if (vVAdds is null)
				return;
	
			cVAddElem[] arrVAddElems = AddElemSequence(vVAdds);
	
			// The previous focus is removed only when there is a new element to focus, so a failed
			// navigation keeps the old focus.
			if (arrVAddElems is not null && arrVAddElems.Length > 0)
			{
				//altes Fokus-Element ist schon damit gelöscht, dies vor dem Fokussetzen zu machen wegen Styldruck ... cave Focusübergabe!
				if (vdelRemovePreviousFocus is not null)
					vdelRemovePreviousFocus();
				SetFocus(arrVAddElems[0], false, true);
			}
			//Focus-setzen macht Anzeige neu anhand des neues adds wieder...
		}

		/// <summary>
		/// setzt den Fokus auf das erste Meds-Element (vom Typ jValue), sofern dies existiert und setzt zugleich Control-Ingo neu.
		/// Dient bisher nur Navigationszwecken, mit der Option du den alten Eintrag zu 'killen'
		/// </summary>
		protected void SetFocusToMedsElem(int jValue, RemovePreviousFocus vdelRemovePreviousFocus)
		{
			if (jValue < 0 || jValue >= mVMedss.Count)
				return;
	
			cVMeds vVMeds = mVMedss[jValue];
			if (vVMeds is null)
				return;
	
			cVMedType[] arrVMedTypes = MedTypeSequence(vVMeds);
	
			// Calls Length directly, so this relies on MedTypeSequence never returning null while
			// miMedTypeIndCount is above zero.
			if (arrVMedTypes.Length == 0)
				return;
	
			// Takes the first med type that has elements. If none exists, the focus goes to the
			// owner of the meds: a line, an add element or a gap.
			for (int i = 0; i < arrVMedTypes.Length; i++)
			{
				if (arrVMedTypes[i].HasElem)
				{
					if (vdelRemovePreviousFocus is not null)
						vdelRemovePreviousFocus();
					SetFocus(arrVMedTypes[i].FirstElem, true);
					return;
				}
			}
	
			if (vVMeds.BelongsToLin)
			{
				if (vdelRemovePreviousFocus is not null)
					vdelRemovePreviousFocus();
				SetFocus(vVMeds.ParentLin, false, true);
			}
			else if (vVMeds.BelongsToAddElem)
			{
				if (vdelRemovePreviousFocus is not null)
					vdelRemovePreviousFocus();
				SetFocus(vVMeds.ParentAddElem, false, true);
			}
			else if (vVMeds.BelongsToGap)
			{
				if (vdelRemovePreviousFocus is not null)
					vdelRemovePreviousFocus();
				SetFocus(vVMeds.ParentGap, true);
			}
		}

		#region querying about add elements
		/// <summary>
		/// liefert die Bestandteil der VAdds -Struktur des Eintrags in sequenzeller Darstellung
		/// </summary>
		/// <remarks>
		/// Die Bestandteile werden in Sequenz herausgegeben, in der AddsControls angezielt sind, d.h. in der Sequenz,
		/// wie sie im RTW am Neusten hätte (z.B. Merkhilfe wird als letzter zusatz ausgegeben, da in der Regel am kürzesten!),
		/// indem sich der Bearbeiter beim Hineinschreiben die Reihenfolge vorstellen soll. Die Zusatzfelder kommen dabei
		///	nach Typen sortiert -- der Bearbeiter soll daher beim schreiben simultan an die Zuordnung zu den div. Typen denken
		///	(Fernziel, Da derzeit noch immer zuwenig Zusatzarbeit und keine Starterfahrung).
		/// </remarks>
		protected cVAddElem[] AddElemSequence(cVAdds vVAdds)
		{
			// Elements come out type by type in the order of mjAddTypeInd[1..count], and within a
			// type in list order; the control index and the focus navigation both rely on this
			// order.
			int nLen = 0;
			int i = 0;
			int index = 0;
			int viElem = 0;
	
			//NUMBER OF VADDS Elements (How much space was Used)
			for (i = 1; i <= miAddTypeIndCount; i++)
				nLen = nLen + vVAdds.mType[mjAddTypeInd[i]].ElemCount;
			// No elements across all types gives null, not an empty array; callers must test for
			// null before using Length.
			if (nLen == 0)
				return null;
	
			cVAddElem[] VAddElems = new cVAddElem[nLen];
	
			viElem = 0;
			for (i = 1; i <= miAddTypeIndCount; i++)
			{
				index = mjAddTypeInd[i];
				foreach (cVAddElem VAddElem in vVAdds.mType[index].mElems)
				{
					VAddElems[viElem] = VAddElem;
					viElem++;
				}
			}
			return VAddElems;
		}
		#endregion
	

		#region querying about med elements
		/// <summary>
		/// liefert die Bestandteil der MedTyp -Struktur des Eintrags in sequenzeller Darstellung
		/// </summary>
		/// <remarks>
		/// siehe auch <see cref="AddElemSequence"/>
		/// </remarks>
		protected cVMedType[] MedTypeSequence(cVMeds vVMeds)
		{
			// Returns null only when no type index is set; with the constructor's setup it always
			// returns five types, including those without elements.
			if (miMedTypeIndCount == 0)
				return null;
	
			cVMedType[] VMedTypes = new cVMedType[miMedTypeIndCount];
			int j = 0;
			for (int i = 1; i <= miMedTypeIndCount; i++)
			{
				VMedTypes[j] = vVMeds.mType[mjMedTypeInd[i]];
				j++;
			}
			return VMedTypes;
		}

		/// <summary>
		/// liefert erstes MedsElement von der Sequenz der VMedTyp-Sequenz
		/// </summary>
		internal cVMedElem FirstVMedElem
		{
			get
			{
				if (mFocus.CurMeds is null)
					return null;
	
				cVMedType[] arrVMedTypes = MedTypeSequence(mFocus.CurMeds);
				if (arrVMedTypes is null || arrVMedTypes.Length == 0)
					return null;
	
				int i = 0;
				for (i = 0; i < arrVMedTypes.Length; i++)
				{
					if (arrVMedTypes[i].HasElem)
						return arrVMedTypes[i].FirstElem;
				}
	
				return null;
			}
		}
		#endregion

		#region querying VAddElem
		/// <summary>
		/// liefert erstes AddElement von der Sequenz der VAddElem-Sequenz
		/// </summary>
		/// <value></value>
		/// <returns>cVAddElem</returns>
		/// <remarks>
		/// Verwendung: Fokusbestimmung
		/// </remarks>
		internal cVAddElem FirstVAddElem
		{
			get
			{
				if (mFocus.CurAdds is null)
					return null;
				cVAddElem[] arrVAddElems = AddElemSequence(mFocus.CurAdds);
				if (arrVAddElems is null || arrVAddElems.Length == 0)
					return null;
				return arrVAddElems[0];
			}
		}

		/// <summary>
		/// liefert das letzte AddElement von der Sequenz der VAddElem-Sequenz
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks>
		/// Verwendung: Einfügen neuer Zusätze per CurserMethoden (?)
		/// </remarks>
		internal cVAddElem LastVAddElem
		{
			get
			{
				if (mFocus.CurAdds is null)
					return null;
				cVAddElem[] arrVAddElems = AddElemSequence(mFocus.CurAdds);
				if (arrVAddElems is null || arrVAddElems.Length == 0)
					return null;
				return arrVAddElems[arrVAddElems.Length - 1];
			}
		}

		/// <summary>
		/// liefert das nächste AddElement von der Sequenz der VAddElem-Sequenz
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		internal cVAddElem NextVAddElem
		{
			get
			{
				cVAddElem AktVAddElem = mFocus.CurAddElem;
				if (AktVAddElem is null)
					return null;
	
				cVAddElem[] arrVAddElems = AddElemSequence(mFocus.CurAdds);
				if (arrVAddElems is null || arrVAddElems.Length < 2)
					return null;
	
				// Stops at Length - 2, so the last element has no successor and yields null.
				for (int i = 0; i <= arrVAddElems.Length - 2; i++)
				{
					if (ReferenceEquals(arrVAddElems[i], AktVAddElem))
						return arrVAddElems[i + 1];
				}
	
				return null;
			}
		}

		/// <summary>
		/// liefert das vorherige AddElement von der Sequenz der VAddElem-Sequenz
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		internal cVAddElem PreviousVAddElem
		{
			get
			{
				cVAddElem AktVAddElem = mFocus.CurAddElem;
				if (AktVAddElem is null)
					return null;
	
				cVAddElem[] arrVAddElems = AddElemSequence(mFocus.CurAdds);
				if (arrVAddElems is null || arrVAddElems.Length < 2)
					return null;
	
				// Starts at 1, so the first element has no predecessor and yields null.
				for (int i = 1; i < arrVAddElems.Length; i++)
				{
					if (ReferenceEquals(arrVAddElems[i], AktVAddElem))
						return arrVAddElems[i - 1];
				}
	
				return null;
			}
		}
		#endregion

		#region not in use

		public int IndexOf(cVAdds vVAdds)
		{
			if (vVAdds is not null)
			{
				return mVAddss.IndexOf(vVAdds);
			}
			else
			{
				return -1;
			}
		}

		public int IndexOf(cVMeds vVMeds)
		{
			if (vVMeds is not null)
			{
				return mVMedss.IndexOf(vVMeds);
			}
			else
			{
				return -1;
			}
		}

		#region UN-USED

		internal int VAddsCount_UNUSED
		{
			get
			{
				return mVAddss.Count;
			}
		}

		internal int VMedsCount_UNUSED
		{
			get
			{
				return mVMedss.Count;
			}
		}

		private cVLin VLinOfRtfWrd_UNUSED(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= miWrdControlCount)
				return null;
			return mVLinOfWrdControl[vjIndex];
		}

		private cVLin VLinOfRtfPhr_UNUSED(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= miPhrControlCount)
				return null;
			return mVLinOfPhrControl[vjIndex];
		}

		private cVAddElem VAddElemOfRtfAdd_UNUSED(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= miAddControlCount)
				return null;
			return mVAddElemOfAddControl[vjIndex];
		}

		private cVMedElem VMedElemOfTxtMed_UNUSED(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= miMedControlCount)
				return null;
			return mVMedElemOfMedControl[vjIndex];
		}

		#endregion

		#endregion

		/// <summary>
		/// aktualisiert den Offset unter Berücksichtigung des Änderungswunsches
		/// </summary>
		/// <remarks>
		/// Diese Procedure setzt voraus, dass Refresh noch nicht aufgerufen wurde
		/// bzw. mFocus-Attr noch nicht alt sind, also eigene Aktualisierung erfolgt.
		/// </remarks>
		protected void RefreshOffsets()
		{
			if (mVEntry is null)
				return;
	
			int viWrdIndex = 0;
			int viPhrIndex = 0;
			bool bWrdFound = false;
			bool bPhrFound = false;
			bool bAddFound = false;
			int viAddIndex = 0;
			int viAddIndexFound = 0;
			bool bMedFound = false;
	
			if (mFocus.CurLin is not null)
			{
				//Positionsermittlung Lins
				for (int viLin = 0; viLin < mVEntry.LinCount; viLin++)
				{
					cVLin VLin = mVEntry.mVLins[viLin];
					if (ReferenceEquals(VLin, mFocus.CurLin))
					{
						//Lin gefunden
						if (VLin.IsWrd)
						{
							bWrdFound = true;
							viWrdIndex = viLin + 1;
						}
						else
						{
							bPhrFound = true;
							// Phrases follow the words in mVLins, so their block index subtracts
							// miWrdCount. Example: 4 words, phrase at list index 5 gives
							// viPhrIndex 2.
							viPhrIndex = viLin + 1 - mVEntry.miWrdCount;
						}
						//Achtung richtigen Index
					}
				}
			}
			// Without a focused line both blocks scroll back to the top; only the block holding
			// the focus keeps or moves its offset.
			if (!bWrdFound && !bPhrFound)
			{
				//kein explizierter Fokus auf dem Lin
				//Offsets = 1 ...
				miWrdOffset = 1;
				miPhrOffset = 1;
			}
			else if (bWrdFound)
			{
				//Wrds
				miWrdOffset = gV.MinMaxInt(miWrdOffset, Math.Max(viWrdIndex - miWrdControlCount + 1, 1), viWrdIndex);
			}
			else if (bPhrFound)
			{
				//Phrs
				miPhrOffset = gV.MinMaxInt(miPhrOffset, Math.Max(viPhrIndex - miPhrControlCount + 1, 1), viPhrIndex);
			}
	
	
			//Positionsermittlung Adds
			bAddFound = false;
			viAddIndex = 0;
			viAddIndexFound = 0;
			if (mFocus.CurAddElem is not null)
			{
				cVAddElem[] arrVAddElems = AddElemSequence(mFocus.CurAdds);
				if (arrVAddElems is not null)
				{
					foreach (cVAddElem VAddElem in arrVAddElems)
					{
						viAddIndex = viAddIndex + 1;
						if (ReferenceEquals(VAddElem, mFocus.CurAddElem))
						{
							bAddFound = true;
							viAddIndexFound = viAddIndex;
						}
					}
				}
			}
			if (!bAddFound)
			{
				miAddOffset = 1;
			}
			else
			{
				// Same clamp as for lines: the focused add element must fall inside the
				// miAddControlCount visible controls.
				miAddOffset = gV.MinMaxInt(miAddOffset, Math.Max(viAddIndexFound - miAddControlCount + 1, 1), viAddIndexFound);
			}
	
			//Positionsermittlung Meds
			if (mFocus.CurMedElem is null)
			{
				miMedLevel = 1;
				return;
			}
			bMedFound = false;
			int viMedLevels = 0;
			int viMedLevelFound = 0;
			foreach (cVMedType VMedType in MedTypeSequence(mFocus.CurMeds))
			{
				int viMedLevel = 0;
				foreach (cVMedElem VMedElem in VMedType.mElems)
				{
					viMedLevel = viMedLevel + 1;
					if (ReferenceEquals(VMedElem, mFocus.CurMedElem))
					{
						bMedFound = true;
						viMedLevelFound = viMedLevel;
					}
				}
				viMedLevels = Math.Max(viMedLevels, viMedLevel);
			}
	
			// An element that is not found in the focused meds falls back to level 1 instead of
			// keeping the old level.
			miMedLevel = bMedFound ? viMedLevelFound : 1;
		}

		/// <summary>
		/// baut die VLin's entsprechend des Ausschnittes an, der momentan dargestellt werden soll
		/// der Ausschnitt wird duch die Variablen miWrdOffset, miPhrOffset, miAddOffset, miMedLevel
		/// repräsentiert.
		/// </summary>
		protected void RefreshRefs()
		{
			if (mVEntry is null)
				return;
	
			//Control-Texte bauen --> mVLinOfWrd bzw mVLinOfPhr bzw. mVAddElemOfAdd bzw. mVMedElemOfMed
			int i = 0;
			//WRDS
			int viControlIndex = 1 - miWrdOffset;
			miWrdLines = 0;
			for (i = 0; i < mVEntry.miWrdCount; i++)
			{
				if (viControlIndex < 0)
				{
					viControlIndex = viControlIndex + 1;
					continue;
				}
	
				if (viControlIndex >= miWrdControlCount)
					break;
	
				mVLinOfWrdControl[viControlIndex] = mVEntry.mVLins[i];
	
				viControlIndex = viControlIndex + 1;
			}
			// miWrdLines counts all word lines, not only the visible ones; it is the content size
			// for scrolling.
			miWrdLines = mVEntry.miWrdCount;
	
	
			//Zeilen, die noch existieren:
			for (; viControlIndex < miWrdControlCount; viControlIndex++)
			{
				if (viControlIndex >= 0)
					mVLinOfWrdControl[viControlIndex] = null;
			}
	
	
			//PHRS
			viControlIndex = 1 - miPhrOffset;
			miPhrLines = 0;
			for (i = mVEntry.miWrdCount; i < mVEntry.LinCount; i++)
			{
				if (viControlIndex < 0)
				{
					viControlIndex = viControlIndex + 1;
					continue;
				}
	
				if (viControlIndex >= miPhrControlCount)
					break;
	
				mVLinOfPhrControl[viControlIndex] = mVEntry.mVLins[i];
				viControlIndex = viControlIndex + 1;
			}
			// Phrases are the lines after the first miWrdCount entries of mVLins.
			miPhrLines = mVEntry.LinCount - mVEntry.miWrdCount;
	
			//Zeilen, die noch existieren:
			for (; viControlIndex < miPhrControlCount; viControlIndex++)
			{
				if (viControlIndex >= 0)
					mVLinOfPhrControl[viControlIndex] = null;
			}
	
	
			//ADDS
			viControlIndex = 1 - miAddOffset;
			miAddLines = 0;
			if (mFocus.CurAdds is not null)
			{
				cVAddElem[] arrVAddElems = AddElemSequence(mFocus.CurAdds);
				if (arrVAddElems is not null)
				{
					// miAddLines counts every element, including those scrolled away above or
					// below the visible controls.
					foreach (cVAddElem VAddElem in arrVAddElems)
					{
						miAddLines = miAddLines + 1;
						if (viControlIndex < 0)
						{
							viControlIndex = viControlIndex + 1;
						}
						else if (viControlIndex < miAddControlCount)
						{
							mVAddElemOfAddControl[viControlIndex] = VAddElem;
							viControlIndex = viControlIndex + 1;
						}
					}
				}
			}
			while (viControlIndex < miAddControlCount)
			{
				if (viControlIndex >= 0)
					mVAddElemOfAddControl[viControlIndex] = null;
				viControlIndex = viControlIndex + 1;
			}
	
	
			//MEDS
			viControlIndex = 0;
			//Hier ohne Offset, stattdessen entscheidet Focus-Med, was die Zeilen sind.
			miMedLevels = 0;
			if (mFocus.CurMeds is not null)
			{
				foreach (cVMedType VMedType in MedTypeSequence(mFocus.CurMeds))
				{
					if (viControlIndex >= miMedControlCount)
					{
						break;
					}
					miMedLevels = Math.Max(miMedLevels, VMedType.ElemCount);
					// A type with fewer elements than the current level shows an empty control, so
					// the rows of all med types stay aligned at the same level.
					if (VMedType.ElemCount < miMedLevel)
					{
						//Ebene belegt: Kein Element
						mVMedElemOfMedControl[viControlIndex] = null;
					}
					else
					{
						//Medebene belegt, Meddruck holen:
						mVMedElemOfMedControl[viControlIndex] = VMedType.mElems[miMedLevel - 1];
					}
					viControlIndex = viControlIndex + 1;
				}
			}
			while (viControlIndex < miMedControlCount)
			{
				mVMedElemOfMedControl[viControlIndex] = null;
				viControlIndex = viControlIndex + 1;
			}
	
			// Clearing mbRefresh here marks that the control mappings match the entry again; the
			// VEntry setter and SetDisplay set it to force the next refresh.
			mbRefresh = false;
		}

		/// <summary>
		/// stellt das Anzeigeverhalten eines Sprachsektors unmittelbar ein. Simuliert die normalen Settings von der UI-Seite mit Klassenvariablen
		/// </summary>
		/// <param name="vfDisplaySizeFac">Dpsplay-SR eig. Edit abh.(es geht um Cunsult).</param>
		/// <param name="vbWrdVisible">Part sichtbar.</param>
		/// <param name="vbPhrVisible">Lang sichtbar.</param>
		/// <param name="vbAddVisible">Zusätze sichtbar.</param>
		/// <param name="vbMedVisible">Meds sichtbar</param>
		/// <param name="viWrdControlCount">Sichtbare Wrd-Zeilen</param>
		/// <param name="viPhrControlCount">Sichtbare Phr-Zeilen</param>
		/// <param name="viAddControlCount">Sichtbare add-Zeilen</param>
		/// <param name="viMedControlCount">Sichtbare med-Zeilen</param>
		public void SetDisplay(float vfDisplaySizeFac, bool vbWrdVisible, bool vbPhrVisible, bool vbAddVisible, bool vbMedVisible, int viWrdControlCount, int viPhrControlCount, int viAddControlCount, int viMedControlCount)
		{
			mfDisplaySizeFac = vfDisplaySizeFac;
	
			mbWrdVisible = vbWrdVisible;
			mbPhrVisible = vbPhrVisible;
			mbAddVisible = vbAddVisible;
			mbMedVisible = vbMedVisible;
	
			miWrdControlCount = viWrdControlCount;
			// The mapping arrays and their "Last" copies are reallocated to the new control
			// counts; RefreshRefs writes indices up to count - 1 and relies on these lengths.
			mVLinOfWrdControl = new cVLin[miWrdControlCount];
			mVLinOfWrdControlLast = new cVLin[miWrdControlCount];
	
			miPhrControlCount = viPhrControlCount;
			mVLinOfPhrControl = new cVLin[miPhrControlCount];
			mVLinOfPhrControlLast = new cVLin[miPhrControlCount];
	
			miAddControlCount = viAddControlCount;
			mVAddElemOfAddControl = new cVAddElem[miAddControlCount];
			mVAddElemOfAddControlLast = new cVAddElem[miAddControlCount];
	
			miMedControlCount = viMedControlCount;
			mVMedElemOfMedControl = new cVMedElem[miMedControlCount];
			mVMedElemOfMedControlLast = new cVMedElem[miMedControlCount];
	
			// The offsets are clamped against the new control counts before ShowAll redraws.
			RefreshOffsets();
	
			mbRefresh = true;
			ShowAll();
		}

		/// <summary>
		/// setzt die offsets zurück (VLinOffsetWrd, VLinOffsetPhr, VAddOffset, VMedLevel)
		/// </summary>
		protected void ResetOffsets()
		{
			miWrdOffset = 1;
			miPhrOffset = 1;
			miAddOffset = 1;
			miMedLevel = 1;
		}

		/// <summary>
		/// erzeugt die Liste aller vAdds des Eintrags, die nicht leer ist.
		/// setzt die Zusatzinfosteuerung zurück
		/// </summary>
		public void CreateAddsList(bool vbSetHscToFocusedAdds)
		{
			mVAddss.Clear();
	
			if (mVEntry is null)
				return;
	
			// With blank lines enabled, empty adds are listed too, so the editor can offer them
			// for input; otherwise only non-empty ones are listed.
			bool bIncludeEmptyLines = mVEntry.mbBlankLines;
			foreach (cVLin VLin in mVEntry.mVLins)
			{
				CreateAddsListAdd(VLin.mVAdds, bIncludeEmptyLines);
				foreach (cVGap VGap in VLin.mVGaps)
				{
					CreateAddsListAdd(VGap.mVAdds, bIncludeEmptyLines);
				}
			}
	
			if (vbSetHscToFocusedAdds)
				SetHscToFocusedAdds();
		}
		private void CreateAddsListAdd(cVAdds vVAdds, bool vbIncludeEmptyAdds)
		{
			if (vbIncludeEmptyAdds || !vVAdds.IsEmpty)
				mVAddss.Add(vVAdds);
		}

		public void SetHscToFocusedAdds()
		{
			SetHscAdds(mFocus.CurAdds);
		}

		/// <summary>
		/// erzeugt die Liste allerr vMeds des Eintrags, die nicht leer ist.
		/// </summary>
		public void CreateMedsList(bool vbSetHscToFocusedMeds)
		{
			mVMedss.Clear();
	
			if (mVEntry is null)
				return;
	
			bool bIncludeEmptyLines = mVEntry.mbBlankLines;
			foreach (cVLin VLin in mVEntry.mVLins)
			{
				CreateMedsListAdd(VLin.mVMeds, bIncludeEmptyLines);
				CreateMedsListFind(VLin.mVAdds, bIncludeEmptyLines);
				foreach (cVGap VGap in VLin.mVGaps)
				{
					CreateMedsListAdd(VGap.mVMeds, bIncludeEmptyLines);
					CreateMedsListFind(VGap.mVAdds, bIncludeEmptyLines);
				}
			}
	
			if (vbSetHscToFocusedMeds)
				SetHscToFocusedMeds();
		}
	
		private void CreateMedsListFind(cVAdds vVAdds, bool vbIncludeEmptyMeds)
		{
			// Meds of add elements are collected only when the adds are non-empty; in that case
			// all five add types 0..4 are scanned directly, not through mjAddTypeInd.
			if (!vVAdds.IsEmpty)
			{
				for (int i = 0; i < 5; i++)
				{
					foreach (cVAddElem VAddElem in vVAdds.mType[i].mElems)
					{
						CreateMedsListAdd(VAddElem.mVMeds, vbIncludeEmptyMeds);
					}
				}
			}
		}
		private void CreateMedsListAdd(cVMeds vVMeds, bool vbIncludeEmptyMeds)
		{
			if (vbIncludeEmptyMeds || !vVMeds.IsEmpty)
				mVMedss.Add(vVMeds);
		}

		public void SetHscToFocusedMeds()
		{
			SetHscMeds(mFocus.CurMeds);
		}
	#region delete und insert

		/// <summary>
		/// stösst an, eine neue Zeile einzufügen
		/// </summary>
		/// <param name="vVAddType">gibt den Zusatztyp an, in den eine neue Zeile eingefügt werden soll</param>
		/// <param name="viInsertAt">einzufügene Lin</param>
		public static void InsertAddLine(cVAddType vVAddType, int viInsertAt)
		{
			vVAddType.InsertEmptyElem(viInsertAt);
		}

		/// <summary>
		/// stößt das Löschen eines Elements an, welches dem Adds-Typ zugeordnet werden kann.
		/// </summary>
		/// <param name="vVAddElemDelete">Die betreffende Adds.</param>
		/// <param name="vbSetFocusToNextElem">ermöglicht auf Togglestylebetrieb umzustellen.</param>
		/// <remarks></remarks>
		internal void DeleteAddElem(cVAddElem vVAddElemDelete, bool vbSetFocusToNextElem)
		{
			// The successor is looked up before deleting, because afterwards the element is no
			// longer in the sequence.
			cVAddElem VAddElemNext = null;
			cVLin VLinFound = null;
			if (vbSetFocusToNextElem)
			{
				//f01add-Element suchen und dessen Nachfolger
				cVAddElem[] arrVAddElems = AddElemSequence(vVAddElemDelete.ParentAdds);
				VAddElemNext = null;
				VLinFound = vVAddElemDelete.ParentLin;
	
				for (int i = 0; i < arrVAddElems.Length; i++)
				{
					if (ReferenceEquals(arrVAddElems[i], vVAddElemDelete))
					{
						// The next element is preferred, then the previous one. When the deleted
						// element was the only one, focus falls back to its parent line.
						if (i < arrVAddElems.Length - 1)
						{
							VAddElemNext = arrVAddElems[i + 1];
							break;
						}
						else if (i > 0)
						{
							VAddElemNext = arrVAddElems[i - 1];
							break;
						}
						else
						{
							VAddElemNext = null;
							break;
						}
					}
				}
			}
	
			// Deletion uses the element's index within its own type, not its position in the
			// combined sequence.
			vVAddElemDelete.ParentAddType.DeleteVElem(vVAddElemDelete.IndexInType);
	
			if (vbSetFocusToNextElem)
			{
				//jetzt den Focus setzen - das wäre ansonsten kinderleicht gewesen wenn wir jetzt
				//den 'zuvor' Knoten hätten und den einstellen könnten
				if (VAddElemNext is not null)
				{
					SetFocus(VAddElemNext, false, true);
				}
				else if (VLinFound is not null)
				{
					SetFocus(VLinFound, false, true);
				}
				else
				{
					mFocus.Lost();
					ShowAll();
					// -->Setzen des Focus ist Schicksalsergebenen ...
				}
			}
		}
	

		/// <summary>
		/// liefert die Bestandteil der VLin's , die in den Wrd-Controls dargestellt werden, abhängig von den offsets.
		/// </summary>
		/// <param name="vjIndex">wie am Editorkontrolls</param>
		/// <returns>cVLin</returns>
		public cVLin VLinOfWrdControl(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= miWrdControlCount)
				return null;
			return mVLinOfWrdControl[vjIndex];
		}

		/// <summary>
		/// liefert die Bestandteil der VLin's , die in den Phr-Controls dargestellt werden, abhängig von den offsets.
		/// </summary>
		/// <param name="vjIndex">wie am Editorkontrolls</param>
		public cVLin VLinOfPhrControl(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= miPhrControlCount)
				return null;
			return mVLinOfPhrControl[vjIndex];
		}

		#endregion

		/// <summary>
		/// Eine neue Leere Zeile einfügen
		/// </summary>
		/// <param name="vbInsertInPhr">bezieht sich auf den vor der Insertposition liegenden Block:
		/// Wenn dieses True ist, handelt es sich um den Phr-Block und die neue Zeile ist Phr, 
		/// ansonsten ist es der Wrd-Block und die neue Zeile ist Wrd.</param>
		/// <param name="vjInsertAt">am wievielten Index sollte in diesem Block eingefügt werden--> am Ende der Liste der Wrds bzw. Phrs</param>
		public void InsertVokLine(bool vbInsertInPhr, int vjInsertAt)
		{
			//Neue Zeile im Vok erstellen
			mVEntry.InsertEmptyLin(vbInsertInPhr, vjInsertAt, cVLin.nType.Normal);
	
			RefreshVokWarning();
		}

		/// <summary>
		/// löscht eine VokZeile und alle div. Verweise auf die Objektbilder.
		/// </summary>
		internal void DeleteVokLine(cVLin vVLinDelete, bool vbSetFocusToNextLin)
		{
			//Löschen des Lins wird vom Rohobjekt ausgeführt.
			int viCtrlIndex = vVLinDelete.IndexInEntry;
			mVEntry.DeleteVLin(viCtrlIndex);
			if (!mVEntry.IsEmpty)
			{
				// ValidLinIndex adjusts the old index to the shortened list, for example when the
				// last line was deleted.
				viCtrlIndex = mVEntry.ValidLinIndex(viCtrlIndex);
				SetFocus(mVEntry.mVLins[viCtrlIndex], false, true);
			}
			else
			{
				mFocus.Lost();
				ShowAll();
				// -->Setzen des Focus ist Schicksalsergebenen ...
			}
			RefreshVokWarning();
		}

	#region querying einem Add-Element das Vorhandensein einer blank-Message geben?
		protected bool IsBlankAddLineAllowed(cVAddElem xVAddElem)
		{
			//AddType.TpAcc kommt nicht in Frage
			//nur bei Options.Blanklines wird die Blanklines-Option verwendet
			return mVEntry.mbBlankLines && xVAddElem is not null && (xVAddElem.ParentAddType.Type != gM.nAddType.Giv) && xVAddElem.IsLastInType;
		}
		#endregion

		#region querying einem Lin das Vorhandensein einer blank-Message geben?
		protected bool IsBlankVokLineAllowed(cVLin xVLin)
		{
			//nur bei Options.Blanklines wird die Blankline-Message angefügt
			return mVEntry.mbBlankLines && (xVLin is not null) && xVLin.IsLastVLinInWrdOrPhr;
		}
		#endregion

		#region querying liefert für empty-focus das default Lin
		/// <summary>
		/// liefert das erste Wrd oder Phrs, je nach übergebenen Parametern -->Ausgangspunkt für Tastatur-User um den 'ersten' fokus zu setzen
		/// </summary>
		protected cVLin DefaultFocusVLin(bool vbAllowWrd, bool vbAllowPhr)
		{
			cVLin VLinDefaultFoc = null;
			if (mVEntry is not null && !mVEntry.IsEmpty)
			{
				if (vbAllowWrd)
					VLinDefaultFoc = mVEntry.FirstVLinOfWrd;
				// The non-short-circuit & also evaluates vbAllowPhr when a word was found, with
				// the same result. Phrases are used only when no word is allowed or no first word
				// exists.
				if (VLinDefaultFoc is null & vbAllowPhr)
					VLinDefaultFoc = mVEntry.FirstVLinOfPhr;
			}
			return VLinDefaultFoc;
		}
		#endregion

		protected string AddNumInfo(int vjAddIndex)
		{
			if (mVAddss.Count == 0)
			{
				return mUI.Res(4333, "Zusatz  (keiner)");
			}
			else
			{
				//Der Bearbeiter wird dahingehend instruiert, dass
				//abweichend vom Wert Null das erste Zusatzfeld den Wert "1" erhält.
				return gV.Tx(mUI.Res(4332, "Zusatz  ~1 / ~2"), new string[]{gV.CultStr(vjAddIndex + 1), gV.CultStr(mVAddss.Count)});
			}
		}

		protected string MedNumInfo(int vjMedIndex)
		{
			if (mVMedss.Count == 0)
			{
				return mUI.Res(4335, "(leer)");
			}
			else
			{
				// The same 1-based display as AddNumInfo. For example, index 2 of 5 meds reads "3
				// / 5".
				return gV.Tx(mUI.Res(4334, "~1 / ~2"), new string[]{gV.CultStr(vjMedIndex + 1), gV.CultStr(mVMedss.Count)});
			}
		}

		/// <summary>
		/// Delegate to remove the previous focus
		/// </summary>
		public delegate void RemovePreviousFocus();
	}
}
