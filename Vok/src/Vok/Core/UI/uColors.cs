/*
 * Backs a color-scheme editor. It keeps a filtered list of the session's color types, optionally
 * sorted by hue, and supplies the text and owner-drawing for that virtual list. Colors are changed
 * through a color dialog or by transfer from another scheme, and each such change is logged
 * through AddUndo for undo and redo. Scheme files can be loaded, copied, saved and deleted. For
 * the selected color it builds a sample picture from fixed demo data (learning systems, puzzles,
 * memo cards, diagrams, print drafts and more) and paints it. RefreshColorList2 fills the row maps
 * that every item-index method reads, and New2 must hand over the display objects before the
 * VEntry, system and exam samples are refreshed.
 */
#region 葉[Using directives]
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

using Vok.Core.Training;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training.Memo;
using Vok.Core.Training.Sys;
using Vok.Core.Training.Hapi;
using Vok.Core.VP;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.Med.Wav;
using Vok.Core.Med;
using Vok.Core.Export.Printing;
using System.Drawing.Drawing2D;
#endregion

namespace Vok.Core.UI
{
	public class uColors
	{
		#region 葉[Constants]
		const cIpa.nLang meIPA_PHON_EXAMPLES_LANG = cIpa.nLang.Other;
		/// <summary>
		/// Used twice: as the blend ratio for the group-start background of a name cell in
		/// LvwColors_DrawSubItem, and as the ratio passed to cWavPaintArgs for the HapiResult
		/// sample.
		/// </summary>
		const float mfHAPI_RESULT_RATIO = 0.2F;
		/// <summary>
		/// Puzzle width in cells. PrepareExampleCross scales the height by the picture's
		/// height-to-width ratio, so a 400×300 picture gives 20 × 300 / 400 = 15 rows.
		/// </summary>
		const int miCROSS_FIELD_SIZE_X = 20;
		const int miCROSS_CREATE_ATTEMPTS = 20;
		/// <summary>
		/// The memo sample is a 6 × 4 grid, so 24 cards. PrepareExampleMemoCards,
		/// RefreshExampleMemoCards and the paint code all loop over that product.
		/// </summary>
		const int miMEMO_CARDS_X = 6;
		const int miMEMO_CARDS_Y = 4;
		/// <summary>
		/// Reported as TaskCount by cExamExample, the fake exam shown in the exam sample.
		/// </summary>
		const int miEXAM_TASK_COUNT = 136;
		/// <summary>
		/// Passed unchanged to Init of both graph UIs in RefreshExample2.
		/// </summary>
		const int miBOX_COUNT_FOR_FULL_WIDTH = 3;
		#endregion

		#region 葉[Members]
		cSession mSession;
		cUI mUI;
		int miItemCount;
		/// <summary>
		/// Maps a list row to its color type. Only rows 0..miItemCount-1 are meaningful, and
		/// RefreshColorList2 rewrites them on each rebuild.
		/// </summary>
		cColors.nType[] meColorOfItem = new cColors.nType[299];
		/// <summary>
		/// Reverse map indexed by color type number 1..299. It holds the list row showing that
		/// type, or -1 when the type is not listed, and CmdChangeColor uses it to widen the redraw
		/// range.
		/// </summary>
		int[] mjItemOfColor = new int[300];
		/// <summary>
		/// Reference scheme holding the V6 preferences. CmdChangeColor compares against it, not
		/// against the current colors, to find types that share the edited type's default color.
		/// </summary>
		cColors mColorsPref;
		/// <summary>
		/// Set by AddUndo. LoadFile, CmdChangesSave and a successful CmdChangesSaveAs clear it.
		/// While it is set, Cancel refuses to offer switching the profile's scheme.
		/// </summary>
		bool mbCurFileChanged;
		/// <summary>
		/// Undo log in order of change. Entries with the same miStep form one user action.
		/// </summary>
		List<cColorsUndo> mUndos = new List<cColorsUndo>();
		/// <summary>
		/// Index of the last applied entry in mUndos, or -1 when nothing is left to undo. Entries
		/// after it are the redo entries.
		/// </summary>
		int mjIUndo = -1;
		cGraphUI mGraphUILearn;
		cGraphUI mGraphUITut;
		cExamUI mExam;
		cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();
		#endregion
		#region 葉[Constructor]
		/// <summary>
		/// Takes the UI from the session, computes the entry-viewer layout scale and builds the
		/// reference scheme. The display objects for the samples arrive later through New2.
		/// </summary>
		public uColors(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;

			// Computed once here and reused by every VEntry refresh in RefreshExample2.
			mVPLayoutScale.CalcExpEntryViewer();

			mColorsPref = new cColors();
			// mColorsPref is not changed after this. CmdChangeColor therefore always matches
			// against these V6 preferences, whatever scheme is loaded into the session.
			mColorsPref.SetPrefs(gM.nVersion.V6);
		}
		#endregion 
		#region YN[New2]
		/// <summary>
		/// Stores the display objects the samples draw into. PrepareExampleVEntry and
		/// RefreshExample2 use them without a null check. PicExample_Paint skips the system and
		/// exam samples while their object is still null.
		/// </summary>
		public void New2(cVDispUI vVDisp, cGraphUI vGraphUILearn, cGraphUI vGraphUITut, cExamUI vExam)
		{
			mVDisp = vVDisp;
			mGraphUILearn = vGraphUILearn;
			mGraphUITut = vGraphUITut;
			mExam = vExam;
		}
		#endregion New2

