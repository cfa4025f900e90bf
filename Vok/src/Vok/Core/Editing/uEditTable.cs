/*
 * Drives a table-format editor with a live preview. New2 attaches the preview display, PrepareShow
 * binds a cVF and builds a cVP renderer for it, and RefreshView2 turns a cEditTableOpt into a
 * sample entry, composes it and lays it out in the preview. PicPreview_Paint draws on demand,
 * EndShow disposes the renderer and detaches it, and OK2 or Cancel2 set the value Result hands
 * back, where null means cancel.
 */
using System;
using Vok;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.VP;

namespace Vok.Core.Editing
{
	public class uEditTable
	{
		cSession mSession;
		cUI mUI;
		cVF mVF;
		cVP mVP;
		cVDispUI mVDisp;

		/// <summary>
		/// Dialog result; null before OK2 and after Cancel2.
		/// </summary>
		cEditTableOpt mRet;
		/// <summary>
		/// Scale computed for the file in InitializeVP and reused by each Layout call in
		/// RefreshView2.
		/// </summary>
		private cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();

		public uEditTable(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}  // New


		public void New2( cVDispUI vVDispPreview )
		{
			mVDisp = vVDispPreview;
			mVDisp.LayoutArgs = new cVPLayoutArgs(gM.nCT.QU);  // bodge
		}  // New2


		public void PrepareShow(cShowArgs vArgs )
		{
			mVF = vArgs.mVF;
			InitializeVP();
		}  // PrepareShow


		public void EndShow()
		{
			mVP.Dispose(/*vbMinimizeStyleInstances:=*/ true );  // VP->Formatiert->Tabelle->Vorschau->VDisp, very important
			// Clearing the reference after disposal keeps the display from holding the disposed
			// renderer.
			mVDisp.VP = null;
		}  // EndShow


		public cEditTableOpt Result { get { return mRet; } }


		private void InitializeVP()
		{
			// Inset, alignment and scale are set before the cVP is created and assigned to the
			// display.
			mVDisp.LayoutArgs.SetInsetEdit();
			mVDisp.LayoutArgs.SetAlignmentEdit( mVF.Stys.GetParaFact(cStys.nParaFactType.Edit) );
			mVPLayoutScale.CalcExpEdit( mVF, mSession.mWinOpt.mEditOpt );
			mVP = new cVP();
			mVDisp.VP = mVP;
			mVP.Initialize( mSession, mVF, (cUnitOpt) null, gM.mSpellWrong, cPicStyle.nType.Edit );
		}  // InitializeVP


		public void Cancel2()
		{
			mRet = null;   // nil-Result -> Form.DialogResult = Cancel
			return;
		}  // Cancel2


		public void OK2( cEditTableOpt vOpt )
		{
			mRet = vOpt;
		}  // OK2


		public void PicPreview_Paint( cGraphicsUI vGraphics )
		{
			// Painting is skipped when no renderer exists yet or when it reports it cannot paint.
			if (mVP != null) {
				if (mVP.AllowsPaint) {
					// Paints from origin 0,0 across the display's full client size, with scale
					// factors of 1.0.
					cVPPaintArgs lPaintArgs = new cVPPaintArgs( mVP, gM.nCT.QU, false, vGraphics, 0, 0, mVDisp.LayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible, mVDisp.ClientSize.Width, mVDisp.ClientSize.Height, /*vbIncludeExtraLeft+Right=*/ true, /*vsAbfContFrom=*/ "",/*vsAbfContUntil=*/ "", false, false, false, true, 1.0F, mVDisp.BackColor, null, -1, 1.0F, 1.0F, null);
					mVDisp.Paint( lPaintArgs );
				}
			}
		}  // mPicPreview_Paint


		public void VscView_ValueChanged()
		{
			mVDisp.Invalidate();
		}  // mVscView_ValueChanged


		public void RefreshView2(cEditTableOpt vOpt)
		{
			try {
				string sVEntry;
				// A temporary entry receives the options, is serialized to text and disposed; the
				// preview entry is then rebuilt from that text against mVF.
				using ( cVEntry lV1 = new cVEntry( 1 ) ) {
					vOpt.ToVEntry( mUI, lV1, 0, mVF.DefStySC(1, gM.nDefStyContext.Wrd) );
					sVEntry = lV1.ToStringV( /*vbExact=*/ false );
				}  // using
				mVP.VEntry = new cVEntry( 1, sVEntry, /*vbImport=*/ true, /*vbUnique=*/ true, /*vbIsComplete=*/ true, /*vbAddSorting=*/ true, mVF, -1, false, "" );
				// Fill-ins are created and the format is built before Compose, then layout, scroll
				// bar and repaint follow in that order.
				mVP.CreateNewFillIns();
				var lComposeFormat = new cVPComposeFormat();
				lComposeFormat.Clear();
				lComposeFormat.SetLinMainForEdit();
				var lEditOpt = mSession.mWinOpt.mEditOpt;
				lComposeFormat.SetLinAddForEdit( lEditOpt.mbViewWithRigWro, lEditOpt.mbViewWithRigWro, lEditOpt.mbViewWithInf, lEditOpt.mbViewWithPuz, mVF.Stys, mUI );
				lComposeFormat.SetLinMediaForEdit( false, false, mVF.Stys );
				lComposeFormat.SetMedStyle( /*vbMedia=*/ false, /*vbSymbols=*/ true, cVP.nMedStyle.LargeSymbol, cVP.nIpaStyle.Text, /*vbUserTran=*/ true, cVP.nSortStyle.Delete, "" );
				lComposeFormat.SetGapStyle( /*vbExample=*/ true, /*vbPuzzle=*/ true, cVP.nGapCont.Solution, cVP.nGapStyle.Block, "", "" );
				mVP.Compose( gM.nCT.Irrelevant, lComposeFormat, cVP.nGapWizard.CreateFillIns, 0, gM.nAbfCont.Translation, false, mUI );
				mVDisp.Layout( gM.nCT.QU, mVPLayoutScale, false );
				mVDisp.InitScrollBar( 0, false, true );
				mVDisp.Invalidate();
			} catch ( Exception E ) {
				gM.ErrorMsgDev( E, "", "");
			}
		}  // RefreshView2


		public class cShowArgs
		{
			internal cVF mVF { get; private set; }


			public cShowArgs(cVF vVF)
			{
				mVF = vVF;
			}  // New
		}  // cShowArgs
		
	}  // uEditTable

}  // Vok.Core.Editing
