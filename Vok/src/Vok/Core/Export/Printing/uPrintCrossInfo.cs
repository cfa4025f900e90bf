/*
 * Runs the printing of a crossword or word-search puzzle as two separate print documents: the
 * field, drawn by one cPrintCrossField, and the questions, drawn by a cPrintCrossQuestions.
 * PrepareShow copies the puzzle state (train type, answers, field, placed answers) out of the
 * cUnitCross passed in cShowArgs, then creates and initializes the questions drawer. Each Pdoc*
 * handler forwards its print event, with that cached state, to the matching drawer. EndShow
 * disposes the questions drawer and drops all references, so PrepareShow is needed again before
 * the next print.
 */
using System.Drawing.Printing;
using Vok.Core.Training;
using Vok.Core.Training.Puzzle;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Export.Printing
{


public class uPrintCrossInfo
{
		// framework
		cSession mSession;
		cUI mUI;

		// in
		cShowArgs mShowArgs;
		cAct mAct;
		cVF mVF;
		cPrintCrossOpt mOpt;
		cUnitCross mUnitOpt = null;

		// printed puzzle
		gM.nTT meTrainType;
		cAbfs mAbfs;
		cCrossField mCField;
		cCrossAbfs mCAbfs;

		// drawn objects
		cPrintCrossField mField = new cPrintCrossField();
		cPrintCrossQuestions mQuestions;



	public uPrintCrossInfo (cSession vSession)
	{
		mSession = vSession;
		mUI = mSession.mUI;
	}


	public void New2 ()
	{
	}

	public void PrepareShow (cShowArgs vArgs)
	{
		// set controls and synhronize
		mShowArgs = vArgs;
		mAct = vArgs.mAct;
		mVF = vArgs.mAct.mVF;
		mOpt = vArgs.mOpt;
		mUnitOpt = vArgs.mUnitOpt;
		//
		meTrainType = mUnitOpt.meTrainType;
		mAbfs = mUnitOpt.mAbfs;
		mCField = mUnitOpt.mField;
		mCAbfs = mUnitOpt.mCAbfs;
		//
		mQuestions = new cPrintCrossQuestions();
		// OptionsSet must follow the creation of mQuestions, because it initializes that fresh
		// instance with the MakeHalf delegate from uCrossword.
		OptionsSet();
	}	


	public void EndShow ()
	{
		// mQuestions is disposed here and only recreated by PrepareShow, so no questions print
		// calls may come between EndShow and the next PrepareShow.
		mQuestions.Dispose();
		mShowArgs = null;
		mAct = null;
		mVF = null;
		mAbfs = null;
		mOpt = null;
		mCField = null;
		mCAbfs = null;
	}

	void OptionsSet ()
	{
		mQuestions.Initialize(mSession, mVF, new cPrintCrossQuestions.MakeHalf(Vok.Core.Training.Puzzle.uCrossword.MakeHalf));

	}

	public void CmdPrintFieldWriteBridges ()
	{
		// mOpt.miSearchMarks may have changed!!
		if (meTrainType == gM.nTT.Search) {
			// For a word search the bridges are rebuilt with the current search-mark setting, so a
			// change made on the options page shows up in the printed field.
			mUnitOpt.RefreshBridges(
				mOpt.miSearchMarks);
		}
	}

	// event

	public string DocumentNameField {
		get {
			return cPrintCrossField.DocumentName(mAct, meTrainType, mCAbfs, mAbfs, mUI);
		}
	}	


	public void PdocField_BeginPrint (PrintEventArgs e)
	{
		mField.BeginPrint (e, mOpt);
	}

	// event

	public void PdocField_QueryPageSettings (QueryPageSettingsEventArgs e)
	{
		mField.QueryPageSettings (e, mOpt);
	}

	// -------------------
	// PRINT FIELD
	// -------------------


	public void PdocField_PrintPage (PrintPageEventArgs e, cProgressUI vProgress)
	{
		mField.PrintPage (mSession, e, mOpt, meTrainType, mVF, mCField, mCAbfs, mAbfs, false, vProgress);
	}
	
	
	// event

	public void PdocField_EndPrint (PrintEventArgs e)
	{
		mField.EndPrint (e, mOpt);
	}

	// --- after printing ---


	/// <summary>
	/// Only for TrainType = Search:
	/// after printing the field removes the bridges and writes them again for the entered vocabularies
	/// </summary>
	public void EndPrintField2 ()
	{
		if (meTrainType == gM.nTT.Search) {
			mCField.ClearBridges();
			// Walks answer indices miToEnter+1 through mAbfs.Count inclusive; for example, with
			// miToEnter 3 and Count 7 it rewrites bridges for entries 4 to 7 that have a position.
			for (int x = mCAbfs.miToEnter + 1; x <= mAbfs.Count; x ++) {
				cCrossAbf xCAbf = mCAbfs.mCAbf[x];
				//Vokabel ist eingetragen
				if (xCAbf.miCPosX != 0  &&  xCAbf.miCPosY != 0) {
					mCField.WriteBridge(xCAbf, true);
				}
			}
		}
	}

	// --- questions pages ---


	// event
	public string DocumentNameQuestions {
		get {
			return cPrintCrossQuestions.DocumentName(mAct, meTrainType, mCAbfs, mAbfs, mUI);
		}
	}	


	public void PdocQuestions_BeginPrint (PrintEventArgs e)
	{
		mQuestions.BeginPrint(e, mOpt, meTrainType, mCField, mCAbfs, mAbfs, mUI);
	}

	// event

	public void PdocQuestions_QueryPageSettings (QueryPageSettingsEventArgs e)
	{
		mQuestions.QueryPageSettings(e, mOpt);
	}

	// -------------------
	// PRINT QUESTIONS
	// -------------------


	public void PdocQuestions_PrintPage (PrintPageEventArgs e, cProgressUI vProgress, gM.ShowStatus vdelShowPagesVocsPrinted)
	{
		mQuestions.PrintPage(mSession, e, mOpt, meTrainType, mVF, mCField, mCAbfs, mAbfs, false, vdelShowPagesVocsPrinted, vProgress);
	}


	// event

	public void PdocQuestions_EndPrint (PrintEventArgs e)
	{
		mQuestions.EndPrint(e, mOpt, mUI);
	}


	public void CancelPrint ()
	{
		// Only sets flags on both drawers, which they read themselves; a print job that is already
		// running is not stopped here.
		mField.mbCancel = true;
		mQuestions.mbCancel = true;
	}



	public class cShowArgs
	{
			internal cAct mAct{get;private set;}
			internal cUnitCross mUnitOpt{get;private set;}
			internal cPrintCrossOpt mOpt{get;private set;}

		/// <summary>
		/// veTrainType is not stored; PrepareShow reads the train type from vUnitOpt instead.
		/// </summary>
		internal cShowArgs(cAct vAct, gM.nTT veTrainType, cUnitCross vUnitOpt, cPrintCrossOpt vOpt)
		{
			mAct = vAct;
			mUnitOpt = vUnitOpt;
			mOpt = vOpt;
		}
	}
}
}