		//========================================================================
		#region 葉[cShowArgs]
		public class cShowArgs
		{
			#region 葉[Constructors]
			internal cShowArgs()
			{
			}
			#endregion
		}
		#endregion 
		//========================================================================
		#region 葉[PrepareShow]
		public void PrepareShow(cShowArgs vArgs)
		{
		}
		#endregion 
		//========================================================================
		#region 葉[DefaultColorFileCapt]
		public string DefaultColorFileCapt
		{
			get
			{
				// The scheme caption stored in the user profile. Cancel compares vsFile with this
				// same field and may overwrite it.
				return mSession.mUser.msColorsFileCapt;
			}
		}
		#endregion 
		//========================================================================
		#region 葉[Cancel]
		/// <summary>Fragt beim Schließen, ob das zuletzt bearbeitete Farbschema verwendet werden soll.</summary>
		public void Cancel(string vsFile)
		{
			// Falls das aktuelle Schema geändert ist:
			if (mbCurFileChanged)
			{
				// With unsaved changes the user only gets this notice. The method returns without
				// offering to switch the profile's scheme.
				mUI.MsgBoxWithProgramTitle(mUI.Res(6346, "Das aktuelle Farbschema wurde geändert - bitte klicken Sie zuerst auf 'Speichern' oder 'Verwerfen'!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return;
			}

			// Falls das bearbeitete Schema nicht das aktuell verwendete ist:
			if (gV.StrHasContent(vsFile) ? mSession.mUser.msColorsFileCapt != vsFile : gV.StrHasContent(mSession.mUser.msColorsFileCapt))
			{
				// The prompt appears when the edited scheme differs from the profile's. If vsFile
				// has content, that means the two captions differ. If vsFile is empty, it means
				// the profile's caption still has content.
				switch (gM.OS.MsgBox
				(
					gV.Tx(mUI.Res(6347, "Möchten Sie die Farbgebung (unter Ihrem Anwenderkürzel) auf das zuletzt bearbeitete Farbschema '~1' umstellen?"), vsFile),
					mUI.Res(6348, "Farbschema verwenden?"),
					cOS.MessageBoxButtons.YesNoCancel,
					cOS.MessageBoxDefaultButton.Button1)
				)
				{
					// Only Yes writes vsFile into the profile. No and Cancel leave the profile as
					// it is, and the method returns in every case.
					case cOS.DialogResult.Yes:
						mSession.mUser.msColorsFileCapt = vsFile;
						break;
					case cOS.DialogResult.Cancel: 
						break;
				}
				return;
			}
		}
		#endregion 
		//========================================================================
		#region 葉[LvwColors_DrawSubItem]
		/// <summary>Zeichnet ein Subitem der Farbliste im uColors-Formular.</summary>
		public uColors.nDrawSubItemResult LvwColors_DrawSubItem(Graphics g, int vjItem, bool vbIsItemSelected, int vjColumnIndex, Rectangle vrecBounds, bool vbSortByHue, bool vbShowingRGB, bool vbShowingHSB)
		{
			// An index outside 0..miItemCount-1 is reported as done, so the caller paints nothing
			// for it.
			if (!IsValidItemIndex(vjItem))
			{
				return uColors.nDrawSubItemResult.DrawDone;
			}

			// Spalte des zweiten Farbfeldes ermitteln:
			int iColorSubItemX = 0;
			// The second swatch is the last column. It has index 4 when both RGB and HSB text are
			// shown and 3 when one of them is. With neither it is -2, which no column index
			// matches, so only column 0 gets a swatch. This must match the column layout built in
			// LvwColors_RetrieveVirtualItem.
			if (vbShowingRGB && vbShowingHSB)
			{
				iColorSubItemX = 4;
			}
			else if (vbShowingRGB || vbShowingHSB)
			{
				iColorSubItemX = 3;
			}
			else
			{
				iColorSubItemX = 0 - 2;
			}
			cColors.nType meType = meColorOfItem[vjItem];

			// Farbfelder füllen:
			if (vjColumnIndex == 0 || vjColumnIndex == iColorSubItemX)
			{
				// Swatch cells are filled with the color's current session value, so an edit shows
				// as soon as the row is redrawn.
				SolidBrush brs = new SolidBrush(mSession.mColors.Col(meType));
				g.FillRectangle(brs, vrecBounds);
				brs.Dispose();
				return uColors.nDrawSubItemResult.DrawDone;
			}
			// Only the name column (1) gets special handling. The RGB and HSB text columns keep
			// default drawing.
			if (vjColumnIndex != 1)
			{
				return uColors.nDrawSubItemResult.DrawDefault;
			}

			// Gehört das vorherige Item zur selben Farbe (bzw. bei Sortierung nach Kategorie zur
			// selben Kategorie), dann wird der Name normal gezeichnet:
			if (vbSortByHue && vjItem > 0 && cColors.RGBIsEqual(mSession.mColors.Col(meType), mSession.mColors.Col(meColorOfItem[vjItem - 1])))
			{
				// The name cell gets a background only on the first row of a run. When sorted by
				// hue, a run is consecutive rows with equal RGB values. Otherwise it is
				// consecutive rows of the same category. Row 0 always starts a run.
				return uColors.nDrawSubItemResult.DrawDefault;
			}
			else if (!vbSortByHue && vjItem > 0 && cColors.Category(meType) == cColors.Category(meColorOfItem[vjItem - 1]))
			{
				return uColors.nDrawSubItemResult.DrawDefault;
			}

			// Selected rows keep the list's own selection look even when they start a run.
			if (vbIsItemSelected)
			{
				return uColors.nDrawSubItemResult.DrawDefault;
			}
			// The run-start background blends the system window color with the window text color
			// at ratio 0.2. The caller then draws only the text over it.
			SolidBrush brs2 = new SolidBrush(cColors.ColTransition(mSession.mColors.Col(cColors.nType.SystemWindow), mSession.mColors.Col(cColors.nType.SystemWindowText), mfHAPI_RESULT_RATIO));
			g.FillRectangle(brs2, vrecBounds);
			brs2.Dispose();
			return uColors.nDrawSubItemResult.DrawTextOnly;
		}
		/// <summary>
		/// Tells the owner-draw caller what is left to do. DrawDefault lets the list draw the cell
		/// itself. DrawTextOnly means the background is painted and only the text is missing.
		/// DrawDone means the cell is finished.
		/// </summary>
		public enum nDrawSubItemResult
		{
			DrawDefault, DrawTextOnly, DrawDone
		}
		#endregion 
		//========================================================================
		#region 葉[nExample]
		public enum nExample
		{
			/// <summary>
			/// None means no sample picture. In each Cross and Search group, the number selects the
			/// cell shape in PrepareExampleCross: 4 square, 6 hexagon, 8 octagon.
			/// </summary>
			None = 0,
			Frame = 1,
			Controls = 2,
			VEntry = 3,
			HapiResult = 4,
			Connect = 5,
			CrossField4 = 6,
			CrossField6 = 7,
			CrossField8 = 8,
			SearchField4 = 9,
			SearchField6 = 10,
			SearchField8 = 11,
			MemoCards = 12,
			EvalDiaMis = 13,
			EvalDiaTime = 14,
			PrintCardDraft = 15,
			PrintListDraft = 16,
			PrintListRow = 17,
			SysLearn = 18,
			SysTut = 19,
			Exam = 20,
			IpaExamples = 21
		}
		#endregion 
		//========================================================================
		#region 葉[DisplayDifferentExample]
		public bool DisplayDifferentExample(uColors.nExample veCurExample, uColors.nExample veNewExample)
		{
			// Im Anfangszustand muss die neue Anzeige immer erfolgen:
			if (veNewExample == uColors.nExample.None) return true;

			// Keine Aktualisierung erforderlich:
			if (veNewExample == veCurExample) return false;

			// Switching to CrossField4 returns false while any crossword or search-field sample is
			// on screen, so the displayed puzzle is kept. For example, current SearchField6 and
			// new CrossField4 give false. The other Cross and Search variants, as the new sample,
			// reach the final true.
			if (veNewExample == uColors.nExample.CrossField4)
			{
				switch (veCurExample)
				{
					case uColors.nExample.CrossField4:
					case uColors.nExample.CrossField6:
					case uColors.nExample.CrossField8:
					case uColors.nExample.SearchField4:
					case uColors.nExample.SearchField6:
					case uColors.nExample.SearchField8:
						return false;
					default:
						return true;
				}
			}

			// Diagramme
			if (veNewExample == uColors.nExample.EvalDiaMis || veNewExample == uColors.nExample.EvalDiaTime)
			{
				// Both diagram samples count as one, so switching between EvalDiaMis and
				// EvalDiaTime returns false.
				if (veCurExample == uColors.nExample.EvalDiaMis || veCurExample == uColors.nExample.EvalDiaTime)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			// Any other change needs a new display.
			return true;
		}
		#endregion 
		//========================================================================
		#region 葉[LvwColors_RetrieveVirtualItem]
		/// <summary>Liefert die Texte eines gegebenen Items des lvwColors.</summary>
		public string[] LvwColors_RetrieveVirtualItem(int vjItem, bool vbShowingRGB, bool vbShowingHSB)
		{
			// An invalid row returns null instead of an array.
			if (!IsValidItemIndex(vjItem))
			{
				return null;
			}

			// RGB-Werte holen:
			cColors.nType meType = meColorOfItem[vjItem];
			Color color = mSession.mColors.Col(meType);
			string sColorName = cColors.Name(meType, mUI);
			// Each channel is padded by Format so the columns line up. For example, R = 5 becomes
			// four spaces followed by 5.
			string sRGB = gV.Tx("~1, ~2, ~3", Format(color.R), Format(color.G), Format(color.B));

			// HSB-Werte holen:
			string sHSB = gV.Tx("~1, ~2, ~3", Format(Convert.ToInt32(color.GetHue() / 360F * 240F)), Format(Convert.ToInt32(color.GetSaturation() * 240F)), Format(Convert.ToInt32(color.GetBrightness() * 240F)));

			// Spalten je nach angezeigten Werten zusammenstellen, die letzte Spalte ist das zweite Farbfeld:
			string sIco = "";
			// HSB is scaled to 0..240: hue from 0..360 degrees, saturation and brightness from
			// 0..1. For example, hue 180 gives 120 and saturation 0.5 gives 120. The trailing
			// empty entry is the second swatch column, whose index LvwColors_DrawSubItem computes
			// the same way.
			if (vbShowingRGB && vbShowingHSB)
			{
				return new string[]{sIco, sColorName, sRGB, sHSB, sIco};
			}
			else if (vbShowingRGB)
			{
				return new string[]{sIco, sColorName, sRGB, sIco};
			}
			else if (vbShowingHSB)
			{
				return new string[]{sIco, sColorName, sHSB, sIco};
			}
			else
			{
				return new string[]{sIco, sColorName};
			}
		}
		//------------------------------------------------------------------------
		/// <summary>Liefert die gegebene Zahl mit vorangestellten Leerzeichen, damit die Zahlen bündig stehen.</summary>
		private static string Format(int viNum)
		{
			// Pads values to the width of a three-digit number. One-digit values get four spaces
			// and two-digit values get two, so 7 becomes '    7', 42 becomes '  42', and 255 is
			// returned unchanged.
			if (viNum < 10)
			{
				return "    " + gV.DataStr(viNum);
			}
			else if (viNum < 100)
			{
				return "  " + gV.DataStr(viNum);
			}
			else
			{
				return gV.DataStr(viNum);
			}
		} 
		#endregion 
		//========================================================================
		#region 葉[IsValidItemIndex]
		private bool IsValidItemIndex(int vjItem)
		{
			// Valid rows are those of the list last built by RefreshColorList2. Before the first
			// build miItemCount is 0, so every index is rejected.
			return (vjItem >= 0 && vjItem < miItemCount);
		}

		/// <summary>
		/// Returns the color type shown in a row, or None for an invalid index.
		/// </summary>
		public cColors.nType CurColorType(int vjItem)
		{
			if (!IsValidItemIndex(vjItem))
			{
				return cColors.nType.None;
			}
			return meColorOfItem[vjItem];
		}
		#endregion 
		//========================================================================
		#region 葉[CmdChangeColor]
		public cChangeColorResult CmdChangeColor(bool vbChangeIdenticalColors, int vjItem)
		{
			// Returns null for an invalid row or when the dialog is cancelled. In both cases
			// nothing is changed or logged.
			if (!IsValidItemIndex(vjItem))
			{
				return null;
			}

			cColors.nType meType = meColorOfItem[vjItem];

			cOS.cColorDialogResult ColorDialogResult = gM.OS.ShowColorDialog(mSession.mColors.Col(meType), true, true, true, false);
			if (!ColorDialogResult.OK)
			{
				return null;
			}

			// The main change opens a new undo step, since vbNewStep defaults to true. The
			// dependent changes below join that step, so a single undo reverts them together.
			AddUndo(meType, mSession.mColors.Col(meType), ColorDialogResult.Color);
			mSession.mColors.SetCol(meType, ColorDialogResult.Color);

			// Alle anderen Einträge, die in den Vorgaben die gleiche Farbe haben, nun ebenso neu einstellen:
			if (!vbChangeIdenticalColors)
			{
				// Without the identical-colors option only the edited row needs redrawing.
				return new cChangeColorResult(vjItem, vjItem);
			}

			int min = vjItem;
			int max = vjItem;

			// Matching uses the reference scheme. Every other type whose preference color equals
			// the edited type's preference color gets the new color, even if the user had already
			// changed it to something else.
			int i = (int)meType;
			Color oldColor = mColorsPref.Col(meType);

			// Scans type numbers 1..299, skipping the edited type. Each match is logged without
			// opening a new step and then applied.
			for (int j1 = 1; j1 <= 299; j1 ++)
			{
				if (j1 != i && cColors.RGBIsEqual(oldColor, mColorsPref.Col((cColors.nType)j1)))
				{
					cColors.nType meType2 = (cColors.nType)j1;
					AddUndo(meType2, mSession.mColors.Col(meType2), ColorDialogResult.Color, false);
					mSession.mColors.SetCol(meType2, ColorDialogResult.Color);
					// A type that is not listed has -1 here and does not widen the range. For
					// example, edited row 5 plus matches in rows 2 and 9 give a redraw range of
					// 2..9.
					int k2 = mjItemOfColor[j1];
					if (k2 >= 0)
					{
						min = Math.Min(min, k2);
						max = Math.Max(max, k2);
					}
				}
			}
			return new cChangeColorResult(min, max);
		}
		//------------------------------------------------------------------------
		public class cChangeColorResult
		{
			/// <summary>
			/// Inclusive row range to redraw. TransferColors2 marks all rows with int.MaxValue as
			/// the maximum. When no selected row is valid it leaves the minimum at int.MaxValue, so
			/// RedrawSomeItems is false.
			/// </summary>
			public int RedrawItemMin
			{
				get;
				private set;
			}
			public int RedrawItemMax
			{
				get;
				private set;
			}
			/// <summary>
			/// True for the result TransferColors2 returns after copying every color.
			/// </summary>
			public bool RedrawAllItems
			{
				get
				{
					return RedrawItemMax == int.MaxValue;
				}
			}
			public bool RedrawSomeItems
			{
				get
				{
					return RedrawItemMin < int.MaxValue;
				}
			}
			internal cChangeColorResult(int viRedrawItemMin, int viRedrawItemMax)
			{
				RedrawItemMin = viRedrawItemMin;
				RedrawItemMax = viRedrawItemMax;
			}
		}
		#endregion 
		//========================================================================
		#region 葉[cCompareByHSB]
		class cCompareByHSB : IComparer<cColors.nType>
		{
			/// <summary>
			/// Scheme the compared types are looked up in. RefreshColorList2 passes the session
			/// scheme, so the order reflects the current edits.
			/// </summary>
			private cColors mColors;
			internal cCompareByHSB(cColors vColors)
			{
				mColors = vColors;
			}
			/// <summary>
			/// Orders by hue, then saturation, then brightness, each ascending. Two colors with hue
			/// 120 are ordered by saturation, 0.3 before 0.7. Grays have hue 0, so they sort among
			/// the first hues with saturation 0. Equal values in all three give 0.
			/// </summary>
			public int Compare(cColors.nType x, cColors.nType y)
			{
				Color color = mColors.Col(x);
				Color color2 = mColors.Col(y);
				float h = color.GetHue();
				float h2 = color2.GetHue();
				if (h < h2)
				{
					return -1;
				}
				if (h > h2)
				{
					return 1;
				}
				h = color.GetSaturation();
				h2 = color2.GetSaturation();
				if (h < h2)
				{
					return -1;
				}
				if (h > h2)
				{
					return 1;
				}
				h = color.GetBrightness();
				h2 = color2.GetBrightness();

				if (h < h2)
				{
					return -1;
				}

				if (h > h2)
				{
					return 1;
				}
				return 0;
			}
		} 
		#endregion 
		//========================================================================
		#region 葉[PrepareExample]
		public void PrepareExample(uColors.nExample veExample, Size vsizPicExampleClient)
		{
			// Builds the model data for the chosen sample. RefreshExample2 and PicExample_Paint
			// rely on the objects built here. Most builders create their objects on the first call
			// and reuse them. The VEntry sample is rebuilt on every call, and the puzzle field is
			// recalculated on every call from cached queries.
			switch (veExample)
			{
				case uColors.nExample.SysLearn:
					PrepareExampleSysLearn();
					break;
				case uColors.nExample.SysTut:
					PrepareExampleSysTut();
					break;
				case uColors.nExample.VEntry:
					PrepareExampleVEntry();
					break;
				case uColors.nExample.HapiResult: 
					PrepareExampleHapiResult();
					break;
				case uColors.nExample.CrossField4:
				case uColors.nExample.CrossField6:
				case uColors.nExample.CrossField8:
				case uColors.nExample.SearchField4:
				case uColors.nExample.SearchField6:
				case uColors.nExample.SearchField8:
					PrepareExampleCross(veExample, vsizPicExampleClient);
					break;
				case uColors.nExample.MemoCards: 
					PrepareExampleMemoCards();
					break;
				case uColors.nExample.EvalDiaMis: 
					
					PrepareExampleEvalDiaMis(vsizPicExampleClient);
					break;
				case uColors.nExample.EvalDiaTime: 

					PrepareExampleEvalDiaTime(vsizPicExampleClient);
					break;
				case uColors.nExample.PrintCardDraft: 
					PrepareExamplePrintCard();
					break;
				case uColors.nExample.PrintListDraft:
				case uColors.nExample.PrintListRow: 
					PrepareExamplePrintList();
					break;
				case uColors.nExample.IpaExamples:
					PrepareExampleIpa();
					break;
				// These samples prepare nothing here. Connect is drawn straight from fixed values
				// in PicExample_Paint, and the exam sample is set up in RefreshExample2.
				case uColors.nExample.None:
				case uColors.nExample.Frame:
				case uColors.nExample.Controls:
				case uColors.nExample.Connect:
				case uColors.nExample.Exam:
					break;
				default: 
					gM.UnexpectedCase("");
					break;
			}
		}
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleSysLearn]
		private cSys mSysLearn;
		private cGraphState mGraphStateLearn;
		/// <summary>
		/// Copies the session's learning system ValidSys(7) and estimates its graph state, each
		/// once. The counters at index 0 and at miNBox + 1 are then overwritten with 24 and 16.
		/// Both objects persist, so later calls only set them visible again.
		/// </summary>
		private void PrepareExampleSysLearn()
		{
			if (mSysLearn == null)
			{
				mSysLearn = new cSys(gM.nSysType.Learn);
				mSysLearn.CopyFrom(mSession.mLearnSystems.ValidSys(7));
			}
			if (mGraphStateLearn == null)
			{
				mGraphStateLearn = new cGraphState();
				mGraphStateLearn.Estimate(mSysLearn, gM.nSysType.Learn, false, false, 30, 0);
				mGraphStateLearn.miVocCount[0] = 24;
				mGraphStateLearn.miVocCount[mSysLearn.miNBox + 1] = 16;
			}
			mGraphStateLearn.Visible = true;
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleSysTut]
		private cSys mSysTut;
		private cGraphState mGraphStateTut;
		/// <summary>
		/// Same pattern for the tutor system, using ValidSys(6). The mark counters of boxes 1 and 2
		/// are taken as 60% and 40% of box 1's count, so a box 1 holding 50 gives 30 and 20.
		/// </summary>
		private void PrepareExampleSysTut()
		{
			if (mSysTut == null)
			{
				mSysTut = new cSys(gM.nSysType.Tut);
				mSysTut.CopyFrom(mSession.mTutSystems.ValidSys(6));
			}
			if (mGraphStateTut == null)
			{
				mGraphStateTut = new cGraphState();
				mGraphStateTut.Estimate(mSysTut, gM.nSysType.Tut, false, false, 30, 20);
				mGraphStateTut.miVocCount[0] = 136;
				mGraphStateTut.miVocCount[mSysTut.miNBox + 1] = 42;
				mGraphStateTut.miVocMarkCount[1] = Convert.ToInt32(mGraphStateTut.miVocCount[1] * 0.6);
				mGraphStateTut.miVocMarkCount[2] = Convert.ToInt32(mGraphStateTut.miVocCount[1] * 0.4);
			}
			mGraphStateTut.Visible = true;
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleVEntry]
		cStys mStys;
		cVP mVP;
		/// <summary>
		/// Assigned by New2. PrepareExampleVEntry gives it a new VP and new layout arguments on
		/// each call.
		/// </summary>
		cVDispUI mVDisp;
		VP.cFillIns mFillIns;
		/// <summary>
		/// Rebuilds the sample entry on every call. A new VP is attached to the display and fresh
		/// layout arguments are set. An entry is built with one word, six forms in pairs separated
		/// by Tab bits, and two phrases, then composed for the question side. The fill-ins and
		/// styles objects are created only once and shared with later calls.
		/// </summary>
		private void PrepareExampleVEntry()
		{
			// VP aufbereiten:
			mVP = new cVP();
			mVDisp.VP = mVP;
			mVP.Initialize(mSession, null, cPicStyle.nType.Training);

			mVDisp.LayoutArgs = new VP.cVPLayoutArgs(gM.nCT.QU);

			mVDisp.LayoutArgs.SetInsetEntryViewer();
			mVDisp.LayoutArgs.SetAlignmentEntryViewer(1.5F);

			if (mFillIns == null)
			{
				mFillIns = new VP.cFillIns(null);
			}

			if (mStys == null)
			{
				// The styles object is shared by the VEntry, puzzle and print-list samples, so
				// whichever of them runs first creates it.
				mStys = new cStys();
				mStys.SetPrefs();
			}

			// Beispieleintrag aufbauen:
			cVEntry vocVoc = new cVEntry(1);
			vocVoc.BuildAddWrd(cVLin.nType.Normal, new cVBits(), new cVBits("laudare", "0"));

			cVBits voTam1 = new cVBits("*>>Sg>Pl*>1.>", "0", "*", "", ">");
			vocVoc.BuildAddWrd(cVLin.nType.Form, voTam1, new cVBits("laudo", "0"));
			vocVoc.BuildAddWrd(cVLin.nType.Form, new cVBits(cVBit.nSpecial.Tab), new cVBits("laudamus", "0"));

			voTam1 = new cVBits("*>2.>", "0", "*", "", ">");
			vocVoc.BuildAddWrd(cVLin.nType.Form, voTam1, new cVBits("laudas", "0"));
			vocVoc.BuildAddWrd(cVLin.nType.Form, new cVBits(cVBit.nSpecial.Tab), new cVBits("laudatis", "0"));

			voTam1 = new cVBits("*>3.>", "0", "*", "", ">");
			vocVoc.BuildAddWrd(cVLin.nType.Form, voTam1, new cVBits("laudat", "0"));
			vocVoc.BuildAddWrd(cVLin.nType.Form, new cVBits(cVBit.nSpecial.Tab), new cVBits("laudant", "0"));

			cVBits voPhrase = new cVBits("Veni, ", "0");
			voPhrase.AddOrAppendText("vidi", "0");
			voPhrase.AddOrAppendText(", vici.", "0", -1);
			vocVoc.BuildAddPhr(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), voPhrase);

			voPhrase = new cVBits();
			voPhrase.AddOrAppendText("Errare", "0", 0);
			voPhrase.AddOrAppendText(" humanum est.", "0", -1);
			vocVoc.BuildAddPhr(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), voPhrase);

			// The entry and the fill-ins are attached before Compose, which works on mVP.VEntry
			// and is asked to create fill-ins through nGapWizard.CreateFillIns.
			mVP.VEntry = vocVoc;
			mVP.FillIns = mFillIns;

			// Format zusammenstellen und Eintrag aufbereiten:
			cVPComposeFormat pComposeFormat = new cVPComposeFormat();
			pComposeFormat.SetLinMainForTrain(mVP.VEntry, "2232323", "22");
			pComposeFormat.SetLinAddForTrain(mStys);
			pComposeFormat.SetLinMediaForTrain(false, false, false, true, mStys);
			pComposeFormat.SetGapStyle(true, true, cVP.nGapCont.Solution, cVP.nGapStyle.Block, "", "");
			pComposeFormat.SetMedStyle(true, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
			// Composes for the question side (gM.nCT.QU), the same side used for layout in
			// RefreshExample2 and for painting in PicExample_Paint.
			mVP.Compose(gM.nCT.QU, pComposeFormat, cVP.nGapWizard.CreateFillIns, 0, gM.nAbfCont.FormOrGap, false, mUI);
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleHapiResult]
		cHapiResult mHapiResult_HAPI;
		/// <summary>
		/// Builds a fixed result once: three words and seven phones with constant numbers, a total
		/// of 95 and no wave file. The data never changes, so repeated paints differ only by the
		/// current colors.
		/// </summary>
		private void PrepareExampleHapiResult()
		{
			if (mHapiResult_HAPI == null)
			{
				mHapiResult_HAPI = new cHapiResult();
				mHapiResult_HAPI.AddWord("on", 1, 1, 1, 89, 110, 380, 0, 1);
				mHapiResult_HAPI.AddWord("the", 1, 2, 2, 82, 380, 510, 2, 3);
				mHapiResult_HAPI.AddWord("dot", 1, 3, 1, 61, 510, 960, 0, 2);

				mHapiResult_HAPI.AddPhon("oh", "ɒ", "o", 82, 110, 250, 1);
				mHapiResult_HAPI.AddPhon("n", "n", "n", 97, 250, 380, 1);
				mHapiResult_HAPI.AddPhon("dh", "ð", "dh", 94, 380, 409, 2);
				mHapiResult_HAPI.AddPhon("ih", "ə", "i", 71, 409, 510, 2);
				mHapiResult_HAPI.AddPhon("d", "d", "d", 22, 510, 589, 3);
				mHapiResult_HAPI.AddPhon("oh", "ɒ", "o", 63, 589, 740, 3);
				mHapiResult_HAPI.AddPhon("t", "t", "t", 99, 740, 960, 3);

				mHapiResult_HAPI.miTotalQual = 95;
				mHapiResult_HAPI.mWavFile = null;
			}
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleCross]
		cUnitCross mUnitOpt;
		cCrossDisplay mCrossDisplay;

		cAbfs mAbfs;
		cCrossAbfs mCAbfs;

		private void PrepareExampleCross(uColors.nExample veExample, Size vsizPicExampleClient)
		{
			// The puzzle paint in PicExample_Paint and the display calculation in RefreshExample2
			// both need the shared styles object.
			if (mStys == null)
			{
				mStys = new cStys();
				mStys.SetPrefs();
			}

			// Feldgröße für die Beispielanzeige berechnen:
			int iFieldSizeY = gV.DivRound(miCROSS_FIELD_SIZE_X * vsizPicExampleClient.Height, vsizPicExampleClient.Width);

			// Abfragen erzeugen, falls noch keine vorhanden sind:
			if (mCAbfs == null)
			{
				// Twenty-six fixed words become queries numbered 1..26, and slot 0 of mCAbf is not
				// filled. The fourth constructor argument is a NUL-filled string as long as the
				// word. The queries are built only once, so every later call rebuilds the puzzle
				// from the same words.
				string[] vsArrayOfMessage = {"Amsterdam", "Baltimore", "Casablanca", "Danemark", "Edison", "Florida", "Gallipoli", "Havana", "Italia", "Jérusalem", "Kilogramme", "Liverpool", "Madagaskar", "New York", "Oslo", "Paris", "Québec", "Roma", "Santiago", "Tripoli", "Upsala", "Valencia", "Washington", "Xanthippe", "Yokohama", "Zürich"};
				mAbfs = new cAbfs();
				mCAbfs = new cCrossAbfs();
				mCAbfs.ReDimCAbf(26);
				for (int i1 = 1; i1 <= 26; i1 ++)
				{
					mAbfs.AddNew();
					string s1 = vsArrayOfMessage[i1 - 1];
					mCAbfs.mCAbf[i1] = new cCrossAbf(i1, 0, s1, new string('\0', s1.Length), "", i1, "");
				}
				mCAbfs.miNCAbf = mAbfs.Count;
			}

			// Feld für die Anzeige ausrechnen:
			gM.nTT eCrossTT = gM.nTT.None;
			// The variant selects the training type, Cross or Search. The switch below selects the
			// cell shape.
			switch (veExample)
			{
				case uColors.nExample.CrossField4:
				case uColors.nExample.CrossField6:
				case uColors.nExample.CrossField8:
				{ 
					eCrossTT = gM.nTT.Cross;
					break;
				}
				case uColors.nExample.SearchField4:
				case uColors.nExample.SearchField6:
				case uColors.nExample.SearchField8:
				{ 
					eCrossTT = gM.nTT.Search;
					break;
				}
				default: 
					gM.UnexpectedCase("");
					break;
			}

			cCrossField.nType ePuzzleFieldForm = cCrossField.nType.Square;
			switch (veExample)
			{
				case uColors.nExample.CrossField4:
				case uColors.nExample.SearchField4:
				{ 
					ePuzzleFieldForm = cCrossField.nType.Square;
					break;
				}
				case uColors.nExample.CrossField6:
				case uColors.nExample.SearchField6:
				{ 
					ePuzzleFieldForm = cCrossField.nType.Hexagon;
					break;
				}
				case uColors.nExample.CrossField8:
				case uColors.nExample.SearchField8:
				{ 
					ePuzzleFieldForm = cCrossField.nType.Octagon;
					break;
				}
				default: 
					gM.UnexpectedCase("");
					break;
			}

			// The option object is kept, but every field that matters is reset on each call.
			// Switching variants therefore changes type, shape and size without stale values.
			if (mUnitOpt == null)
			{
				mUnitOpt = new cUnitCross();
			}
			mUnitOpt.meTrainType = eCrossTT;
			mUnitOpt.mbHideTextQU = false;
			mUnitOpt.mbHideTextAN = false;
			mUnitOpt.mePuzzleFieldForm = ePuzzleFieldForm;
			mUnitOpt.mbPuzzleUseAll = false;
			mUnitOpt.miPuzzleFieldSizeX = miCROSS_FIELD_SIZE_X;
			mUnitOpt.miPuzzleFieldSizeY = iFieldSizeY;
			mUnitOpt.mbPuzzleCapitals = true;
			mUnitOpt.mbPuzzleReverse = false;
			mUnitOpt.mbPuzzleStyleSens = false;
			mUnitOpt.mbPuzzleAllowTwins = false;
			mUnitOpt.mbPuzzleCutComma = false;
			mUnitOpt.mAbfs = mAbfs;

			// Recalculates the field from the cached queries, passing the height-to-width ratio,
			// for example 15 / 20 = 0.75 for a 400×300 picture. The query positions read below
			// come from the queries after this call.
			mUnitOpt.mField.Calculate(null, mUI, null, mUnitOpt, mCAbfs, (float)iFieldSizeY / miCROSS_FIELD_SIZE_X, 0, 0, miCROSS_FIELD_SIZE_X);

			// Felder füllen:
			cCrossPos vocP = new cCrossPos();
			int jCurrent = 0;
			// Seeded with 1, so every rebuild fills in the same queries. Query 1 is always filled
			// in; each other query is filled in when its draw is at least 0.25, about three times
			// in four.
			System.Random rndCross = new System.Random(1);

			cCrossField fdCross = mUnitOpt.mField;
			for (int j1 = 1; j1 <= 26; j1 ++)
			{
				if (j1 <= 1 || rndCross.NextDouble() >= 0.25)
				{
					cCrossAbf cAbf = mCAbfs.mCAbf[j1];
					vocP.SetValues(cAbf.miPosX, cAbf.miPosY);

					// Die Abfrage ist nicht Bestandteil des Kreuzworträtsels
					if (vocP.X <= 0 || vocP.Y <= 0)
					{
						// A query without a field position (X or Y not above 0) is not in the
						// puzzle. It is only flagged as written.
						cAbf.mbWritten = true;
						continue;
					}

					// Die Abfrage ist Bestandteil des Kreuzworträtsels
					for (int i2 = 0; i2 < cAbf.miLen; i2 ++)
					{
						// Crossword cells get their solution text. A search field instead gets a
						// single bridge covering the whole word, written once at the word's first
						// cell.
						if (eCrossTT == gM.nTT.Cross)
						{
							fdCross.SetFieldText(vocP, fdCross.GetFieldSolution(vocP));
						}
						else
						{
							if (i2 == 0)
							{
								fdCross.mSys[3].WriteBridge(vocP.X, vocP.Y, cAbf.miDx, cAbf.miDy, cAbf.miLen);
							}
						}

						// Das erste eingetragene Wort erhält den Cursor und wird hervorgehoben:
						if (jCurrent == 0 || jCurrent == j1)
						{
							// The first query filled in becomes the current one. Its first cell
							// gets the cursor and its other cells are highlighted. jCurrent then
							// keeps its number, so later queries skip this block.
							if (i2 == 0)
							{
								fdCross.SetFieldStatus(vocP, cCrossField.nStatus.Cursor);
							}
							else
							{
								fdCross.SetFieldStatus(vocP, cCrossField.nStatus.Highlight);
							}
							jCurrent = j1;
						}
						// Steps to the next cell in the query's direction. After the loop vocP
						// lies one cell past the last one.
						vocP.Add(cAbf.miDx, cAbf.miDy);
					}
					cAbf.mbWritten = true;
				}
			}

			// Cursor erhält immer das Bezugselement, das in die linke obere Ecke plaziert wird:
			if (eCrossTT == gM.nTT.Cross)
			{
				// For crosswords, vocP is reused: the position PositionTopLeft gives it also
				// receives cursor status.
				fdCross.PositionTopLeft(vocP);
				fdCross.SetFieldStatus(vocP, cCrossField.nStatus.Cursor);
			}

			// Anzeige ggf. anlegen:
			if (mCrossDisplay == null)
			{
				// The display object is created once. Its layout is calculated in RefreshExample2,
				// not here.
				mCrossDisplay = new cCrossDisplay();
			}

			gM.OS.CursorSetDefault();
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleMemoCards]
		cMemoCard[] mMemoCard;
		/// <summary>
		/// Built once: 24 cards stored at indices 1..24, with slot 0 left empty. Positions run row
		/// by row, so loop index 13 is column 13 % 6 = 1, row 2, and is stored at slot 14. The
		/// random generator is seeded with 1, so the layout is the same every time.
		/// </summary>
		private void PrepareExampleMemoCards()
		{
			if (mMemoCard != null)
			{
				return;
			}

			int iNCards = miMEMO_CARDS_X * miMEMO_CARDS_Y;
			mMemoCard = new cMemoCard[iNCards + 1];

			System.Random rndMemo = new System.Random(1);

			for (int i1 = 0; i1 < iNCards; i1 ++)
			{
				cMemoCard poCard = new cMemoCard();
				// Each card draws its part first, so the sequence of random draws, and with it the
				// layout, depends on this order.
				poCard.mjPart = (rndMemo.NextDouble() < 0.5) ? 0 : 1;
				poCard.mjPosX = i1 % miMEMO_CARDS_X;
				poCard.mjPosY = gV.DivFloor(i1, miMEMO_CARDS_X);
				poCard.meState = cMemoCard.nState.Normal;

				// Zwei Karten sind bereits aufgedeckt und richtig zugeordnet, einige sind entfernt:
				if (i1 == Convert.ToInt32(iNCards * 0.25) || i1 == Convert.ToInt32(iNCards * 0.8))
				{
					// Loop indices Convert.ToInt32(24 × 0.25) = 6 and Convert.ToInt32(24 × 0.8) =
					// 19 (from 19.2) are shown turned and right. Only the other cards draw again,
					// and each becomes invisible with probability 0.2.
					poCard.meState = cMemoCard.nState.TurnedAndRight;
				}
				else
				{
					if (rndMemo.NextDouble() < 0.2)
					{
						poCard.meState = cMemoCard.nState.Invisible;
					}
				}

				mMemoCard[i1 + 1] = poCard;
			}
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleEvalDiaMis]
		cDia mDiaMis;
		/// <summary>
		/// Created on the first call only, so it keeps the canvas size passed on that call.
		/// </summary>
		private void PrepareExampleEvalDiaMis(Size vsizPicExampleClient)
		{
			if (mDiaMis != null)
			{
				return;
			}

			mDiaMis = new cDia(cDia.nSkalXType.Perc, 0.15, 0.82, 0.83, 0.8, 1);
			mDiaMis.SkalX = new cDiaSkalX(-5F, 105F, 0F, 10F, 0F, 20F, 0.04);
			mDiaMis.SkalY = new cDiaSkalY(11F, 1F, 5F);
			mDiaMis.SetCanvasSize(vsizPicExampleClient);

			// Eight bars at x = 10, 20, …, 80 with heights 7, 3, 6, 8, 4, 9, 3, 1.
			float[] vrAnz = {7F, 3F, 6F, 8F, 4F, 9F, 3F, 1F};
			int x = 0;
			foreach (float y in vrAnz)
			{
				x += 10;
				mDiaMis.SetData(x, y);
			}
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleEvalDiaTime]
		cDia mDiaTime;
		/// <summary>
		/// Created once on a numeric axis, keeping the first canvas size. Eight (time, count) pairs
		/// come from two parallel arrays, the loop uses the length of vrWrtTime for both, and
		/// BlurCurve runs after all points are set.
		/// </summary>
		private void PrepareExampleEvalDiaTime(Size vsizPicExampleClient)
		{
			if (mDiaTime != null)
			{
				return;
			}

			mDiaTime = new cDia(cDia.nSkalXType.Num, 0.15, 0.82, 0.83, 0.8, 1);
			mDiaTime.SkalX = new cDiaSkalX(-50F, 2350F, 100F, 500F, 10);
			mDiaTime.SkalY = new cDiaSkalY(16F, 1F, 5F);
			mDiaTime.SetCanvasSize(vsizPicExampleClient);

			int[] vrWrtTime = {330, 400, 650, 1220, 1360, 1550, 1840, 2050};
			float[] vrWrtAnz = {5F, 3F, 6F, 7F, 4F, 5F, 2F, 1F};

			for (int i1 = 0; i1 < vrWrtTime.Length; i1 ++)
			{
				mDiaTime.SetData(vrWrtTime[i1], vrWrtAnz[i1]);
			}
			mDiaTime.BlurCurve();
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExamplePrintCard]
		cPrintCardOpt mPrintCardOpt;
		/// <summary>
		/// Print card options are read from the preferences once and kept.
		/// </summary>
		private void PrepareExamplePrintCard()
		{
			if (mPrintCardOpt == null)
			{
				mPrintCardOpt = new cPrintCardOpt();
				mPrintCardOpt.SetPrefs();
			}
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExamplePrintList]
		cPrintListOpt mPrintListOpt;

		/// <summary>
		/// The list sample needs the shared styles object as well as its own options from the
		/// preferences. Both are created only when still missing.
		/// </summary>
		private void PrepareExamplePrintList()
		{
			if (mStys == null)
			{
				mStys = new cStys();
				mStys.SetPrefs();
			}
			if (mPrintListOpt == null)
			{
				mPrintListOpt = new cPrintListOpt();
				mPrintListOpt.SetPrefs();
			}
		}
		#endregion 
		//------------------------------------------------------------------------
		#region 葉[PrepareExampleIpa]
		cIpaPhonExamples mIpaPhonExamples;
		/// <summary>
		/// Fetches the phoneme examples again on every call, unlike the other samples, which cache
		/// theirs.
		/// </summary>
		private void PrepareExampleIpa()
		{
			mIpaPhonExamples = gM.mIpa.PhonExamples(cIpa.nLang.Other);
		}
		#endregion 
		//------------------------------------------------------------------------
		#endregion PrepareExample
		//========================================================================
		#region 葉[RefreshExample2]
		public void RefreshExample2(uColors.nExample veExample, Size vsizPicExampleClient)
		{
			// Lays out the prepared samples for the current picture size. The graph UIs are
			// initialized again, and the exam gets a fresh cExamExample with task 36 as current.
			// The VP built by PrepareExampleVEntry is initialized again and laid out. The puzzle
			// display is recalculated with the session's current colors. The remaining samples
			// need no layout here.
			switch (veExample)
			{
				case uColors.nExample.SysLearn:
					mGraphUILearn.Init(mSession, gM.nSysType.Learn, miBOX_COUNT_FOR_FULL_WIDTH, true, true, 3, true);
					return;
				case uColors.nExample.SysTut:
					mGraphUITut.Init(mSession, gM.nSysType.Tut, miBOX_COUNT_FOR_FULL_WIDTH, true, true, 3, true);
					return;
				case uColors.nExample.Exam:
					mExam.Initialize(new cExamExample(), gM.nTT.None, true, mSession.mColors);
					mExam.CurTask = 36;
					return;
				case uColors.nExample.VEntry: 
					mVP.Initialize(mSession, null, cPicStyle.nType.Training);
					mVDisp.Layout(gM.nCT.QU, mVPLayoutScale, false);
					return;
				case uColors.nExample.CrossField4:
				case uColors.nExample.CrossField6:
				case uColors.nExample.CrossField8:
				case uColors.nExample.SearchField4:
				case uColors.nExample.SearchField6:
				case uColors.nExample.SearchField8:
					mCrossDisplay.Calc(mSession.mColors, mStys, mUnitOpt.mField, vsizPicExampleClient);
					return;
				case uColors.nExample.MemoCards:
					RefreshExampleMemoCards(vsizPicExampleClient);
					return;
				case uColors.nExample.None:
				case uColors.nExample.Frame:
				case uColors.nExample.Controls:
				case uColors.nExample.HapiResult:
				case uColors.nExample.Connect:
				case uColors.nExample.EvalDiaMis:
				case uColors.nExample.EvalDiaTime:
				case uColors.nExample.PrintCardDraft:
				case uColors.nExample.PrintListDraft:
				case uColors.nExample.PrintListRow:
				case uColors.nExample.IpaExamples: 
					break;
				default: 
					gM.UnexpectedCase("");
					break;
			}
		} 
		#endregion RefreshExample
		//========================================================================
		#region 葉[RefreshExampleMemoCards]
		private void RefreshExampleMemoCards(Size vsizPicExampleClient)
		{
			// Lays out the 6 × 4 cards in the picture minus cOS.Pix(7) in each direction. The gap
			// w is 0.1000… of a column's width. For example, a local width of 600 gives w = 10 and
			// iOffsetX = DivFloor(600 − 5 × 10, 6), about 91.
			int iLocalWidth = vsizPicExampleClient.Width - cOS.Pix(7);
			int iLocalHeight = vsizPicExampleClient.Height - cOS.Pix(7);
			int w = Convert.ToInt32(0.10000002384185791 * (iLocalWidth / (double)miMEMO_CARDS_X));
			int iOffsetX = 0;
			int iOffsetY = 0;
			for (int i1 = 1; i1 <= miMEMO_CARDS_X * miMEMO_CARDS_Y; i1 ++)
			{
				cMemoCard poCard = mMemoCard[i1];

				// Offset anpassen
				iOffsetX = gV.DivFloor(iLocalWidth - (miMEMO_CARDS_X - 1) * w, miMEMO_CARDS_X);
				// The step is card size plus gap. A card's frame starts at cOS.Pix(4) plus its
				// column or row times the step. Its inner rectangle is inset by cOS.Pix(2) on each
				// side and is cOS.Pix(4) smaller.
				int iStepX = iOffsetX + w;
				iOffsetY = gV.DivFloor(iLocalHeight - (miMEMO_CARDS_Y - 1) * w, miMEMO_CARDS_Y);
				int iStepY = iOffsetY + w;
				int iFPosX = cOS.Pix(4) + poCard.mjPosX * iStepX;
				int iFPosY = cOS.Pix(4) + poCard.mjPosY * iStepY;
				poCard.SetFPos(iFPosX, iFPosY, iOffsetX, iOffsetY);
				poCard.SetPPos(iFPosX + cOS.Pix(2), iFPosY + cOS.Pix(2), iOffsetX - cOS.Pix(4), iOffsetY - cOS.Pix(4));
			}

			gM.OS.CursorSetDefault();
		} 
		#endregion 
		//========================================================================
		#region 葉[PicExample_Paint]
		public void PicExample_Paint(Graphics g, uColors.nExample veExample, Size vsizPicExampleClient)
		{
			// Paints the chosen sample with the session's current colors, so a repaint after any
			// edit shows the new value. Samples whose prepared object is still null are skipped,
			// while the connect sample is drawn straight from fixed values.
			cColors colors = mSession.mColors;
			switch (veExample)
			{
				case uColors.nExample.SysLearn: 
					if (mGraphUILearn == null || mGraphStateLearn == null)
					{
						break;
					}
					mGraphUILearn.Paint(mSession, g, mGraphStateLearn, mSysLearn);

					break;
				case uColors.nExample.SysTut: 
					if (mGraphUITut == null || mGraphStateTut == null)
					{
						break;
					}
					mGraphUITut.Paint(mSession, g, mGraphStateTut, mSysTut);
					break;
				case uColors.nExample.Exam: 
					if (mExam == null)
					{
						break;
					}
					mExam.Paint(mUI, g);
					break;
				case uColors.nExample.VEntry: 
					if (mVP == null)
					{
						break;
					}
					cFillIn voFillIn = null;
					// If Compose produced at least two fill-ins, the second one is passed to the
					// paint arguments as the active fill-in. Otherwise none is passed.
					if (mVP.FillIns.mFillIns.Count >= 2)
					{
						voFillIn = mVP.FillIns.mFillIns[1];
					}
					cVPPaintArgs args = new cVPPaintArgs(mVP, gM.nCT.QU, false, gM.OS.WrapGraphics(g), 0, 0, mVDisp.LayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible, mVDisp.ClientSize.Width, mVDisp.ClientSize.Height, false, "", "", false, false, false, true, 1F, mVDisp.BackColor, voFillIn, -1);
					mVDisp.Paint(args);
					break;
				case uColors.nExample.HapiResult: 
					if (mHapiResult_HAPI == null)
					{
						break;
					}

					cWavPaintArgs pWavPaintArgs = new cWavPaintArgs(vsizPicExampleClient, true, 0, 0, null, mHapiResult_HAPI, mfHAPI_RESULT_RATIO);
					mHapiResult_HAPI.Paint(g, mSession.mColors, mSession.mUI, pWavPaintArgs, mSession.mTrainOpt.meWavFilePaintStyle, false, false, true, true, null);
					pWavPaintArgs.Dispose();
					break;
				case uColors.nExample.Connect: 
					// Line i leaves row i on the left and ends at row jPermutation[i] on the
					// right, each at the center of one eighth of the height. On a 400-high
					// picture, i = 1 runs from y = 75 to y = 25 (row 0). Each of the eight lines
					// uses its own ColConnectLin color.
					int[] jPermutation = {4, 0, 6, 3, 5, 1, 7, 2};
					int iW = vsizPicExampleClient.Width;
					int iH = vsizPicExampleClient.Height;

					g.Clear(colors.Col(cColors.nType.SystemControl));

					// Zuordnungsstriche je nach Breite verstärken, damit die Beispielfarbe besser erkennbar ist
					int iInitLinWidth = gV.MinMaxInt(gV.DivFloor(cOS.Pix(Math.Min(iW, mSession.mTrainOpt.mhDeskSizeXCon)), 133), 2, 10);

					// The line width is cOS.Pix of the smaller of the picture width and
					// mhDeskSizeXCon, divided by 133, with 2 and 10 as the bounds given to
					// MinMaxInt.
					int i;
					for (i = 0; i < 8; i ++)
					{
						int i2 = jPermutation[i];
						// Zuordnungsstrich zeichnen
						Pen vrPen = new Pen(colors.ColConnectLin(i), iInitLinWidth);
						g.DrawLine(vrPen, 0, Convert.ToInt32(iH / 8.0 * (i + 0.5)), iW, Convert.ToInt32(iH / 8.0 * (i2 + 0.5)));
						vrPen.Dispose();
					}

					// Gedrückten Punkt links zeichnen
					i = 0;
					// The pressed dot fills the left edge of row 0 and the hover dot fills the
					// right edge of row 5. Each is cOS.Pix(10) wide and one eighth of the height
					// high.
					SolidBrush voBrush = new SolidBrush(colors.Col(cColors.nType.ConnectDotDown));
					g.FillRectangle(voBrush, 0, Convert.ToInt32(iH / 8.0 * i), cOS.Pix(10), Convert.ToInt32(iH / 8.0));
					voBrush.Dispose();

					// Punkt unter der Maus rechts zeichnen:
					i = 5;
					voBrush = new SolidBrush(colors.Col(cColors.nType.ConnectDotMove));
					g.FillRectangle(voBrush, iW - cOS.Pix(10), Convert.ToInt32(iH / 8.0 * i), cOS.Pix(10), Convert.ToInt32(iH / 8.0));
					voBrush.Dispose();
					break;
				case uColors.nExample.CrossField4:
				case uColors.nExample.CrossField6:
				case uColors.nExample.CrossField8:
				case uColors.nExample.SearchField4:
				case uColors.nExample.SearchField6:
				case uColors.nExample.SearchField8:
					if (mUnitOpt == null || mCrossDisplay == null)
					{
						break;
					}
					mCrossDisplay.PaintAll(colors, g, mStys, mUnitOpt.mField, true, false, mUnitOpt);
					break;
				case uColors.nExample.MemoCards: 
					if (mMemoCard == null)
					{
						break;
					}
					// The desk is cleared in the control color, then cards 1..24 are painted in
					// grid order.
					g.Clear(colors.Col(cColors.nType.SystemControl));
					for (int i1 = 1; i1 <= miMEMO_CARDS_X * miMEMO_CARDS_Y; i1 ++)
					{
						mMemoCard[i1].Paint(mSession, g, mSession.mColors);
					}
					break;
				case uColors.nExample.EvalDiaMis: 
					if (mDiaMis == null)
					{
						break;
					}
					g.Clear(colors.Col(cColors.nType.DiaBg));

					mDiaMis.PaintBars(g, mSession.mColors, 44F);
					break;
				case uColors.nExample.EvalDiaTime: 
					if (mDiaTime == null)
					{
						break;
					}
					g.Clear(colors.Col(cColors.nType.DiaBg));
					mDiaTime.PaintMountain(g, colors, 1075);
					break;
				case uColors.nExample.PrintCardDraft: 
					if (mPrintCardOpt == null)
					{
						break;
					}
					g.Clear(colors.Col(cColors.nType.SystemHighlight));


					// The draft page width comes from the height at the 210:297 portrait
					// proportions of an A4 sheet. A height of 594 gives a width of 420.
					mPrintCardOpt.PaintDraft(g, false, gV.DivRound(vsizPicExampleClient.Height * 210, 297), vsizPicExampleClient.Height, mSession.mColors, false);

					break;
				case uColors.nExample.PrintListDraft: 
					if (mPrintListOpt == null)
					{
						break;
					}
					g.Clear(colors.Col(cColors.nType.SystemHighlight));
					// Template of one 'x' followed by miNElem − 1 spaces, so three elements give
					// 'x  '.
					string sX = "x" + new string(' ', mPrintListOpt.miNElem - 1);

					mPrintListOpt.PaintDraft(g, mStys, gV.DivRound(vsizPicExampleClient.Height * 210, 297), vsizPicExampleClient.Height, sX, mSession.mColors);
					break;
				case uColors.nExample.PrintListRow: 
					if (mPrintListOpt == null)
					{
						break;
					}
					g.Clear(colors.Col(cColors.nType.SystemHighlight));

					// The row height is width × 29 / 400, so a 400 px wide picture gives a 29 px
					// row.
					mPrintListOpt.PaintRow(vsizPicExampleClient.Width, gV.DivRound(vsizPicExampleClient.Width * 29, 400), g, mUI, mSession.mColors, null, null, mUI.Res(6350, "Englisch{{Fremdsprache}}"), mUI.Res(6351, "Deutsch{{Muttersprache der Zielgruppe}}"), true);
					break;
				case uColors.nExample.IpaExamples: 
					if (mIpaPhonExamples == null)
					{
						break;
					}
					mIpaPhonExamples.Paint(g, mSession.mColors, vsizPicExampleClient, cIpa.nLang.Other, gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, mUI), 1, 1);
					break;
				case uColors.nExample.None:
					break;
				default: 
					gM.UnexpectedCase("");
					break;
			}
		} 
		#endregion PicExample_Paint
		//========================================================================
		#region 葉[ExampleOfColor]
		public static uColors.nExample ExampleOfColor(cColors.nType veType)
		{
            // Maps each color type to the sample that shows it, and many groups map to None
            // because they have no sample. The crossword and search colors choose the square
            // crossword sample, except the gap colors. The diagram colors all choose EvalDiaMis,
            // which DisplayDifferentExample treats the same as EvalDiaTime.
            switch (veType)
            {
                case cColors.nType.None:
                    return uColors.nExample.None;
                case cColors.nType.FramePicFile:
                case cColors.nType.FramePicTrain:
                case cColors.nType.FramePicSymbol:
                    return uColors.nExample.Frame;
                case cColors.nType.FrameTextNorm:
                case cColors.nType.FrameTextMove:
                case cColors.nType.FrameTextSel:
                case cColors.nType.FrameTextInactive:
                    return uColors.nExample.Frame;
                case cColors.nType.FrameSymbolNorm:
                case cColors.nType.FrameSymbolMove:
                case cColors.nType.FrameSymbolDown:
                case cColors.nType.FrameSymbolSel:
                case cColors.nType.FrameSymbolInactive:
                case cColors.nType.FrameSymbolBlue:
                case cColors.nType.FrameSymbolYellow:
                    return uColors.nExample.Frame;
                case cColors.nType.FrameDot:
                case cColors.nType.FrameLine:
                    return uColors.nExample.Frame;
                case cColors.nType.FrameMenu:
                case cColors.nType.FrameMenuText:
                case cColors.nType.FrameMenuLine:
                case cColors.nType.FrameFileToc:
                    return uColors.nExample.None;
                case cColors.nType.FrameTask:
                case cColors.nType.FrameTaskGroupText:
                case cColors.nType.FrameTaskTextNorm:
                case cColors.nType.FrameTaskTextMove:
                case cColors.nType.FrameTaskTextSel:
                case cColors.nType.FrameTaskTextInactive:
                    return uColors.nExample.None;
                case cColors.nType.FrameStatus:
                    return uColors.nExample.None;
                case cColors.nType.TitleText:
                case cColors.nType.TitleShadow:
                    return uColors.nExample.None;
                case cColors.nType.SystemControl:
                case cColors.nType.SystemControlText:
                case cColors.nType.SystemControlCmd:
                case cColors.nType.SystemControlTextCmd:
                case cColors.nType.SystemControlCmdHighlight:
                case cColors.nType.SystemControlDark:
                case cColors.nType.SystemControlDarkDark:
                    return uColors.nExample.Controls;
                case cColors.nType.SystemHighlight:
                case cColors.nType.SystemHighlightText:
                case cColors.nType.SystemHighlightCmd:
                case cColors.nType.SystemHighlightTextCmd:
                    return uColors.nExample.Controls;
                case cColors.nType.SystemWindow:
                case cColors.nType.SystemWindowText:
                case cColors.nType.Warning:
                case cColors.nType.WarningText:
                    return uColors.nExample.Controls;
                case cColors.nType.Toc:
                case cColors.nType.TocFolderHigh:
                case cColors.nType.TocFolderLow:
                case cColors.nType.TocFolderSel:
                case cColors.nType.TocFolderSelPart:
                    return uColors.nExample.None;
                case cColors.nType.TocText:
                case cColors.nType.TocTextSel:
                case cColors.nType.TocTextStat:
                case cColors.nType.TocTableLines:
                case cColors.nType.TocMouseLine:
                case cColors.nType.TocEntry:
                case cColors.nType.TocEntrySel:
                    return uColors.nExample.None;
                case cColors.nType.Result_1:
                case cColors.nType.Result_2:
                case cColors.nType.Result_3:
                case cColors.nType.Result_4:
                case cColors.nType.Result_5:
                case cColors.nType.ResultSkal:
                    return uColors.nExample.None;
                case cColors.nType.FileToc:
                case cColors.nType.FileTocSel:
                case cColors.nType.FileTocText:
                case cColors.nType.FileTocTextSel:
                case cColors.nType.FileTocMouseLine:
                    return uColors.nExample.None;
                case cColors.nType.FileTocTextOnImages:
                case cColors.nType.FileTocTextSelOnImages:
                    return uColors.nExample.None;
                case cColors.nType.TableCell:
                case cColors.nType.TableCellFix:
                    return uColors.nExample.VEntry;
                case cColors.nType.GapInactive:
                case cColors.nType.GapActive:
                case cColors.nType.GapCur:
                case cColors.nType.GapCurRtf:
                    return uColors.nExample.VEntry;
                case cColors.nType.TextMark:
                case cColors.nType.TextMarkMedia:
                case cColors.nType.TextMarkMediaGap:
                case cColors.nType.TextWrong:
                case cColors.nType.PicCanvas:
                case cColors.nType.PicBorder:
                    return uColors.nExample.None;
                case cColors.nType.StyTextNormal:
                case cColors.nType.StyTextBold:
                case cColors.nType.StyTextItalic:
                case cColors.nType.StyTextUnderline:
                    return uColors.nExample.None;
                case cColors.nType.StyGrammarNormal:
                case cColors.nType.StyGrammarBold:
                case cColors.nType.StyGrammarUnderline:
                    return uColors.nExample.None;
                case cColors.nType.StyTextRed:
                case cColors.nType.StyTextOrange:
                case cColors.nType.StyTextYellow:
                case cColors.nType.StyTextGreen:
                case cColors.nType.StyTextBlue:
                    return uColors.nExample.None;
                case cColors.nType.StyTextDarkRed:
                case cColors.nType.StyTextDarkOrange:
                case cColors.nType.StyTextDarkYellow:
                case cColors.nType.StyTextDarkGreen:
                case cColors.nType.StyTextDarkBlue:
                    return uColors.nExample.None;
                case cColors.nType.StyAddWrd:
                case cColors.nType.StyAddPhr:
                case cColors.nType.StyAddGap:
                    return uColors.nExample.None;
                case cColors.nType.StyAddGiv:
                case cColors.nType.StyAddRig:
                case cColors.nType.StyAddWro:
                case cColors.nType.StyAddInf:
                case cColors.nType.StyAddPuz:
                    return uColors.nExample.None;
                case cColors.nType.StyAddSep:
                case cColors.nType.StyAddMed:
                case cColors.nType.StyAddIpa:
                    return uColors.nExample.None;
                case cColors.nType.TrainTextQU:
                case cColors.nType.TrainTextAN:
                case cColors.nType.TrainRtfInput:
                case cColors.nType.TrainTextMC:
                case cColors.nType.TrainPicSys:
                case cColors.nType.TrainStat:
                case cColors.nType.TrainStatLine:
                case cColors.nType.TrainStatTimeOutText:
                    return uColors.nExample.None;
                case cColors.nType.ResultPerfect:
                case cColors.nType.ResultGood:
                case cColors.nType.ResultMedium:
                case cColors.nType.ResultBad:
                case cColors.nType.ResultBorderRight:
                case cColors.nType.ResultBorderWrong:
                    return uColors.nExample.None;
                case cColors.nType.TrainStatActionRight:
                case cColors.nType.TrainStatActionWrong:
                    return uColors.nExample.None;
                case cColors.nType.Hapi:
                case cColors.nType.HapiGraph:
                case cColors.nType.HapiText:
                case cColors.nType.HapiTextErr:
                case cColors.nType.HapiRate_1:
                case cColors.nType.HapiRate_2:
                case cColors.nType.HapiRate_3:
                case cColors.nType.HapiRate_4:
                case cColors.nType.HapiRate_5:
                    return uColors.nExample.HapiResult;
                case cColors.nType.WavDesk:
                case cColors.nType.WavCurve:
                case cColors.nType.WavCurveInvert:
                case cColors.nType.WavText:
                    return uColors.nExample.None;
                case cColors.nType.WavPeakDesk:
                case cColors.nType.WavPeakCurve:
                case cColors.nType.WavPeakMinMax:
                case cColors.nType.WavPeakSkal:
                    return uColors.nExample.None;
                case cColors.nType.ConnectLin_1:
                case cColors.nType.ConnectLin_2:
                case cColors.nType.ConnectLin_3:
                case cColors.nType.ConnectLin_4:
                case cColors.nType.ConnectLin_5:
                case cColors.nType.ConnectLin_6:
                case cColors.nType.ConnectLin_7:
                case cColors.nType.ConnectLin_8:
                    return uColors.nExample.Connect;
                case cColors.nType.ConnectLinMove:
                case cColors.nType.ConnectDotMove:
                case cColors.nType.ConnectDotDown:
                    return uColors.nExample.Connect;
                case cColors.nType.MChoiceSelected:
                case cColors.nType.MChoiceRight:
                case cColors.nType.MChoiceWrong:
                case cColors.nType.MChoiceCorrected:
                    return uColors.nExample.None;
                case cColors.nType.CrossDesk_4:
                case cColors.nType.CrossDesk_6:
                case cColors.nType.CrossDesk_8:
                    return uColors.nExample.CrossField4;
                case cColors.nType.CrossField:
                case cColors.nType.CrossFieldCursor:
                case cColors.nType.CrossFieldHighlight:
                case cColors.nType.CrossFieldText:
                case cColors.nType.CrossFieldTextMis:
                    return uColors.nExample.CrossField4;
                case cColors.nType.CrossBlock:
                case cColors.nType.CrossBlockCursor:
                case cColors.nType.CrossBlockShadowL:
                case cColors.nType.CrossBlockShadowD:
                case cColors.nType.CrossWall:
                case cColors.nType.CrossWallPrint:
                    return uColors.nExample.CrossField4;
                // The gap colors choose the octagon crossword sample instead of the square one.
                case cColors.nType.CrossGapEmpty:
                case cColors.nType.CrossGapFull:
                    return uColors.nExample.CrossField8;
                case cColors.nType.MemoDesk:
                case cColors.nType.MemoCard1:
                case cColors.nType.MemoCard2:
                case cColors.nType.MemoCardBorder:
                case cColors.nType.MemoCardHatch:
                case cColors.nType.MemoCardRight:
                    return uColors.nExample.MemoCards;
                case cColors.nType.LearnCardNormalTop:
                case cColors.nType.LearnCardNormalSide:
                case cColors.nType.LearnCardNormalFront:
                case cColors.nType.LearnCardMarkTop:
                case cColors.nType.LearnCardMarkSide:
                case cColors.nType.LearnCardMarkFront:
                    return uColors.nExample.SysLearn;
                case cColors.nType.LearnBaseTop_0:
                case cColors.nType.LearnBaseSide_0:
                case cColors.nType.LearnBaseFront_0:
                case cColors.nType.LearnBaseTop_1:
                case cColors.nType.LearnBaseSide_1:
                case cColors.nType.LearnBaseFront_1:
                case cColors.nType.LearnBaseTop_2:
                case cColors.nType.LearnBaseSide_2:
                case cColors.nType.LearnBaseFront_2:
                case cColors.nType.LearnBaseLight:
                    return uColors.nExample.SysLearn;
                case cColors.nType.LearnTextVocCount:
                case cColors.nType.LearnTextVocMarkCount:
                case cColors.nType.LearnTextBelowBase:
                case cColors.nType.LearnTextBelowBaseSelected:
                case cColors.nType.LearnTextOnBase:
                case cColors.nType.LearnTextOnBaseSelected:
                    return uColors.nExample.SysLearn;
                case cColors.nType.LearnArrow:
                case cColors.nType.LearnWrongArrow:
                    return uColors.nExample.SysLearn;
                case cColors.nType.TutCardNormalTop:
                case cColors.nType.TutCardNormalSide:
                case cColors.nType.TutCardNormalFront:
                case cColors.nType.TutCardMarkTop:
                case cColors.nType.TutCardMarkSide:
                case cColors.nType.TutCardMarkFront:
                    return uColors.nExample.SysTut;
                case cColors.nType.TutBaseTop_0:
                case cColors.nType.TutBaseSide_0:
                case cColors.nType.TutBaseFront_0:
                case cColors.nType.TutBaseTop_1:
                case cColors.nType.TutBaseSide_1:
                case cColors.nType.TutBaseFront_1:
                case cColors.nType.TutBaseTop_2:
                case cColors.nType.TutBaseSide_2:
                case cColors.nType.TutBaseFront_2:
                case cColors.nType.TutBaseLight:
                    return uColors.nExample.SysTut;
                case cColors.nType.TutTextVocCount:
                case cColors.nType.TutTextVocMarkCount:
                case cColors.nType.TutTextBelowBase:
                case cColors.nType.TutTextBelowBaseSelected:
                case cColors.nType.TutTextOnBase:
                case cColors.nType.TutTextOnBaseSelected:
                    return uColors.nExample.SysTut;
                case cColors.nType.TutArrow:
                case cColors.nType.TutWrongArrow:
                    return uColors.nExample.SysTut;
                case cColors.nType.ExamDesk:
                case cColors.nType.ExamPaper:
                case cColors.nType.ExamPaperBorder:
                    return uColors.nExample.Exam;
                case cColors.nType.ExamTaskCur:
                case cColors.nType.ExamTaskNew:
                case cColors.nType.ExamTaskStarted:
                case cColors.nType.ExamTaskDone:
                case cColors.nType.ExamTaskBorder:
                case cColors.nType.ExamTaskBorderCur:
                    return uColors.nExample.Exam;
                case cColors.nType.DiaBg:
                case cColors.nType.DiaCoor:
                case cColors.nType.DiaText:
                case cColors.nType.DiaLineAvg:
                case cColors.nType.DiaGraphEval:
                case cColors.nType.DiaGraphUser:
                    return uColors.nExample.EvalDiaMis;
                case cColors.nType.TutCalendar:
                case cColors.nType.TutCalendarText:
                case cColors.nType.TutCalendarSel:
                case cColors.nType.TutCalendarSelText:
                case cColors.nType.TutCalendarHeader:
                case cColors.nType.TutCalendarHeaderText:
                case cColors.nType.TutCalendarHeaderSel:
                case cColors.nType.TutCalendarHeaderSelText:
                    return uColors.nExample.None;
                case cColors.nType.TutUnitGreen:
                case cColors.nType.TutUnitYellow:
                case cColors.nType.TutUnitRed:
                    return uColors.nExample.None;
                case cColors.nType.TutUnitProgressDesk:
                case cColors.nType.TutUnitProgressBar:
                case cColors.nType.TutUnitProgressLine:
                case cColors.nType.TutUnitProgressLineCur:
                    return uColors.nExample.None;
                case cColors.nType.PrintCardDraftPaper:
                case cColors.nType.PrintCardDraftCard:
                case cColors.nType.PrintCardDraftText:
                case cColors.nType.PrintCardDraftLines:
                    return uColors.nExample.PrintCardDraft;
                case cColors.nType.PrintListDraftBorder:
                case cColors.nType.PrintListDraftPaper:
                case cColors.nType.PrintListDraftText:
                case cColors.nType.PrintListDraftTextTooSmall:
                case cColors.nType.PrintListDraftLines:
                    return uColors.nExample.PrintListDraft;
                case cColors.nType.PrintListRow:
                case cColors.nType.PrintListRowElem:
                case cColors.nType.PrintListRowElemText:
                case cColors.nType.PrintListRowSelElem:
                case cColors.nType.PrintListRowSelElemText:
                case cColors.nType.PrintListRowLine:
                    return uColors.nExample.PrintListRow;
                case cColors.nType.PreviewBg:
                    return uColors.nExample.None;
                case cColors.nType.DictEntryFound:
                    return uColors.nExample.None;
                case cColors.nType.EditDesk:
                case cColors.nType.EditDeskText:
                case cColors.nType.EditFrame:
                case cColors.nType.EditFrameText:
                    return uColors.nExample.None;
                case cColors.nType.IpaExamplesDesk:
                case cColors.nType.IpaExamplesNormal:
                case cColors.nType.IpaExamplesUsed:
                case cColors.nType.IpaExamplesCur:
                    return uColors.nExample.IpaExamples;
                case cColors.nType.IpaExamplesTextPhon:
                case cColors.nType.IpaExamplesTextNormal:
                case cColors.nType.IpaExamplesTextBold:
                case cColors.nType.IpaExamplesLine:
                    return uColors.nExample.IpaExamples;
                case cColors.nType.InfoSierpinski_1:
                case cColors.nType.InfoSierpinski_2:
                case cColors.nType.InfoSierpinski_3:
                case cColors.nType.InfoSierpinskiBlack:
                case cColors.nType.InfoSierpinskiShadow:
                    return uColors.nExample.None;
                case cColors.nType.InfoMenger_1:
                case cColors.nType.InfoMenger_2:
                case cColors.nType.InfoMenger_3:
                case cColors.nType.InfoMengerBlack:
                    return uColors.nExample.None;
                case cColors.nType.Url:
                case cColors.nType.UrlMouseOver:
                    return uColors.nExample.None;
                default:
                    gM.UnexpectedCase("");
                    return uColors.nExample.None;
            }
		}
		#endregion
		//========================================================================
		#region 葉[TransferColors2]
		public cChangeColorResult TransferColors2(bool vbAll, int[] vjSelIndices, bool bUsePrefsAsSource, 
			string vsTransferFile)
		{
			// Quelldatei ermitteln:
			string s = "";
			// The source is a scheme file in the user's settings folder unless the built-in
			// preferences are used. In that case s stays empty and vsTransferFile appears only in
			// the prompt text.
			if (!bUsePrefsAsSource)
			{
				s = cFile.SettingsPth(gM.nVersion.V6, cFile.nType.Colors_, vsTransferFile, gM.msSUFFIX_DT(gM.nVersion.V6), mSession.mUser);
			}
			string s4 = vsTransferFile;


			// All-colors mode counts 299 types, and selection mode counts the selected rows. An
			// empty selection returns null before anything is asked.
			int iNum = vbAll ? 299 : vjSelIndices.Length;
			if (iNum == 0)
			{
				return null;
			}
			string sOK = null;
			if (vbAll)
			{
				sOK = gV.Tx(mUI.Res(6354, "Sind Sie sicher, dass Sie alle ~1 Farben aus dem Farbschema '~2' übertragen möchten?"), gV.CultStr(iNum, true), s4);
			}
			else if (iNum == 1)
			{
				sOK = gV.Tx(mUI.Res(6355, "Sind Sie sicher, dass Sie die ausgewählte Farbe aus dem Farbschema '~1' übertragen möchten?"), s4);
			}

			else
			{
				sOK = gV.Tx(mUI.Res(6356, "Sind Sie sicher, dass Sie die Farben aus dem Farbschema '~1' auf die ~2 ausgewählten Farben übertragen möchten?"), s4, gV.CultStr(iNum, true));
			}
			// Only Yes proceeds. Any other answer returns null with nothing changed, and Button3
			// (Cancel) is the default.
			if (gM.OS.MsgBox(sOK, mUI.Res(6357, "Farben übertragen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
			{
				return null;
			}

			cColors vrColors = null;
			if (bUsePrefsAsSource)
			{
				// The built-in defaults depend on the publisher: LKG passes false as the first
				// constructor flag, BrVR and VR pass true.
				switch (gM.mAccess.Publisher)
				{
					case gM.nPublisher.LKG: 
						vrColors = new cColors(false, false, gM.nVersion.V6);
						break;
					case gM.nPublisher.BrVR: 
					case gM.nPublisher.VR: 
						vrColors = new cColors(true, false, gM.nVersion.V6);
						break;
					default: 
						gM.UnexpectedCase("");
						vrColors = null;
						break;
				}
			}
			else
			{
				vrColors = new cColors();
				vrColors.Load(gM.nVersion.V6, true, s, mUI);
			}

			int iRedrawItemMin = int.MaxValue;
			int iRedrawItemMax = int.MinValue;

			// Alle (299) Farben aus dem Schema in das Standardschema übernehmen,
			// auch wenn sie nicht angezeigt werden - das ist richtig so:
			bool bFirstChange = true;
			if (vbAll)
			{
				// Every type number 1..299 is copied, whether it is listed or not. The first
				// change opens one undo step and all later ones join it, so a single undo reverts
				// the whole transfer. The result asks for all rows to be redrawn.
				for (int i = 1; i <= 299; i ++)
				{
					cColors.nType meType = (cColors.nType)i;
					if (meType != cColors.nType.None)
					{
						AddUndo(meType, mSession.mColors.Col(meType), vrColors.Col(meType), bFirstChange);
						bFirstChange = false;
						mSession.mColors.SetCol(meType, vrColors.Col(meType));
					}
				}
				return new cChangeColorResult(0, int.MaxValue);
			}

			// Gewählte Farben übernehmen:
			foreach (int k in vjSelIndices)
			{
				// Selected indices outside the list are ignored, and the redraw range spans the
				// valid ones. With 50 rows, {7, 2, 300} gives 2..7. If none is valid the range
				// stays (int.MaxValue, int.MinValue) and RedrawSomeItems is false.
				int j = k;
				if (j >= 0 && j < miItemCount)
				{
					iRedrawItemMin = Math.Min(iRedrawItemMin, k);
					iRedrawItemMax = Math.Max(iRedrawItemMax, k);
					cColors.nType meType = meColorOfItem[j];
					if (meType != cColors.nType.None)
					{
						AddUndo(meType, mSession.mColors.Col(meType), vrColors.Col(meType), bFirstChange);
						bFirstChange = false;
						mSession.mColors.SetCol(meType, vrColors.Col(meType));
					}
				}
			}
			return new cChangeColorResult(iRedrawItemMin, iRedrawItemMax);
		}
		#endregion TransferColors2
		//========================================================================
		#region 葉[ColorFiles]
		public string[] ColorFiles
		{
			// Lists the scheme files reported for the user and replaces each path, in place, with
			// its display caption. A null or empty result is returned as it came.
			get
			{
				// Alle Schemadateien holen:
				string[] vx = gM.mInstallInfo.Files(cFile.nType.Colors_, true, true, true, mSession.mUser, true, true, true, false);

				// Schemadateinamen bereinigen:
				if (vx != null && vx.Length > 0)
				{
					for (int i = 0; i < vx.Length; i ++)
					{
						vx[i] = cFile.SettingsCaption(gM.nVersion.V6, cFile.nType.Colors_, vx[i], gM.msSUFFIX_DT(gM.nVersion.V6));
					}
				}
				return vx;
			} 
		}
		#endregion ColorFiles
		//========================================================================
		#region 葉[AddUndo]
		private void AddUndo(cColors.nType veColor, Color voOldValue, Color voNewValue, bool vbNewStep = true)
		{
			// Steps continue from the current entry's step, starting at 0 with an empty log. A new
			// step adds 1 and a joined change reuses the number: after step 4, CmdChangeColor's
			// main change and each of its dependent changes all get 5.
			int iStep = mjIUndo < 0 ? 0 : mUndos[mjIUndo].miStep;
			if (vbNewStep)
			{
				iStep ++;
			}
			mjIUndo ++;
			// Logging after an undo drops the redo entries beyond the current position, so redo is
			// only possible directly after undos.
			if (mjIUndo < mUndos.Count)
			{
				mUndos.RemoveRange(mjIUndo, mUndos.Count - mjIUndo);
			}
			mUndos.Add(new cColorsUndo(iStep, veColor, voOldValue, voNewValue));
			// Every logged change marks the scheme as changed, which blocks Cancel's offer until
			// the scheme is saved or reloaded.
			mbCurFileChanged = true;
		}
		private class cColorsUndo
		{
			/// <summary>
			/// One logged color change. Entries that share miStep are undone and redone together.
			/// </summary>
			internal int miStep;
			internal cColors.nType meColor;
			internal Color moOldValue;
			internal Color moNewValue;
			internal cColorsUndo(int viStep, cColors.nType veColor, Color voOldValue, Color voNewValue)
			{
				miStep = viStep;
				meColor = veColor;
				moOldValue = voOldValue;
				moNewValue = voNewValue;
			}
		}
		#endregion AddUndo
		//========================================================================
		#region 葉[CanUndo]
		public bool CanUndo
		{
			get
			{
				// True while at least one applied entry remains.
				return mjIUndo >= 0;
			}
		}
		public bool CanRedo
		{
			get
			{
				// True while entries exist after the current one.
				return mjIUndo + 1 < mUndos.Count;
			}
		}
		#endregion 
		//========================================================================
		#region 葉[RedrawItem]
		public delegate void RedrawItem(int vjItem, bool vbInvalidateOnly);
		#endregion 
		//========================================================================
		#region 葉[CmdChangeUndo]
		public bool CmdChangeUndo(RedrawItem vdelRedrawItem)
		{
			if (mjIUndo < 0)
			{
				return false;
			}
			// Walks back from the current entry, restoring old values, until it meets an entry of
			// a lower step or the start of the log. With steps 4, 5, 5, 5 and the index on the
			// last entry, three entries are undone and mjIUndo ends on the step-4 entry.
			int iStep = mUndos[mjIUndo].miStep;
			while (true)
			{
				cColorsUndo voUndo = mUndos[mjIUndo];
				if (voUndo.miStep < iStep)
				{
					break;
				}
				mSession.mColors.SetCol(voUndo.meColor, voUndo.moOldValue);
				// Only the row showing that type is redrawn, with vbInvalidateOnly true. A type
				// that is not listed redraws nothing.
				for (int i = 0; i < miItemCount; i ++)
				{
					if (meColorOfItem[i] == voUndo.meColor)
					{
						vdelRedrawItem.Invoke(i, true);
						break;
					}
				}
				mjIUndo --;
				if (mjIUndo < 0)
				{
					break;
				}
			}
			return true;
		}
		#endregion 
		//========================================================================
		#region 葉[CmdChangeRedo]
		public bool CmdChangeRedo(RedrawItem vdelRedrawItem)
		{
			if (mjIUndo + 1 >= mUndos.Count)
			{
				return false;
			}
			// Replays forward every following entry with the same step as the next one, applying
			// the new values. Rows are redrawn with vbInvalidateOnly false. It stops at a
			// different step or at the end of the log.
			int iStep = mUndos[mjIUndo + 1].miStep;
			while (true)
			{
				cColorsUndo voUndo = mUndos[mjIUndo + 1];
				if (voUndo.miStep != iStep)
				{
					break;
				}
				mSession.mColors.SetCol(voUndo.meColor, voUndo.moNewValue);
				for (int i = 0; i < miItemCount; i ++)
				{
					if (meColorOfItem[i] == voUndo.meColor)
					{
						vdelRedrawItem.Invoke(i, false);
						break;
					}
				}
				mjIUndo ++;
				if (mjIUndo + 1 >= mUndos.Count)
				{
					break;
				}
			}
			return true;
		}
		#endregion 
		//========================================================================
		#region 葉[CurFileChanged]
		public bool CurFileChanged
		{
			get
			{
				return mbCurFileChanged; 
			} 
		}
		#endregion 
		//========================================================================
		#region 葉[ColorPth]
		public string ColorPth(string vsFile)
		{
			// Builds the full V6 settings path of a scheme caption for the current user.
			// TransferColors2 builds its source path with the same call.
			return cFile.SettingsPth(gM.nVersion.V6, cFile.nType.Colors_, vsFile, gM.msSUFFIX_DT(gM.nVersion.V6), mSession.mUser);
		}
		#endregion 
		//========================================================================
		#region 葉[LoadFile]
		public bool LoadFile(string vsPth)
		{
			// An empty or null path returns false without loading. Otherwise the file replaces the
			// session colors and the changed flag is cleared, while the undo log is left as it is.
			if (string.IsNullOrEmpty(vsPth))
			{
				return false;
			}
			mSession.mColors.Load(gM.nVersion.V6, true, vsPth, mUI);
			mbCurFileChanged = false;
			return true;
		}
		#endregion 
		//========================================================================
		#region 葉[CmdFileCopy]
		public string CmdFileCopy(bool vbUsePrefsAsSource, string vsSourcePth)
		{
			// Quelldatei ermitteln und laden:
			string vsSource = vbUsePrefsAsSource ? "" : vsSourcePth;
			// When copying from a file, vsSourcePth must name a scheme, otherwise the user
			// is asked to select one. A copy of the defaults loads no file, so vsSource is empty
			// in that case.
			if (!vbUsePrefsAsSource && string.IsNullOrEmpty(vsSourcePth))
			{
				mUI.MsgBoxWithProgramTitle(mUI.Res(6361, "Bitte wählen Sie zuerst ein Farbschema aus!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return null;
			}
			cColors voColors = null;
			// The defaults are chosen by publisher as in TransferColors2. Otherwise the chosen
			// scheme is loaded into a separate object, leaving the session colors untouched.
			if (vbUsePrefsAsSource)
			{
				switch (gM.mAccess.Publisher)
				{
					case gM.nPublisher.LKG: 
						voColors = new cColors(false, false, gM.nVersion.V6);
						break;
					case gM.nPublisher.BrVR: 
					case gM.nPublisher.VR: 
						voColors = new cColors(true, false, gM.nVersion.V6);
						break;
					default: 
						gM.UnexpectedCase("");
						voColors = null;
						break;
				}
			}
			else
			{
				voColors = new cColors();
				voColors.Load(gM.nVersion.V6, true, vsSource, mUI);
			}

			// SaveAs asks for the new name and writes the copy, returning an empty string if the
			// user stops. The temporary scheme is then disposed, and the changed flag is not
			// touched.
			string vr = SaveAs(voColors);
			voColors.Dispose();

			return vr;
		}
		#endregion 
		//========================================================================
		#region 葉[CmdFileDelete]
		public bool CmdFileDelete(string vsFileCapt, string vsPth)
		{
			// Only Yes deletes. The file is removed with SecureKill and true is returned, and no
			// in-memory colors or flags are changed.
			if (gM.OS.MsgBox(gV.Tx(mUI.Res(6362, "Möchten Sie das Farbschema '~1' wirklich löschen und die aktuellen Einstellungen verwerfen? Dieser Vorgang kann nicht rückgängig gemacht werden."), vsFileCapt), mUI.Res(6363, "Farbschema löschen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
			{
				return false;
			}
			gIO.SecureKill(vsPth);
			return true;
		}
		#endregion 
		//========================================================================
		#region 葉[CmdChangesSave]
		public bool CmdChangesSave(string sDestFileCapt, string vsPth)
		{
			// Writes the session colors to vsPth after a Yes and clears the changed flag. Any
			// other answer returns false and leaves the flag set.
			if (gM.OS.MsgBox(gV.Tx(mUI.Res(6364, "Sind Sie sicher, dass Sie alle Änderungen in das Farbschema '~1' speichern möchten?"), sDestFileCapt), mUI.Res(6365, "Farbschema speichern?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
			{
				return false;
			}
			mSession.mColors.Save(vsPth, mUI);
			mbCurFileChanged = false;
			return true;
		}
		#endregion ChangesSave
		//========================================================================
		#region 葉[CmdChangesSaveAs]
		public string CmdChangesSaveAs()
		{
			// SaveAs returns an empty string when no name is given or overwriting is declined, and
			// then the flag stays set. On success the flag is cleared and the new caption is
			// returned.
			string vr = SaveAs(mSession.mColors);
			if (string.IsNullOrEmpty(vr))
			{
				return "";
			}
			mbCurFileChanged = false;
			return vr;
		}
		#endregion ChangesSaveAs
		//========================================================================
		#region 葉[SaveAs]
		private string SaveAs(cColors vColors)
		{
			// The typed name gets the personal-location prefix both in the path and in the
			// returned caption, so name X returns Prefix(Personal) + "X".
			string sInp = gM.OS.InputBox(mUI.Res(6366, "Bitte geben Sie den Namen des neuen Farbschemas ein:"), mUI.Res(6367, "Farbschema kopieren"), "", -1, -1);
			if (string.IsNullOrEmpty(sInp))
			{
				return "";
			}
			string sFile = cFile.SettingsPth(gM.nVersion.V6, cFile.nType.Colors_, cFile.Prefix(cFile.nLocation.Personal) + sInp, gM.msSUFFIX_DT(gM.nVersion.V6), mSession.mUser);
			// An existing scheme of that name is deleted and overwritten only after a Yes.
			// Otherwise an empty string is returned and nothing is written.
			if (gIO.FileExists(sFile))
			{
				if (gM.OS.MsgBox(gV.Tx(mUI.Res(6368, "Das Farbschema '~1' existiert bereits. Soll es überschrieben werden?"), sInp), mUI.Res(6369, "Farbschema überschreiben?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
				{
					return "";
				}
				gIO.SecureKill(sFile);
			}

			vColors.Save(sFile, mUI);

			return cFile.Prefix(cFile.nLocation.Personal) + sInp;
		}
		#endregion SaveAs
		//========================================================================
		#region 葉[ConfirmDiscardChanges]
		/// <summary>Fragt, ob alle Änderungen verworfen werden sollen.</summary>
		public bool ConfirmDiscardChanges(string vsFileCapt)
		{
			// Only Yes returns true, and Cancel is the default. Nothing is reloaded here.
			return gM.OS.MsgBox(gV.Tx(mUI.Res(6370, "Sind Sie sicher, dass Sie alle Änderungen verwerfen möchten, die Sie (seit dem letzten Speichern) am Farbschema '~1' gemacht haben?"), vsFileCapt), mUI.Res(6371, "Alle Änderungen verwerfen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
		}
		#endregion 
		//========================================================================
		#region 葉[RefreshColorList2]
		public int RefreshColorList2(bool[] vbCategoryChecked, bool vbIgnoreBlack, bool vbSortByHue)
		{
			// Rebuilds the visible list from type numbers 1..299. A type is listed when it is
			// CurrentlyUsed and its category is not None and is checked (vbCategoryChecked is
			// indexed by category number). With vbIgnoreBlack, types with RGB 0,0,0 are also left
			// out, whatever their alpha. Without sorting, rows follow type number.
			miItemCount = 0;
			for (int i = 1; i <= 299; i ++)
			{
				mjItemOfColor[i] = -1;
				cColors.nCategory eCategory = cColors.Category(i);
				if (cColors.CurrentlyUsed(i) && eCategory != cColors.nCategory.None)
				{
					if (vbCategoryChecked[(int)eCategory])
					{
						cColors.nType meType = (cColors.nType)i;
						if (vbIgnoreBlack)
						{
							Color color = mSession.mColors.Col(meType);
							if (color.R == 0 && color.G == 0 && color.B == 0)
							{
								continue;
							}
						}
						meColorOfItem[miItemCount] = meType;
						miItemCount ++;
					}
				}
			}

			// Sortieren falls erforderlich:
			if (vbSortByHue)
			{
				// Sorts rows 0..miItemCount-1 with cCompareByHSB over the session colors, so the
				// order reflects the colors as they stand at this call.
				cSort<cColors.nType>.Sort(meColorOfItem, 0, miItemCount, new cCompareByHSB(mSession.mColors), null, 0, 100);
			}

			// Rückwärts-Array der Farben aufbauen:
			for (int i = 1; i <= 299; i ++)
			{
				// The reverse map is cleared again after sorting and rebuilt from the final row
				// order. If type 42 lands in row 3, mjItemOfColor[42] becomes 3.
				mjItemOfColor[i] = -1;
			}
			for (int i = 0; i < miItemCount; i ++)
			{
				mjItemOfColor[(int)(meColorOfItem[i])] = i;
			}
			// Returns the new row count, which is also the range IsValidItemIndex accepts.
			return miItemCount;
		}
		#endregion 
		//========================================================================
		#region 葉[ImgHint_Click]
		public void ImgHint_Click()
		{
			mSession.mHelp.ShowHint(mSession, false);
		}
		#endregion 
		//========================================================================
		#region 葉[cExamExample]
		public class cExamExample : IExam
		{
			#region 葉[IExam Members]
			int IExam.TaskCount
			{
				get
				{
					return miEXAM_TASK_COUNT;
				}
			}
			/// <summary>
			/// Progress is deterministic because the generator is seeded with task + 1. Its draw r
			/// gives 0 when r &lt; task / 120, 50 when r &lt; task / 80, and 100 otherwise. Task 0
			/// always gives 100, and every task from 120 on gives 0, since r is always below 1.
			/// </summary>
			int IExam.TaskProgress(int vjTask)
			{
				float r = (float)new Random(vjTask + 1).NextDouble();
				if (r < vjTask / 120F)
				{
					return 0;
				}
				else if (r < vjTask / 80F)
				{
					return 50;
				}
				else
				{
					return 100;
				}
			}
			int IExam.TaskMark(int vjTask)
			{
				// Marks are 0 for every task.
				return 0;
			}
            #endregion
		}
		#endregion 
	}
}
