/*
 * Abstract base for drawing the box graph. Init stores the box count and visibility options, then
 * runs CalcStyle, marks the view initialized, and calls Layout. Subclasses supply painting, hit
 * testing, invalidation and the card-jump animation, while the static helpers build captions. Box
 * indices follow cGraphState: 0 is the supply, 1..ActiveBoxCount are the active boxes, and
 * ActiveBoxCount+1 is the learned box.
 */
namespace Vok.Core.Training.Sys {
public abstract class cGraphUI {
	protected enum nBoxType {
		Supply,
		Active,
		Learned
	}
	
	public enum nVisibility {
		Never,
		OnMouseOver,
		Always
	}
	
	internal protected delegate void InvalidatePic(System.Drawing.Rectangle vrec);
	internal protected delegate void RefreshPic();
	
	protected gM.nSysType meSysType;
	protected int miActiveBoxCount;
	protected int miActiveBoxCountForFullWidth;
	protected bool mbVocMarkCountVisible;
	protected nVisibility meVocCountSupplyAndLearnedVisible, meVocCountActiveBoxesVisible, meBoxNumVisible;
	protected bool mbShowDelay;
	protected bool mbShowSysChange;
	
	protected bool IsInitialized { get; private set; }
	protected internal abstract bool HasClientSizeChanged { get; }
	protected internal abstract string PicToolTip { set; }
	protected internal int ActiveBoxCount { get { return miActiveBoxCount; } }
	/// <summary>
	/// Adds the supply and learned boxes to the active ones.
	/// </summary>
	protected internal int TotalBoxCount { get { return miActiveBoxCount + 2; } }
	internal bool Matches(int viActiveBoxCount) { return viActiveBoxCount == miActiveBoxCount; }
	internal protected abstract string VocMarkToolTip(cUI vUI);
	internal protected bool VocMarkCountVisible { get { return mbVocMarkCountVisible; } }
	protected internal abstract bool PicVisible { get; }
	internal protected abstract void PicInvalidate();
	protected abstract void PicInvalidate(System.Drawing.Rectangle vrecInvalidate);
	protected abstract System.Drawing.Graphics PicCreateGraphics { get; }
	protected abstract void PicRefresh();

	public cGraphUI() {
	}

	internal void Init(cSession vSession, gM.nSysType veSysType, int viActiveBoxCount, bool vbAlwaysShowVocCountAndBaseNums = true, bool vbShowDelay = false, int viBoxCountForFullWidth = 3, bool vbShowVocMarkCount = false) {
		meSysType = veSysType;
		miActiveBoxCount = viActiveBoxCount;
		miActiveBoxCountForFullWidth = viBoxCountForFullWidth;
		mbVocMarkCountVisible = vbShowVocMarkCount;
		meVocCountSupplyAndLearnedVisible = nVisibility.Always;
		// Supply and learned counts are always shown; active-box counts and box numbers appear
		// only on mouse over unless the flag is set.
		meVocCountActiveBoxesVisible = vbAlwaysShowVocCountAndBaseNums ? nVisibility.Always : nVisibility.OnMouseOver;
		meBoxNumVisible              = vbAlwaysShowVocCountAndBaseNums ? nVisibility.Always : nVisibility.OnMouseOver;
		// The delay is shown only when both the caller and the session setting ask for it.
		mbShowDelay = vbShowDelay && vSession.mShow.GraphState_Delay;
		mbShowSysChange = false;
		
		// During CalcStyle on the first Init, IsInitialized is still false; during Layout it is
		// already true.
		CalcStyle(vSession);
		IsInitialized = true;
		Layout();
	}
	
	protected abstract void CalcStyle(cSession vSession);
	protected abstract void Layout();
	protected internal abstract int BoxOfMousePos(int viX, int viY);
	protected internal abstract void Paint(cSession vSession, System.Drawing.Graphics g, cGraphState vGraphState, cSys vSys);
	protected internal abstract void Jump(cSession vSession, cGraphState vGraphState, int viBoxFrom, int viBoxTo, float vfQuotFact, bool vbDoubleCard, float vfDuration_s, bool vbRefreshFirst);

