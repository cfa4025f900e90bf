/*
 * Drives one card-printing run: it caches the options and selection from cShowArgs, hands the
 * print-document events to one cPrintCard, and builds the user-facing texts for the wizard.
 * PrepareShow must run first, because it initializes mPrintCard and sets the page count.
 * PreparePrint then fixes the page range and side before printing starts. While printing,
 * PdocCard_PrintPage passes the current page number to cPrintCard and advances it. After the run,
 * SwallowedInfo and SwallowedToolTip report the cards that cPrintCard counted as not or only
 * partly printed.
 */
using System;
using System.Drawing.Printing;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.Core.UI;

namespace Vok.Core.Export.Printing
{


public class uPrintCardInfo
{
		// framework
		cSession mSession;
		cUI mUI;

		// in
		cShowArgs mShowArgs;
		cAct mAct;
		cVF mVF;
		cSelection mSelection;
		cPrintCardOpt mOpt;

		bool mbFront;
		internal const int miPREF_FROM_PAGE = 1;
		internal const int miPREF_TO_PAGE = 99999;

			// set by PreparePrint()
			int miPageMin;			// first  page to print
			int miPageMax;			// last   page to print
			int miNPage;			// number of pages to print
			/// <summary>
			/// Advanced by one after each successful PrintPage, so it is always the page number
			/// handed to the next mPrintCard.PrintPage call.
			/// </summary>
			int miIPage;			// = miPageMin ... miPageMax

		public bool IsPrintingFront 
		{get{ return mbFront;}}
		public int CurPageNum
		{get {return miIPage;}}
		/// <summary>
		/// This value is copied from cShowArgs.PageCount in PrepareShow, not from the range given
		/// to PreparePrint.
		/// </summary>
		public int PageCount
		{get{return miNPage;}}


		// Pages
		cPrintCard mPrintCard = new cPrintCard();


	public uPrintCardInfo (cSession vSession)
	{
		mSession = vSession;	
		mUI = mSession.mUI;
	}


	public void New2 ()
	{
		// each start of wizard
	}


	/// <summary>
	/// Must run before any other call, since it fills mOpt, mVF and mSelection and initializes
	/// mPrintCard with the session and the set's data.
	/// </summary>
	public void PrepareShow (cShowArgs vArgs)
	{
		mShowArgs = vArgs;
		//
		mAct = vArgs.mAct;
		mVF = vArgs.mAct.mVF;
		mSelection = vArgs.mSelection;
		mOpt = vArgs.mOpt;
		//
		miNPage = vArgs.PageCount;
		//
		mPrintCard.Initialize(mSession, mAct.mVF);
	}

	public int Result
	{
		get { return mPrintCard.HeaderNumAdd;}
	}
	// event

	public void CboDuplex_SelectedIndexChanged ()
	{
	}

	// event

	public void CmdInfo ()
	{
		string m;
		m = mUI.Res(2867, "Für präzises Drucken muss der 'nicht bedruckbare Bereich' in den Drucker-Einstellungen angegeben sein!") + "\r\n" + "\r\n";
		m = m + mUI.Res(2868, "Um Blätter beidseitig zu bedrucken, legen Sie die einseitig bedruckten Blätter so in den Drucker ein, dass die erste Seite zuerst eingezogen und ihre Rückseite bedruckt wird.") + "\r\n" + "\r\n";
		// Picks the edge the user must feed first: not upside down gives the right edge in
		// landscape and the top edge in portrait, and upside down gives the left edge in landscape
		// and the bottom edge in portrait.
		if (!mOpt.mbUpsideDown) {
			// Flipside
			if (mOpt.mbLandscape) {
				m = m + mUI.Res(2869, "Bitte achten Sie darauf, dass die Blätter mit der rechten Kante (der schon bedruckten Seiten) voran eingezogen werden.");
			}else{
				m = m + mUI.Res(2870, "Bitte achten Sie darauf, dass die Blätter mit der oberen Kante (der schon bedruckten Seiten) voran eingezogen werden.");
			}
		}else{
			// Flipup
			if (mOpt.mbLandscape) {
				m = m + mUI.Res(2871, "Bitte achten Sie darauf, dass die Blätter mit der linken Kante (der schon bedruckten Seiten) voran eingezogen werden.");
			}else{
				m = m + mUI.Res(2872, "Bitte achten Sie darauf, dass die Blätter mit der unteren Kante (der schon bedruckten Seiten) voran eingezogen werden.");
			}
		}

		gM.OS.MsgBox(m,
		mUI.Res(2873, "Hinweis zum Drucken"),
		cOS.MessageBoxButtons.OK,
		cOS.MessageBoxIcon.None,
		cOS.MessageBoxDefaultButton.Button1);
	}

	//  wizard act


	/// <summary>
	/// Set the document's physical pages in some private properties which will be used by function
	/// PdocCard_QueryPageSettings and PdocCard_PrintPage to page differently for for each card.
	/// </summary>
	public void PreparePrint (int viPageMin, int viPageMax, bool vbFront)
{
	// Resetting miIPage to miPageMin here is what lets the same object print a second range, for
	// example the back side after the front.
	mbFront = vbFront;
	miPageMin = viPageMin;
	miPageMax = viPageMax;
	miIPage = miPageMin;
}

	// event
	public string DocumentName {
		get {
			return cPrintCard.DocumentName(mAct, mSelection, mUI);
		}
	}	


	public void PdocCard_BeginPrint (PrintEventArgs e)
	{
		mPrintCard.BeginPrint(e, mOpt);
	}

	// event

	public void PdocCard_QueryPageSettings (QueryPageSettingsEventArgs e)
	{
		// signalize live status
		gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
		mPrintCard.QueryPageSettings(e, mOpt);
	}


	// event

	public void PdocCard_PrintPage (PrintPageEventArgs e, cProgressUI vProgress)
{
	// A negative result from cPrintCard aborts the whole job: no further pages are requested, and
	// miIPage is not advanced.
	if (mPrintCard.PrintPage(mSession, e, mOpt, mVF, mSelection, miIPage, mbFront, false, mAct, vProgress) < 0)
	{
		e.HasMorePages = false;
		e.Cancel = true;
		return;
	}

	// Example: PreparePrint(3, 5, …) prints pages 3, 4 and 5; after page 5 miIPage becomes 6 > 5,
	// so HasMorePages turns false.
	miIPage += 1;
	e.HasMorePages = miIPage <= miPageMax;
}

public void CancelPrint ()
{
	mPrintCard.CancelPrint();
}


	// event

	public void pdocCard_EndPrint (PrintEventArgs e)
	{
		mPrintCard.EndPrint(e, mOpt);
	}

	// --- summary page ---

public string SwallowedInfo ()
{
	int iN = mPrintCard.iNSwallowed;
	// Zero or negative gives null, which means no warning. One card uses the singular text, and
	// any larger count is inserted into the plural text.
	if (iN <= 0)
	{
		return null;
	}
	else if (iN == 1)
	{
		return mUI.Res(2880, "Achtung: 1 Kärtchen konnte nicht oder nur unvollständig gedruckt werden. Bitte verringern Sie die Mindest-Schriftgröße!");
	}
	else
	{
		return gV.Tx(mUI.Res(2881, "Achtung: ~1 Kärtchen konnten nicht oder nur unvollständig gedruckt werden. Bitte verringern Sie die Mindest-Schriftgröße!"), gV.CultStr(iN, true));
	}
}
public string SwallowedToolTip ()
{
	if (mPrintCard.iNSwallowed <= 0)
	{
		return null;
	}
	string s = mPrintCard.sSwallowPage;
	string sPage = "";
	// When s is not the lone "*", the first and last characters are cut and inner stars become
	// commas. For example, "*3*5*" becomes "3*5", then "3, 5", then "Seite: 3, 5". When s is "*",
	// the result is "".
	if (s != "*")
	{
		sPage = (s.Length < 2 ? "" : s.Substring(1, s.Length - 2));
		sPage = gV.SReplace(sPage, "*", ", ", false);
	}

	if (gV.StrHasContent(sPage))
	{
		sPage = gV.Tx(mUI.Res(2882, "Seite: ~1"), sPage);
	}
	return sPage;
}






	public class cShowArgs
	{
		internal cAct mAct{get;private set;}
		internal cSelection mSelection{get;private set;}
		internal cPrintCardOpt mOpt{get;private set;}


		internal cShowArgs (cAct vAct, cSelection vSelection, cPrintCardOpt vOpt)
		{
			mAct = vAct;
			mSelection = vSelection;
			mOpt = vOpt;
		}


		public int PageCount
		{
			// Rounds up, so a partly filled last page counts: 25 entries at 8 per page gives
			// 3.125, which becomes 4 pages. An empty selection gives 0.
			get { return (int) Math.Ceiling ((double) mSelection.Count / (double) mOpt.VocsPerPage);}
		}
		public string VocsOnPages (cUI vUI)
		{
			int n = mSelection.Count;
			int nP = PageCount;
			// Chooses one of four resource strings by the singular or plural of the entry count
			// and the page count, filling in the numbers shown as ~1 and ~2.
			if (n == 1) {
				if (nP == 1) {
					return vUI.Res(2862, "(1 V+eintrag auf 1 Seite)");
				}else{
					return gV.Tx(vUI.Res(2863, "(1 V+eintrag auf ~1 Seiten)"), gV.CultStr(nP, true));
				}
			}else{
				if (nP == 1) {
					return gV.Tx (vUI.Res (2864, "(~1 V+einträge auf 1 Seite)"), gV.CultStr (n, true));
				}else{
					return gV.Tx (vUI.Res (2865, "(~1 V+einträge auf ~2 Seiten)"), gV.CultStr (n, true), gV.CultStr (nP, true));
				}
			}
		}
	}
}
}