	protected string BoxCaption(int vjBox, cUI vUI) {
		if (vjBox == 0) {
			return SupplyCaption(meSysType, vUI);
		} else if (vjBox == miActiveBoxCount + 1) {
			return LearnedCaption(meSysType, vUI);
		} else {
			return ActiveBoxCaption(vjBox, meSysType, vUI);
		}
	}
	
	/// <summary>
	/// Box 0 gets the interval label, the learned box gets nothing, and single-box systems get
	/// "--". Box 1 shows box 2's wrong delay, and any other box n shows box n-1's right delay. The
	/// delay is shown in queries for Learn and in days otherwise.
	/// </summary>
	protected static string DelayCaption(int vjBox, cSys vSys, cUI vUI) {
		int iDelay;
		
		if (vjBox == 0) {
			return IntervalCaption(vUI);
		} else if (vjBox == vSys.miNBox + 1) {
			return "";
		} else if (vSys.miNBox == 1) {
			return "--";
		} else {
			iDelay = System.Convert.ToInt32(vjBox == 1 ? vSys.WDelay(vjBox + 1, false) : vSys.RDelay(vjBox - 1));
			if (vSys.Type == gM.nSysType.Learn) {
				return gV.Tx(gV.SingOrPl(vUI.Res(4521, "~1 Abfrage"), vUI.Res(4522, "~1 Abfragen"), iDelay), gV.CultStr(iDelay, true));
			} else {
				return gV.Tx(gV.SingOrPl(vUI.Res(4525, "~1 Tag"), vUI.Res(4526, "~1 Tage"), iDelay), gV.CultStr(iDelay, true));
			}
		}
	}
	
	protected nBoxType BoxType(int vjBox) {
		if (vjBox == 0) {
			return nBoxType.Supply;
		} else if (vjBox > miActiveBoxCount) {
			return nBoxType.Learned;
		} else {
			return nBoxType.Active;
		}
	}
	
	/// <summary>
	/// The type is ignored; the supply caption is always the same text.
	/// </summary>
	public static string SupplyCaption(gM.nSysType veType, cUI vUI) {
		return vUI.Res(4532, "Vorrat");
	}
	
	public static string LearnedCaption(gM.nSysType veType, cUI vUI) {
		switch (veType) {
			case gM.nSysType.Learn:
				// Explanation for translators: This is a short form of "Learned" (when learning)
				return vUI.Res(4534, "Trainiert");

			case gM.nSysType.Tut:
				// Explanation for translators: This is a short form of "Learned" (in a tutorial)
				return vUI.Res(4536, "Gelernt");

			// Types other than Learn and Tut report an unexpected case and return an empty
			// caption.
			default:
				gM.UnexpectedCase("");
				return "";
		}
	}

	public static string ActiveBoxCaption(int vjBox, gM.nSysType veType, cUI vUI) {
		// Type and UI are ignored; the caption is the culture-formatted box number.
		return gV.CultStr(vjBox);
	}
	
	internal static string LearnedCaptionWithMnemonic(gM.nSysType veType, cUI vUI) {
		switch (veType) {
			case gM.nSysType.Learn:
			// Explanation for translators: (Mnemonic) This is a short form of "Learned"
				return vUI.Res(7504, "&Trainiert");

			case gM.nSysType.Tut:
			// Explanation for translators: (Mnemonic) This is a short form of "Learned"
				return vUI.Res(7505, "&Gelernt");

			default:
				gM.UnexpectedCase("");
				return "";
		}
	}
	
	public static string IntervalCaption(cUI vUI) {
		// Explanation for translators: This an abbreviation for The length of the pause... (when testing or learning), so do not use a very long string here
		return vUI.Res(4539, "Intervall:");
	}
	
	public static string VocCountCaption(int viVocCount) {
		return gV.CultStr(viVocCount, true);
	}
}
}
