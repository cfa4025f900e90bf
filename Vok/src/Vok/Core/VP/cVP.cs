/*
 * Turns one vocabulary entry (cVEntry) into drawable pieces in three stages, and hit-tests the
 * result. Compose walks the entry's lines, gaps, media and additions under a cVPComposeFormat and
 * fills the 1-based mPrePrin array with text and symbol pieces that carry paragraph, column,
 * table, style and fill-in indices. Layout searches for a font scale step at which those pieces
 * fit a given area, and turns them into positioned cPrin objects grouped into lines, paragraphs,
 * tables and gap marks. Paint then draws gap backgrounds, media highlights, symbols, pictures and
 * red-marked text from those lists. The VEntry setter enables Compose, a finished Compose enables
 * Layout and LayoutResult enables Paint, so the stages must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Vok.Core.Dictionary;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Training;
using Vok.Core.Training.Memo;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;

namespace Vok.Core.VP
{
    public class cVP
    {
        internal const int miLAYOUT_ADD_TO_YEND = 1;
        /// <summary>
        /// Widening factor for a phonetic (IPA or Hapi) media icon that directly precedes text;
        /// LayoutSetPrinSty multiplies the icon's aspect ratio by it, so a square icon of ratio 1
        /// gets ratio 1.4.
        /// </summary>
        private const float mfMED_ICON_WIDTH_FAC_PHO = 1.4f;
        /// <summary>
        /// Extra pixels added to the minimum slot width of Input fill-ins, used by
        /// LayoutCalcFillInWidth only when the V7 skin is active.
        /// </summary>
        private const int miEXTRA_GAP_WIDTH_FOR_INPUT_px = 36;
        /// <summary>
        /// Characters of a per-line matrix string, one character per entry line. SHOW ('2') and ASK
        /// ('3') are compared in HasMx2, Paint, PaintGetGapStyle and FillInForTranslation, and HIDE
        /// ('0') in FillInForTranslation.
        /// </summary>
        internal const char maMX_0_HIDE = '0';
        internal const char maMX_1_BLANK = '1';
        internal const char maMX_2_SHOW = '2';
        internal const char maMX_3_ASK = '3';
        internal const char maMX_4_LEAVE_SPACE = '4';
        /// <summary>
        /// Characters of the addition matrix msInfoMx read in ComposeAddType; InfoMxOfIndex maps
        /// the indices 0 to 3 onto them.
        /// </summary>
        internal const char maINFO_MX_0_HIDE = '0';
        internal const char maINFO_MX_1_SYMBOL = '1';
        internal const char maINFO_MX_2_LEAVE_SPACE = '2';
        internal const char maINFO_MX_3_SHOW = '3';

        /// <summary>
        /// Set once from the skin when the type is first used.
        /// </summary>
        private static float mfMED_ICON_HEIGHT_FAC = gM.Skin.V7 ? 0.6f : 0.8f;
        /// <summary>
        /// Widening factor for an audio icon directly before text, applied to the icon's aspect
        /// ratio in LayoutSetPrinSty; like the height factor it is fixed from the skin when the
        /// type is first used.
        /// </summary>
        private static float mfMED_ICON_WIDTH_FAC_AUD = (gM.Skin.V7 ? 1.6f : 1.4f);

        /// <summary>
        /// Style table used by all three stages. Initialize takes it from the VF when one is given,
        /// otherwise it builds a new cStys from preferences.
        /// </summary>
        private cStys mStys;
        /// <summary>
        /// Directory handed to GetFile when picture files are loaded in LayoutLoadImages.
        /// </summary>
        private string msTempDiry;
        /// <summary>
        /// Entry being shown. Its miILang (1 or 2) indexes the per-language arrays mMedPicSources,
        /// meAddInfSymbol and the mirror option, so those arrays keep slots 1 and 2 filled.
        /// </summary>
        private cVEntry mVEntry;
        /// <summary>
        /// Fill-ins of the current task, set from outside through FillIns or CreateNewFillIns and
        /// dropped by Clear. Code paths that meet a PrePrin or Prin with a fill-in index of 0 or
        /// more read it without a null test.
        /// </summary>
        private cFillIns mFillIns;
        private cVPComposeFillIn mComposeFillIn;
        /// <summary>
        /// Stage flags. Initialize sets mbAllowSetEntry, the VEntry setter sets mbAllowCompose, a
        /// finished Compose sets mbAllowLayout and LayoutResult sets mbAllowPaint; Clear turns the
        /// last three off.
        /// </summary>
        private bool mbAllowSetEntry;
        private bool mbAllowCompose;
        private bool mbAllowLayout;
        private bool mbAllowPaint;
        /// <summary>
        /// Composed pieces, indexed from 1 to miNPrePrin; slot 0 is not filled. miMPrePrin is the
        /// capacity, so the array length is miMPrePrin + 1.
        /// </summary>
        internal cPrePrin[] mPrePrin;
        internal int miNPrePrin;
        /// <summary>
        /// One flag per paragraph number after Compose renumbering; true marks a paragraph that
        /// follows a bare line break or a picture on its own line, and LayoutCalcEmbeddedPicSize
        /// then uses factor 1 instead of the paragraph factor. Null until Compose sets it.
        /// </summary>
        internal bool[] mbPrinParIsPrecededByBrOnly;
        private int miMPrePrin;
        /// <summary>
        /// Display styles copied from the cVPComposeFormat at the start of Compose; Paint reads
        /// meGapStyle for printer gap marks and PaintSymbol reads the media and IPA styles.
        /// </summary>
        private nGapStyle meGapStyle;
        private nMedStyle meMedStyle;
        private nIpaStyle meIpaStyle;
        /// <summary>
        /// Picture sources per language, indexed 1 and 2 like mVEntry.miILang. Layout loads images
        /// only when the slot for the entry's language is not null.
        /// </summary>
        private cMediaTypeSources[] mMedPicSources = new cMediaTypeSources[3];

        private cVPComposeOptions mComposeOpts = new cVPComposeOptions();
        private cVPLayoutOptions mLayoutOpts = new cVPLayoutOptions();
        /// <summary>
        /// Picture style for layout and paint. Initialize either fills it from preferences or
        /// copies a VF picture style into it; its mbPicEmbedded decides whether pictures are laid
        /// out as images or as symbols.
        /// </summary>
        private cPicStyle mLayoutPicStyle = new cPicStyle(cPicStyle.nType.Unknown);

        internal cVPPaintOptions mPaintOpts = new cVPPaintOptions();

        /// <summary>
        /// Set by LayoutYAlign when the laid-out content is taller than the available height;
        /// MakeVscText shows a scrollbar only with it and at least one Prin.
        /// </summary>
        public bool mbUseVsc;
        /// <summary>
        /// Height available to layout, stored by Layout; MakeVscText relates miTotalHeight to it
        /// and AdjustPhrYPos uses the smallest value among the views.
        /// </summary>
        internal int miPicHeight;
        internal int miTotalHeight;
        /// <summary>
        /// Scroll offset in layout pixels. Hit tests add it to the mouse Y and Paint subtracts it
        /// through cPrintYRange, so Prin positions themselves never change when scrolling.
        /// </summary>
        internal int miCurTop;
        internal bool mbVscMade;
        /// <summary>
        /// Font scale step found by the Layout search; styles and fill-in widths are measured at
        /// this step.
        /// </summary>
        internal int miScaleAdd;
        internal nYAlign meYAlign;
        internal float mfParaFact;
        /// <summary>
        /// Info symbol kind per language, slots 1 and 2, chosen in MedTypeInf by the entry's
        /// language.
        /// </summary>
        private nAddInfSymbol[] meAddInfSymbol = new nAddInfSymbol[3];
        internal int miYEnd_Px;

        /// <summary>
        /// Set by Layout when even the smallest allowed scale left the content taller than the
        /// area.
        /// </summary>
        internal bool mbTooSmall;
        /// <summary>
        /// Reset to 0 at the start of each paint; PaintRangeVisible sets 2 whenever a painted range
        /// reaches outside the canvas.
        /// </summary>
        internal int miPrintError;

        /// <summary>
        /// Re-entry guard for Paint; while set, a nested Paint call draws nothing.
        /// </summary>
        internal bool mbPaintEngaged;

        /// <summary>
        /// Renderers are kept between calls and rebuilt only when the DPI factors change, one for
        /// painting and one for measuring.
        /// </summary>
        private cTextRenderer mPaintTextRenderer;
        private cTextRenderer mLayoutTextRenderer;

        /// <summary>
        /// Laid-out pieces in reading order. Their list indices are referenced by gaps
        /// (miFirstPrin), by the jump-back in LlayoutPrins2PrePrin and by LayoutTurnHebrew, so
        /// order matters after layout.
        /// </summary>
        internal List<cPrin> mPrins = new List<cPrin>();
        internal int PrinLinCount { get { return mPrinLins.Count; } }
        internal int PrinParCount { get { return mPrinPars.Count; } }
        internal List<cPrinTab> mPrinTabs = new List<cPrinTab>();
        internal List<cPrinPar> mPrinPars = new List<cPrinPar>();
        internal List<cPrinLin> mPrinLins = new List<cPrinLin>();
        internal List<cPrinGap> mPrinGaps = new List<cPrinGap>();
        /// <summary>
        /// Pictures loaded for the current entry, keyed by their media element text; filled by
        /// LayoutLoadImages and searched by LayoutImage.
        /// </summary>
        internal List<cVPImage> mImages = new List<cVPImage>();

        internal cStys Stys { get { return mStys; } }
        internal bool AllowsCompose_UNUSED { get { return mbAllowCompose; } }
        internal bool AllowsLayout { get { return mbAllowLayout; } }
        internal bool AllowsPaint { get { return mbAllowPaint; } }

        /// <summary>
        /// False when no layout picture style is set, otherwise the style's embedding flag.
        /// </summary>
        internal bool PicStyleEmbedded { get { return mLayoutPicStyle != null && mLayoutPicStyle.mbPicEmbedded; } }

        // ------------------------------------------------
        // Nested types
        // ------------------------------------------------

        private class cParCol
        {
            /// <summary>
            /// Cursor of Compose: the current paragraph number and column number, where a column of
            /// -1 means outside any table. ComposeTextBits advances it on paragraph and tab bits.
            /// </summary>
            internal int mjPar;
            internal int mjCol;

            internal cParCol(int vjPar, int vjCol)
            {
                mjPar = vjPar;
                mjCol = vjCol;
            }
        }

        private class cPrintYRange
        {
            /// <summary>
            /// Y range relative to the scroll top. Example: a Prin at miYPos 500 with miCurTop 200
            /// gives miYFrom 300.
            /// </summary>
            internal int miYFrom;
            internal int miYTo;

            internal cPrintYRange(int viYFrom, int viYTo, cVPPaintArgs vArgs)
            {
                miYFrom = viYFrom - vArgs.miCurTop;
                miYTo = viYTo - vArgs.miCurTop;
            }
        }

        internal class cLayout2Result
        {
            /// <summary>
            /// Result of one layout pass: whether a word had to be cut, how far through the
            /// PrePrins the pass got, and the bottom Y it reached; Layout uses these to choose the
            /// next scale.
            /// </summary>
            internal bool mbRadicalCut;
            internal int miIPrePrin;
            internal int miYEnd;

            internal cLayout2Result(bool vbRadicalCut, int viIPrePrin, int viYEnd)
            {
                mbRadicalCut = vbRadicalCut;
                miIPrePrin = viIPrePrin;
                miYEnd = viYEnd;
            }
        }

        /// <summary>
        /// Kind of info icon; MedTypeInf passes it to ImageOfAddInf.
        /// </summary>
        public enum nAddInfSymbol
        {
            Normal = 0,
            Kanji = 1,
            Chinese = 2
        }

        /// <summary>
        /// Visibility of a line under the compose format; LeaveEmptySpace is passed down to every
        /// PrePrin of the line as its leave-empty-space flag.
        /// </summary>
        internal enum nComposeVisibility
        {
            Invisible = 0,
            Blank = 1,
            Visible = 2,
            AskedFor = 3,
            LeaveEmptySpace = 4
        }

        /// <summary>
        /// Content kind of a PrePrin or Prin. SymbolSep marks a separator that behaves like a
        /// symbol during Compose; the style repair near the end of Compose turns each one back into
        /// TextSep.
        /// </summary>
        internal enum nCont
        {
            Unknown = 0,
            Text = 1,
            TextSep = 2,
            SymbolMed = 3,
            SymbolInf = 4,
            SymbolPhr = 5,
            SymbolSep = -2
        }

        /// <summary>
        /// Part of the entry a piece comes from: the main line text, an addition or a gap inside
        /// the line.
        /// </summary>
        internal enum nField
        {
            None = -1,
            Main = 0,
            Add = 1,
            Gap = 2
        }

        /// <summary>
        /// Which text a gap shows: nothing, the given text or current input, or the solution;
        /// passed to FillIn.Text and tested in ComposeGap.
        /// </summary>
        public enum nGapCont
        {
            Empty = 0,
            Current = 1,
            Solution = 2
        }

        /// <summary>
        /// Gap mark used on the printer in Paint; on screen gaps are filled with their background
        /// colour regardless of this style.
        /// </summary>
        public enum nGapStyle
        {
            None = -1,
            NoMark = 0,
            Underline = 1,
            Border = 2,
            Block = 3
        }

        /// <summary>
        /// How Compose treats fill-ins: not at all, build new fill-ins for the entry's gaps and
        /// lines, or use the existing ones in mFillIns.
        /// </summary>
        internal enum nGapWizard
        {
            DontUse = 0,
            CreateFillIns = 1,
            UseFillIns = 2
        }

        /// <summary>
        /// How IPA phonetics are shown: as small or large symbol, or as text; None shows nothing in
        /// ComposeMedType.
        /// </summary>
        internal enum nIpaStyle
        {
            None = -1,
            SmallSymbol = 0,
            LargeSymbol = 1,
            Text = 2
        }

        /// <summary>
        /// How media links are shown: as symbol, as file name, or as the full stored text for
        /// FolderFile and Pth.
        /// </summary>
        public enum nMedStyle
        {
            None = -1,
            SmallSymbol = 0,
            LargeSymbol = 1,
            File = 2,
            FolderFile = 3,
            Pth = 4
        }

        /// <summary>
        /// How sort bits are treated in ComposeTextBits: Delete empties them, Replace puts
        /// msNewSort in, Ignore keeps the text.
        /// </summary>
        internal enum nSortStyle
        {
            Delete = 0,
            Ignore = 1,
            Replace = 2
        }

        /// <summary>
        /// Style additions placed in the three meUseStyAdd slots of a PrePrin; slot 2 carries the
        /// most specific one such as Sep, AddInf or Ipa.
        /// </summary>
        internal enum nStyAdd
        {
            None = -1,
            MainWrd = 0,
            MainPhr = 1,
            MainGap = 2,
            AddGiv = 3,
            AddRig = 4,
            AddWro = 5,
            AddInf = 6,
            AddPuz = 7,
            Sep = 8,
            MedFile = 9,
            Ipa = 10
        }

        /// <summary>
        /// Horizontal alignment used by LayoutXAlign; Left needs no move.
        /// </summary>
        internal enum nXAlign
        {
            Left = 0,
            Right = 1,
            Center = 2
        }

        /// <summary>
        /// Vertical alignment used by LayoutYAlign and AdjustPhrYPos.
        /// </summary>
        internal enum nYAlign
        {
            Top = 0,
            Bottom = 1,
            Mid = 2
        }

        // ------------------------------------------------
        // Basics
        // ------------------------------------------------

        internal cVP()
        {
            // Gives the array length 2 so index 1 exists before any Compose.
            ReDimPrePrin(1);
            // Starts with an empty language-1 entry so that code reading mVEntry.miILang has an
            // object before the first VEntry assignment.
            mVEntry = new cVEntry(1, "", false, false, false, false, null, -1, false, "");
        }


        /// <summary>
        /// Overload for training views: the session's training options are passed on together with
        /// VF and unit options.
        /// </summary>
        internal void Initialize(cSession vSession, cVF vVF, cUnitOpt vUnitOpt, cSpellWrong vSpellWrong, cPicStyle.nType vePicStyle)
        {
            Initialize(vSession, vSession.mTrainOpt, vVF, vUnitOpt, vSpellWrong, vePicStyle);
        }

        /// <summary>
        /// Overload without VF: the private Initialize then takes the branch with preference
        /// styles, no picture sources and normal info symbols.
        /// </summary>
        internal void Initialize(cSession vSession, cSpellWrong vSpellWrong, cPicStyle.nType vePicStyle)
        {
            Initialize(vSession, null, null, null, vSpellWrong, vePicStyle);
        }

        private void Initialize(cSession vSession, cTrainOpt vTrainOpt, cVF vVF, cUnitOpt vUnitOpt, cSpellWrong vSpellWrong, cPicStyle.nType vePicStyle)
        {
            // With no VF there are no picture sources, so Layout never loads embedded images for
            // such a view.
            if (vVF == null)
            {
                mStys = new cStys();
                mStys.SetPrefs();
                mMedPicSources[1] = null;
                mMedPicSources[2] = null;
                mLayoutPicStyle.SetPrefs();
                meAddInfSymbol[1] = nAddInfSymbol.Normal;
                meAddInfSymbol[2] = nAddInfSymbol.Normal;
            }
            else
            {
                mStys = vVF.Stys;

                // Only picture-type sources are kept, for languages 1 and 2.
                mMedPicSources[1] = vVF.mMediaSources[1].SourcesOfType(gM.nMT.Pic);
                mMedPicSources[2] = vVF.mMediaSources[2].SourcesOfType(gM.nMT.Pic);
                // An unknown picture style takes the preferences but switches embedding off, so
                // pictures appear as media symbols.
                if (vePicStyle == cPicStyle.nType.Unknown)
                {
                    mLayoutPicStyle.SetPrefs();
                    mLayoutPicStyle.mbPicEmbedded = false;
                }
                else
                {
                    // CopyFrom fills this view's own cPicStyle from the VF style of the requested
                    // type.
                    mLayoutPicStyle.CopyFrom(vVF.Stys.mPicStyles.PicStyle(vePicStyle));
                }
                
                meAddInfSymbol[1] = vVF.meAddInfSymbol[1];
                meAddInfSymbol[2] = vVF.meAddInfSymbol[2];
            }

            // Without a user the common temporary data folder is used; otherwise the user's own
            // temporary folder.
            if (vSession.mUser == null)
            {
                msTempDiry = gM.mInstallInfo.Diry(cFile.nLocation.Common, cFile.nFolder.Data_Temp, vSession.mUser);
            }
            else
            {
                msTempDiry = vSession.mUser.TempDiry;
            }
            
            // Created after mStys is set because the fill-in composer is built with the style
            // table.
            mComposeFillIn = new cVPComposeFillIn(mStys);
            // The three option objects take the same VF, unit and training options; a null VF or
            // training option passes through to them unchanged.
            mComposeOpts.Initialize(vVF, vUnitOpt, vTrainOpt, vSpellWrong);
            mLayoutOpts.Initialize(vVF, vTrainOpt);
            mPaintOpts.Initialize(vUnitOpt, vTrainOpt, vSession.mColors);

            // Only after this does the VEntry setter run without reaching UnexpectedCase.
            mbAllowSetEntry = true;
        }




        /// <summary>
        /// Grows only. The array is 1-based, so it holds one more slot than miMPrePrin.
        /// </summary>
        private void ReDimPrePrin(int viNewDim)
        {
            if (viNewDim > miMPrePrin)
            {
                miMPrePrin = viNewDim;
                // Array.Resize keeps the existing elements; the new slots are null until
                // ComposeEnterNewPrePrin fills them.
                Array.Resize<cPrePrin>(ref mPrePrin, miMPrePrin + 1);
            }
        }


        internal void Dispose(bool vbDisposeVEntry = true)
        {
            // With false, the entry object is not disposed here; only the reference is dropped.
            if (vbDisposeVEntry && mVEntry != null)
            {
                mVEntry.Dispose();
            }
            mVEntry = null;


            // Clears slots 0 to miMPrePrin inclusive, which matches the array length miMPrePrin +
            // 1.
            if (miMPrePrin > 0)
            {
                for (int i = 0; i <= miMPrePrin; i++)
                {
                    mPrePrin[i] = null;
                }
            }
            miNPrePrin = 0;

            // Prins and tables are disposed one by one; paragraphs, lines and gaps are only
            // removed from their lists.
            foreach (cPrin PrinObj in mPrins)
                PrinObj.Dispose();
            mPrins.Clear();

            foreach (cPrinTab PrinTabObj in mPrinTabs)
                PrinTabObj.Dispose();
            mPrinTabs.Clear();

            mPrinPars.Clear();
            mPrinLins.Clear();
            mPrinGaps.Clear();

            // Pictures are released last, after the Prins that referred to them by key.
            DisposeImages();
        }


        internal void DisposeImages()
        {
            // Null entries are skipped so a partly filled list can still be released.
            foreach (cVPImage Image in mImages)
            {
                if (Image != null) Image.Dispose();
            }
            mImages.Clear();
        }


        internal void Clear()
        {
            // All three stage flags drop, so a new entry has to be composed and laid out before it
            // can be painted.
            mbAllowCompose = false;
            mbAllowLayout = false;
            mbAllowPaint = false;

            if (mVEntry != null) mVEntry.Dispose();
            mVEntry = null;

            // The fill-ins object is dropped without being disposed; its owner is whoever set it.
            mFillIns = null;

            // The PrePrin array keeps its capacity and old slots for reuse; only the count returns
            // to 0.
            miNPrePrin = 0;

            ClearPrin();

            DisposeImages();
        }

        internal void ClearPrin()
        {
            // Unlike Dispose, the Prins and tables are not disposed here; each layout pass calls
            // this before rebuilding the lists.
            mPrins.Clear();
            mPrinTabs.Clear();
            mPrinPars.Clear();
            mPrinLins.Clear();
            mPrinGaps.Clear();
        }

        internal bool IsEmpty
        {
            // Empty after Clear, after a failed layout and when Compose produced no pieces.
            get { return mPrins.Count == 0; }
        }

        // -----------------------------------------------------------
        // Helper subs
        // -----------------------------------------------------------

        internal static char InfoMxOfIndex(int viInfoMx)
        {
            // Indices 0 to 3 map in order to hide, symbol, leave space and show; any other index
            // goes to UnexpectedCase and yields the null character.
            switch (viInfoMx)
            {
                case 0: return maINFO_MX_0_HIDE;
                case 1: return maINFO_MX_1_SYMBOL;
                case 2: return maINFO_MX_2_LEAVE_SPACE;
                case 3: return maINFO_MX_3_SHOW;
                default: gM.UnexpectedCase(""); return '\0';
            }
        }


        // -----------------------------------------------------------
        // Painting
        // -----------------------------------------------------------

        public enum nCursor
        {
            Normal,
            Play
        }

        /// <summary>
        /// Mouse position is shifted into layout coordinates (insets, scroll top) before hit
        /// testing.
        /// </summary>
        internal nCursor CursorOfPoint(int viX_px, int viY_px, cVPLayoutArgs vVPLayoutArgs, bool vbSymbolInfAndPhrActive, bool vbHapiUse)
        {
            // Mouse coordinates are shifted into layout space. Example: mouse Y 50, scroll top
            // 200, inset 10 gives layout Y 240.
            int iPixX = viX_px - vVPLayoutArgs.miInsetX_Px;
            int iPixY = viY_px + miCurTop - vVPLayoutArgs.miInsetY_Px;

            // The first visible Prin containing the point decides; later overlapping Prins are not
            // looked at.
            foreach (cPrin PrinObj in mPrins)
            {
                if (PrinObj.mbVisible && PrinObj.Contains(iPixX, iPixY))
                {
                    switch (PrinObj.meCont)
                    {
                        // A media symbol can be clicked to play, so it always shows the play
                        // cursor.
                        case nCont.SymbolMed:
                            return nCursor.Play;

                        // Info and phrase symbols act as buttons only when the caller says they
                        // are active.
                        case nCont.SymbolInf:
                        case nCont.SymbolPhr:
                            return vbSymbolInfAndPhrActive ? nCursor.Play : nCursor.Normal;

                        default:
                            // Text linked to a media group plays when the group holds media other
                            // than phonetics, or holds Hapi phonetics that the caller allows.
                            cVMeds VMedsObj = PrinObj.CorrespondingVMeds;
                            if (VMedsObj != null)
                            {
                                if (VMedsObj.HasAnythingButPho || (vbHapiUse && PrinObj.meMedTypeView == gM.nMTView.PhoHapi))
                                {
                                    return nCursor.Play;
                                }
                            }
                            break;
                    }
                }
            }

            return nCursor.Normal;
        }


        internal bool GapBackgroundsVisible(bool vbTransTask)
        {
            // Decides from the untrained task type whether gap backgrounds are drawn; translation
            // tasks hide them in View, MChoice, Connect and Cross unless a rule below turns them
            // on.
            switch (mPaintOpts.meUnTrainType)
            {
                case gM.nTT.View:
                case gM.nTT.MChoice:
                    return !vbTransTask;

                case gM.nTT.Connect:
                    // In Connect mode, any visible main-line text that has no media view and no
                    // fill-in turns gap backgrounds on even for translation tasks.
                    foreach (cPrin Prin in mPrins)
                    {
                        if (Prin.IsText && Prin.meField != cVP.nField.Add && Prin.meMedTypeView == gM.nMTView.Unknown && Prin.miFillIn < 0)
                        {
                            return true;
                        }
                    }
                    return !vbTransTask;

                case gM.nTT.Cross:
                    return !vbTransTask;

                // Training, dictation and other task types show gap backgrounds.
                default:
                    return true;
            }
        }

        /// <summary>
        /// True when any placed line is marked SHOW in the matrix of the current side. The matrix
        /// is indexed by the line's position in the entry.
        /// </summary>
        internal bool HasMx2(string vsTransQMx, string vsTransAMx, gM.nCT veCT)
        {
            foreach (cPrin Prin in mPrins)
            {
                cVLin VLin = Prin.mVLin;
                if (VLin != null)
                {
                    // The line's index in the entry selects the character in the matrix string;
                    // negative indices are skipped.
                    int iLinIndex = VLin.IndexInEntry;
                    if (iLinIndex >= 0)
                    {
                        // Each matrix is tested only when it has content and only for the side
                        // given by veCT.
                        if (veCT == gM.nCT.QU && gV.StrHasContent(vsTransQMx) && vsTransQMx[iLinIndex] == maMX_2_SHOW)
                        {
                            return true;
                        }
                        if (veCT == gM.nCT.AN && gV.StrHasContent(vsTransAMx) && vsTransAMx[iLinIndex] == maMX_2_SHOW)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        internal int FillInsIndexOf(cFillIn vFillIn)
        {
            // Without fill-ins the index is -1, as for a fill-in not in the list.
            if (mFillIns != null)
            {
                return mFillIns.IndexOf(vFillIn);
            }
            else
            {
                return -1;
            }
        }

        // called:  cVP.Paint
        internal bool PaintEngagedOrDisallowed(cVPPaintArgs vPaintArgs)
        {
            if (!mbAllowPaint)
            {
                gM.UnexpectedCase(cUI.NoRes("Paint ist noch nicht erlaubt!"));
                vPaintArgs.ClearCanvas();
                vPaintArgs.Dispose();
                return true;
            }
            else
            {
                return mbPaintEngaged;
            }
        }

        /// <summary>
        /// Guards against re-entry while painting, and always disposes the paint args.
        /// </summary>
        internal void Paint(cSession vSession, cVPPaintArgs vPaintArgs, cVPLayoutArgs vVPLayoutArgs, cVPPaintBorderArgs vBorderArgs = null, int viCurTopIfNoVsc = 0)
        {
            if (PaintEngagedOrDisallowed(vPaintArgs))
            {
                return;
            }

            // The guard is set around the inner call so a Paint triggered during drawing returns
            // early.
            mbPaintEngaged = true;
            // The inner overload takes border args before layout args; the scroll top given here
            // becomes miCurTop for this paint.
            Paint(vSession, vPaintArgs, vBorderArgs, vVPLayoutArgs, viCurTopIfNoVsc);
            vPaintArgs.Dispose();
            mbPaintEngaged = false;
        }

        // called:  cVP.Paint
        internal void Paint(cSession vSession, cVPPaintArgs vArgs, cVPPaintBorderArgs vBorderArgs, cVPLayoutArgs vLayoutArgs, int viCurTop)
        {
            // The scroll top is kept both on the view, for hit tests, and on the args, where
            // cPrintYRange reads it.
            miCurTop = viCurTop;
            vArgs.miCurTop = viCurTop;

            // PaintRangeVisible may set this to 2 during this paint.
            miPrintError = 0;

            // The canvas is cleared before the empty check, so an empty view paints a blank area.
            vArgs.ClearCanvas();

            if (mPrins.Count == 0)
            {
                return;
            }

            // ------------------------------------------------------------
            // Painting of gaps and tables
            // ------------------------------------------------------------

            PaintTables(vArgs, vLayoutArgs, vSession.mColors);


            // Tables are painted first so cell backgrounds lie under the gap backgrounds, and
            // PaintTables sets the mbSuppressPaintExtraBorder flags read below.
            if (mPrinGaps.Count > 0 && vArgs.mbShowGapBackgrounds)
            {
                foreach (cPrinGap PrinGap in mPrinGaps)
                {
                    cPrinGapStyle PrinGapStyle = PaintGetGapStyle(PrinGap, vArgs, vSession.mColors);

                    // The gap range ends one pixel above miYEnd, so adjoining gaps on consecutive
                    // lines do not overlap.
                    cPrintYRange YRange = new cPrintYRange(PrinGap.miYPos, PrinGap.miYEnd-1, vArgs);

                    // On the printer the mark depends on meGapStyle; NoMark draws nothing and
                    // miPrinterSubX trims the right edge.
                    if (vArgs.mbOnPrinter)
                    {
                        switch (meGapStyle)
                        {
                            case nGapStyle.NoMark:
                                break;

                            case nGapStyle.Block:
                                if (PaintRangeVisible(YRange, vArgs, vLayoutArgs))
                                {
                                    vArgs.FillRect(PrinGapStyle.moBack, PrinGap.miXPosMark, YRange.miYFrom, PrinGap.miXEndMark - vArgs.miPrinterSubX, YRange.miYTo);
                                }
                                break;

                            // An underline is drawn as a rectangle of zero height along the gap's
                            // bottom row.
                            case nGapStyle.Underline:
                                if (PaintRangeVisible(YRange, vArgs, vLayoutArgs))
                                {
                                    vArgs.DrawRect(PrinGapStyle.moBorder, PrinGap.miXPosMark - 1 + vArgs.miPrinterSubX, YRange.miYTo - 1, PrinGap.miXEndMark - vArgs.miPrinterSubX, YRange.miYTo - 1);
                                }
                                break;

                            // A border starts one pixel above and left of the gap, shifted by
                            // miPrinterSubX.
                            case nGapStyle.Border:
                                if (PaintRangeVisible(YRange, vArgs, vLayoutArgs))
                                {
                                    vArgs.DrawRect(PrinGapStyle.moBorder, PrinGap.miXPosMark - 1 + vArgs.miPrinterSubX, YRange.miYFrom - 1, PrinGap.miXEndMark - vArgs.miPrinterSubX, YRange.miYTo);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // On screen the gap is filled with its background colour whenever its
                        // range is visible.
                        if (PaintRangeVisible(YRange, vArgs, vLayoutArgs))
                        {
                            vArgs.FillRect(PrinGapStyle.moBack, PrinGap.miXPosMark, YRange.miYFrom, PrinGap.miXEndMark, YRange.miYTo);

                            if (PrinGapStyle.mbExtraBorder)
                            {
                                // Under MC the border lies on the mark edges; otherwise it sits
                                // one pixel further out and is skipped when the enclosing table
                                // cell already drew it.
                                if (vArgs.meCT == gM.nCT.MC)
                                {
                                    vArgs.DrawRect(PrinGapStyle.moBorder, PrinGap.miXPosMark, YRange.miYFrom, PrinGap.miXEndMark, YRange.miYTo);
                                }
                                else if (!PrinGap.mbSuppressPaintExtraBorder)
                                {
                                    vArgs.DrawRect(PrinGapStyle.moBorder, PrinGap.miXPosMark - 1, YRange.miYFrom - 1, PrinGap.miXEndMark, YRange.miYTo);
                                }
                            }
                        }
                    }
                }
            }


            if (vArgs.mVMedsToHighlight != null)
            {
                // Two mark colours: one for Prins of the media group itself and one for the gap
                // fallback in the second pass.
                Color CurMarkCol = vSession.mColors.Col(cColors.nType.TextMarkMedia);
                Color CurMarkColLastChance = vSession.mColors.Col(cColors.nType.TextMarkMediaGap);
                Color CurMarkColUsed = CurMarkCol;

                bool bMarkColPainted = false;
                bool bIsLastChance = false;

                // Prins of the media group are marked first. Only if none qualified does a second
                // pass also mark its gaps and parts that would be skipped by auto-delete, in the
                // last-chance colour.
                do
                {
                    foreach (cPrin PrinObj in mPrins)
                    {
                        // A Prin of the highlighted media group uses the normal mark colour; a gap
                        // Prin whose line owns that media group uses the last-chance colour; any
                        // other Prin is skipped.
                        if (PrinObj.CorrespondingVMeds == vArgs.mVMedsToHighlight)
                        {
                            CurMarkColUsed = CurMarkCol;
                        }
                        else if (PrinObj.meField != cVP.nField.Gap || PrinObj.mVGap == null || PrinObj.mVLin.mVMeds != vArgs.mVMedsToHighlight)
                        {
                            continue;
                        }
                        else
                        {
                            CurMarkColUsed = CurMarkColLastChance;
                        }

                        // In the first pass text whose PrePrin style has mbAutoAudDel is left out;
                        // a Prin with no PrePrin index (miIPP 0 or less) is marked without that
                        // style test.
                        if (PrinObj.IsText && (bIsLastChance || PrinObj.miIPP <= 0 || !mStys.ValidSty(mPrePrin[PrinObj.miIPP].miISty).mbAutoAudDel))
                        {
                            if (!PrinObj.IsPicEmbedded(mLayoutPicStyle))
                            {
                                vArgs.FillRect(CurMarkColUsed, PrinObj.miXPos, PrinObj.miYPos - vArgs.miCurTop, PrinObj.miXEnd, PrinObj.miYEnd - vArgs.miCurTop);
                            }
                            else
                            {
                                vArgs.FillRect(CurMarkColUsed, PrinObj.miXPos, PrinObj.miYPos - vArgs.miCurTop, PrinObj.miXEnd, PrinObj.miYEnd - vArgs.miCurTop);
                            }

                            // One marked Prin is enough to end the loop after this pass.
                            bMarkColPainted = true;
                        }
                    }

                    // The loop runs at most twice: a second pass happens only if the first marked
                    // nothing.
                    if (bMarkColPainted || bIsLastChance)
                    {
                        break;
                    }

                    bIsLastChance = true;
                    
                } while (true);
            }


            // ------------------------------------------------------------
            // Painting of glyphs
            // ------------------------------------------------------------

            foreach (cPrin PrinObj in mPrins)
            {
                // Hidden Prins are neither drawn nor marked.
                if (PrinObj.mbVisible)
                {
                    bool bLinesToMarkInColor = false;

                    // PaintSymbol returns true when it dealt with the symbol; false means the
                    // symbol is shown as text and falls through to the text code below.
                    if (PrinObj.IsSymbol)
                    {
                        if (PaintSymbol(PrinObj, vArgs, vLayoutArgs, vSession.mColors))
                        {
                            continue;
                        }
                    }

                    else if (PrinObj.miFillIn >= 0 && vArgs.mbNoTextInGaps)
                    {
                        // With mbNoTextInGaps the text inside fill-in gaps is left out, leaving
                        // only the gap background.
                        continue;
                    }

                    Color ColLinesToMark = new Color();

                    // Text-only rules decide below whether this Prin is drawn and whether its line
                    // gets a mark colour.
                    if (!PrinObj.IsSymbol)
                    {
                        if (vArgs.mbTransTask)
                        {
                            // In translation tasks with at least one SHOW line and ASK
                            // highlighting on, main-line text without a media element on an ASK
                            // line gets the mark colour across its line height.
                            if (vArgs.mbHasMx2 && vArgs.mbHighlightMx3)
                            {
                                cVLin VLin = PrinObj.mVLin;
                                if (VLin != null)
                                {
                                    if (PrinObj.meField == cVP.nField.Main && PrinObj.IsText && PrinObj.mVMedElem == null)
                                    {
                                        if ((vArgs.meCT == gM.nCT.QU && vArgs.msTransQMx[VLin.IndexInEntry] == maMX_3_ASK) || (vArgs.meCT == gM.nCT.AN && vArgs.msTransAMx[VLin.IndexInEntry] == maMX_3_ASK))
                                        {
                                            ColLinesToMark = vSession.mColors.Col(cColors.nType.TextMark);
                                            bLinesToMarkInColor = true;
                                        }
                                    }
                                }
                            }
                        }
                        else if (PrinObj.miFillIn >= 0)
                        {
                            // On the question side the active Input fill-in is not drawn while the
                            // RTF input is visible; on the answer side unsolved non-view fill-ins
                            // stay empty in Train and Dictation.
                            cFillIn FillIn = mFillIns.FillIn(PrinObj.miFillIn);
                            if (vArgs.meCT == gM.nCT.QU && PrinObj.miFillIn == vArgs.miActiveFillInIndex0 && FillIn.meType == cFillIn.nType.Input && vArgs.mbRtfInputVisible)
                            {
                                continue;
                            }
                            else if (vArgs.meCT == gM.nCT.AN && !FillIn.mbSolved && !FillIn.IsTypeView)
                            {
                                switch (mPaintOpts.meUnTrainType)
                                {
                                    case gM.nTT.Train:
                                    case gM.nTT.Dictation:
                                        continue;
                                }
                            }
                        }
                    }

                    string sText = PrinObj.msText;

                    if (!string.IsNullOrEmpty(sText))
                    {
                        int iPixXLeft = PrinObj.miXPos;
                        int iPixXRight = PrinObj.miXEnd;
                        // A positive true width means the slot is wider than its text. The text is
                        // placed at the right end for right-to-left styles. Example: XPos 100,
                        // XEnd 200, true width 60 gives a left edge of 140.
                        if (PrinObj.miTrueWidth > 0)
                        {
                            if (PrinObj.mPrinSty.mbRightToLeft)
                            {
                                iPixXLeft = PrinObj.miXEnd - PrinObj.miTrueWidth;
                            }
                            else
                            {
                                iPixXRight = PrinObj.miXPos + PrinObj.miTrueWidth;
                            }
                        }

                        // The visibility test uses the Prin's own Y range; the line mark below
                        // uses the line's range.
                        cPrintYRange YRange = new cPrintYRange(PrinObj.miYPos, PrinObj.miYEnd, vArgs);
                        if (PaintRangeVisible(YRange, vArgs, vLayoutArgs))
                        {
                            if (bLinesToMarkInColor && PrinObj.mLin != null)
                            {
                                // The mark spans the whole line height and the Prin's text width,
                                // so neighbouring marked Prins form one band.
                                vArgs.FillRect(ColLinesToMark, iPixXLeft, PrinObj.mLin.miYPos - vArgs.miCurTop, iPixXRight - vArgs.miPrinterSubX, PrinObj.mLin.miYEnd - 1 - vArgs.miCurTop);
                            }

                            bool bPrintInColorUsed = true;
                            // The printer's colour setting of the session is passed on; PaintText
                            // applies it only when printing.
                            bPrintInColorUsed = vSession.mPrinter.mbPrintInColor;

                            // The offsets are added only after the visibility test, so they shift
                            // the drawing without changing which Prins are drawn.
                            PaintText(PrinObj, iPixXLeft + vArgs.miOffsetX, YRange.miYFrom + vArgs.miOffsetY, vArgs, vSession.mColors, bPrintInColorUsed);
                        }
                    }
                }
            }

            if (vBorderArgs != null)
            {
                // The border is drawn as nested one-pixel rectangles, each one pixel further
                // inside. Example: width 3 draws three rectangles, at insets 0, 1 and 2.
                for (int iPix = 0; iPix < vBorderArgs.miBorderWidth_px; iPix++)
                {
                    vArgs.DrawRectWithoutTransformation(vBorderArgs.moColor, iPix, iPix, vArgs.miClientWidth - 1 - 2 * iPix, vArgs.miClientHeight - 1 - 2 * iPix);
                }
            }
        }


        /// <summary>
        /// Paints table cell backgrounds. A cell made only of gaps with one matching style is
        /// filled as one gap, and its own gap borders are then suppressed so the cell border is not
        /// drawn twice.
        /// </summary>
        private void PaintTables(cVPPaintArgs vArgs, cVPLayoutArgs vLayoutArgs, cColors vColors)
        {
            // Flags from an earlier paint are cleared so only cells handled in this paint suppress
            // gap borders.
            foreach (cPrinGap PrinGap in mPrinGaps)
                PrinGap.mbSuppressPaintExtraBorder = false;


            foreach (cPrinPar PrinPar in mPrinPars)
            {
                cPrinTab PrinTab = PrinPar.mTable;
                if (PrinTab != null)
                {
                    foreach (cPrinCol PrinCol in PrinTab.mPrinCols)
                    {
                        // A row or column marked fixed, because it holds no fill-in, uses the
                        // fixed cell colour.
                        Color ColBack = (PrinPar.mbFixTab || PrinCol.mbFixTab) ? vColors.Col(cColors.nType.TableCellFix) : vColors.Col(cColors.nType.TableCell);

                        // The cell spans the paragraph's Y range less one pixel at the bottom.
                        cPrintYRange YRange = new cPrintYRange(PrinPar.miYPos, PrinPar.miYEnd - 1, vArgs);

                        // Table cells may be reduced, so a partly visible cell is clipped to the
                        // canvas and still painted.
                        if (PaintRangeVisible(YRange, vArgs, vLayoutArgs, true))
                        {
                            vArgs.FillRect(ColBack, PrinCol.miLeft, YRange.miYFrom, PrinCol.Right - vArgs.miPrinterSubX, YRange.miYTo);

                            cPrinGapStyle PrinGapStyle = null;

                            // Collects the gap style shared by all gaps of this cell; two gaps
                            // with different styles leave it null and end the search.
                            foreach (cPrinGap PrinGap in mPrinGaps)
                            {
                                if (PrinGap.mFirstPrin.BelongsToTableParCol(PrinTab, PrinPar, PrinCol))
                                {
                                    cPrinGapStyle PrinGapStyle2 = PaintGetGapStyle(PrinGap, vArgs, vColors);
                                    if (PrinGapStyle == null)
                                    {
                                        PrinGapStyle = PrinGapStyle2;
                                    }
                                    else if (!PrinGapStyle2.Matches(PrinGapStyle))
                                    {
                                        PrinGapStyle = null;
                                        break;
                                    }
                                }
                            }

                            if (PrinGapStyle != null)
                            {
                                bool bContainsNoGap = false;
                                // One plain text Prin in the cell keeps it from being filled as a
                                // whole gap; symbols do not count.
                                foreach (cPrin Prin in mPrins)
                                {
                                    if (Prin.BelongsToTableParCol(PrinTab, PrinPar, PrinCol) && Prin.miFillIn < 0 && !Prin.IsSymbol)
                                    {
                                        bContainsNoGap = true;
                                        break;
                                    }
                                }
                                if (!bContainsNoGap)
                                {
                                    // The gap fill is inset one pixel on each side so the cell
                                    // background stays visible as an edge.
                                    vArgs.FillRect(PrinGapStyle.moBack, PrinCol.miLeft + 1, YRange.miYFrom + 1, PrinCol.Right - vArgs.miPrinterSubX - 1, YRange.miYTo - 1);
                                    if (PrinGapStyle.mbExtraBorder)
                                    {
                                        vArgs.DrawRect(PrinGapStyle.moBorder, PrinCol.miLeft, YRange.miYFrom, PrinCol.Right - vArgs.miPrinterSubX - 1, YRange.miYTo - 1);
                                        foreach (cPrinGap PrinGap in mPrinGaps)
                                        {
                                            if (PrinGap.mFirstPrin.BelongsToTableParCol(PrinTab, PrinPar, PrinCol))
                                                PrinGap.mbSuppressPaintExtraBorder = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Draws a symbol Prin. It returns false only for phonetic or media symbols shown as text,
        /// so the caller paints their text instead. Images are not drawn while the fade is below
        /// 0.5. A right-to-left style mirrors the icon by using a negative width.
        /// </summary>
        private bool PaintSymbol(cPrin vIPrin, cVPPaintArgs vArgs, cVPLayoutArgs vLayoutArgs, cColors vColors)
        {
            System.Drawing.Image oImage = null;
            // Turns false when no icon exists for the media type, so nothing is drawn for it.
            bool bDrawDoneNorm = true;
            switch (vIPrin.meCont)
            {
                case nCont.SymbolMed:
                    // Embedded pictures go to PaintImage, which draws the loaded image with its
                    // frame instead of an icon.
                    if (vIPrin.IsPicEmbedded(mLayoutPicStyle))
                    {
                        if (bDrawDoneNorm && vArgs.mfFadeFac >= 0.5f)
                        {
                            PaintImage(vIPrin, vArgs, vLayoutArgs, vColors);
                        }
                        return true;
                    }
                    else
                    {
                        // IPA in a symbol style and media in a symbol style continue; other styles
                        // return false so their text is drawn.
                        if (vIPrin.meMedTypeView == gM.nMTView.PhoIpa)
                        {
                            switch (meIpaStyle)
                            {
                                case nIpaStyle.SmallSymbol:
                                case nIpaStyle.LargeSymbol:
                                    break;
                                default:
                                    return false;
                            }
                        }
                        else
                        {
                            switch (meMedStyle)
                            {
                                case nMedStyle.SmallSymbol:
                                case nMedStyle.LargeSymbol:
                                    break;
                                default:
                                    return false;
                            }
                            // The icon comes from the media type view of the Prin.
                            oImage = gM.OS.ImageOfMedType(vIPrin.meMedTypeView);
                            bDrawDoneNorm = oImage != null;
                        }
                    }
                    break;

                case nCont.SymbolInf:
                    // The info icon depends on the entry's language through MedTypeInf.
                    oImage = MedTypeInf;
                    break;

                case nCont.SymbolPhr:
                    oImage = gM.OS.ImageOfPhr();
                    break;
            }

            // Missing icons, or a fade below one half, end without drawing; true still tells the
            // caller the symbol is done.
            if (!bDrawDoneNorm || oImage == null || vArgs.mfFadeFac < 0.5)
            {
                return true;
            }

            int iPixLeftBorder = 0;
            int iPixRightBorder = 0;
            // A one-pixel inset is used at the left when the box is at least 10 px wide, and at
            // top and bottom when it is at least 10 px high.
            if (vIPrin.miXEnd - vIPrin.miXPos >= 10)
            {
                iPixLeftBorder = 1;
            }
            if (vIPrin.miYEnd - vIPrin.miYPos >= 10)
            {
                iPixRightBorder = 1;
            }

            cPrintYRange YRange = new cPrintYRange(vIPrin.miYPos + iPixRightBorder, vIPrin.miYEnd - iPixRightBorder, vArgs);

            // A symbol outside the canvas is not drawn but still counts as handled.
            if (!PaintRangeVisible(YRange, vArgs, vLayoutArgs))
            {
                return true;
            }

            float fRatio = 0f;
            // The aspect ratio is kept; an icon of zero height gives ratio 0 and so zero width.
            if (oImage.Height > 0)
            {
                fRatio = (float)oImage.Width / (float)oImage.Height;
            }
            else
            {
                fRatio = 0f;
            }

            // The height comes from the clipped range and the width from the ratio. Example: 20 px
            // high and an icon of 32 x 16 gives 40 px.
            float fHeight = YRange.miYTo - YRange.miYFrom;
            float fWidth = fHeight * fRatio;


            // A right-to-left style draws from the right edge with a negative width, which mirrors
            // the icon.
            if (mStys.mSty[vIPrin.miISty].mbRightToLeft)
            {
                vArgs.DrawImage(oImage, vIPrin.miXEnd - iPixLeftBorder, YRange.miYFrom, -fWidth, fHeight);
            }
            else
            {
                vArgs.DrawImage(oImage, vIPrin.miXPos + iPixLeftBorder, YRange.miYFrom, fWidth, fHeight);
            }

            return true;
        }


        /// <summary>
        /// Plain text is drawn in one go. With red marks the text is drawn in runs: an 'x' in
        /// msTextRed starts a wrong-coloured run up to the next space, so marks are cut or padded
        /// to the text length first.
        /// </summary>
        private void PaintText(cPrin vIPrin, int viXPos, int viYPos, cVPPaintArgs vArgs, cColors vColors, bool vbPrintInColor)
        {
            // The renderer is built once and rebuilt only when the DPI factors differ from the
            // ones it was made with.
            if (mPaintTextRenderer == null)
            {
                mPaintTextRenderer = new cTextRenderer(vArgs.mfDpiFacX, vArgs.mfDpiFacY);
            }
            else if (mPaintTextRenderer.DpiFacX != vArgs.mfDpiFacX | mPaintTextRenderer.DpiFacY != vArgs.mfDpiFacY)
            {
                mPaintTextRenderer.Dispose();
                mPaintTextRenderer = new cTextRenderer(vArgs.mfDpiFacX, vArgs.mfDpiFacY);
            }
            // The font is set on every call, because Prins of different styles share the renderer.
            mPaintTextRenderer.Font = vIPrin.mPrinSty.ToFont(false);

            Color Col = new Color();

            if (string.IsNullOrEmpty(vIPrin.msTextRed))
            {
                // Monochrome printing uses black; otherwise the style colour is blended with the
                // background by the fade factor.
                if (vArgs.mbOnPrinter && !vbPrintInColor)
                {
                    Col = cColors.PrintColorBlack();
                }
                else
                {
                    Col = cColors.ColTransition(vArgs.moBackGrdCol, vIPrin.mPrinSty.moColor, vArgs.mfFadeFac);
                }
                vArgs.mGraphics.DrawText(mPaintTextRenderer, vIPrin.msText, viXPos, viYPos, Col);
                return;
            }

            string text = vIPrin.msTextRed;
            // Marks longer than the text are cut and shorter ones padded with spaces, so every
            // text position has a mark.
            if (vIPrin.msText.Length < text.Length)
                text = text.Substring(0, vIPrin.msText.Length);
            else if (vIPrin.msText.Length > text.Length)
                text += new string(' ', vIPrin.msText.Length - text.Length);

            // The first run is red when the first mark is 'x'.
            bool bIsRed = gV.StrHasContent(text) && text[0] == 'x';
            int iCurPos = 0;
            do
            {
                int iNextPos = -1;
                if (bIsRed)
                {
                    // A red run lasts up to the next space in the marks, a normal run up to the
                    // next 'x'. Example: text "abcdef" with marks "  xx  " gives "ab" normal, "cd"
                    // red and "ef" normal.
                    iNextPos = text.IndexOf(' ', iCurPos);
                    Col = cColors.ColTransition(vArgs.moBackGrdCol, vColors.Col(cColors.nType.TextWrong), vArgs.mfFadeFac);
                }
                else
                {
                    iNextPos = text.IndexOf('x', iCurPos);
                    Col = cColors.ColTransition(vArgs.moBackGrdCol, vIPrin.mPrinSty.moColor, vArgs.mfFadeFac);
                }
                // No further boundary means the run goes to the end of the text.
                if (iNextPos < 0)
                {
                    iNextPos = text.Length;
                }

                // The run's characters come from the displayed text at the positions the marks
                // give.
                mPaintTextRenderer.Text = vIPrin.msText.Substring(iCurPos, iNextPos - iCurPos);
                vArgs.mGraphics.DrawText(mPaintTextRenderer, viXPos, viYPos, Col);
                // X moves on by the measured width of the run so the next run starts right after
                // it.
                viXPos += mPaintTextRenderer.Width();
                iCurPos = iNextPos;
                // Runs alternate, since each boundary search stops at the first character of the
                // other kind.
                bIsRed = !bIsRed;
            } while (iCurPos < text.Length);
        }

        // called:  cVP.PaintSymbol
        private void PaintImage(cPrin vPrin, cVPPaintArgs vArgs, cVPLayoutArgs vLayoutArgs, cColors vColors)
        {
            // Draws an embedded picture with optional border or highlight frame and background.
            // The frame width is taken from the visible image area.
            cVPImage VPImage = LayoutImage(vPrin.mVMedElem);
            // Pictures that failed to load, or whose image is missing, leave nothing drawn.
            if (VPImage == null || VPImage.mimgImage == null)
            {
                return;
            }

            // Visible width and height start at the display size worked out during layout.
            float fHVis_px = VPImage.miDisplayWidth_px;
            float fVVis_px = VPImage.miDisplayHeight_px;

            int iXAdd = 0;
            int iYAdd = 0;

            int iXVis = vPrin.miXPos + iXAdd;
            cVP.cPrintYRange YRange = new cPrintYRange(vPrin.miYPos + iYAdd, vPrin.miYEnd - 1 - iYAdd, vArgs);
            // A picture not visible under the out-of-canvas rule is not drawn at all.
            if (!PaintRangeVisible(YRange, vArgs, vLayoutArgs))
            {
                return;
            }

            // Highlighting uses the frame even when the picture style has no border.
            bool bIsHighlight = vArgs.mVMedsToHighlight != null && (vPrin.CorrespondingVMeds == vArgs.mVMedsToHighlight);
            if (bIsHighlight || (mLayoutPicStyle.mbPicBorder && mLayoutPicStyle.miPicBorder_px > 0))
            {
                int X = iXVis;
                int Y = YRange.miYFrom;
                // The frame is at least one pixel wide, also when only highlighting asks for it.
                int miPixWide = System.Math.Max(mLayoutPicStyle.miPicBorder_px, 1);
                float fPixWideXFac = miPixWide;
                float fPixWideYFac = miPixWide;
                Color Col = mLayoutPicStyle.moPicBorderColor;

                if (bIsHighlight)
                {
                    Col = vColors.Col(cColors.nType.TextMarkMedia);
                }
                else if (mLayoutPicStyle.mePicBorderColorSource == cColors.nSource.ClsColors)
                {
                    Col = vColors.Col(cColors.nType.PicBorder);
                }

                if (fPixWideXFac > 0)
                {
                    // The frame is four filled strips: left and right over the full height, top
                    // and bottom over the full width.
                    vArgs.FillRect(Col, X, Y, fPixWideXFac, fVVis_px);
                    vArgs.FillRect(Col, X + VPImage.miDisplayWidth_px - miPixWide, Y, fPixWideXFac, fVVis_px);
                }
                if (fPixWideYFac > 0)
                {
                    vArgs.FillRect(Col, X, Y, fHVis_px, fPixWideYFac);
                    vArgs.FillRect(Col, X, Y + VPImage.miDisplayHeight_px - miPixWide, fHVis_px, fPixWideYFac);
                }

                // The image area shrinks by the frame on both sides, scaled by the DPI factors.
                // Example: 100 px wide, frame 2, factor 1 gives 96 px starting 2 px further right.
                fHVis_px -= 2 * fPixWideXFac * vArgs.mfDpiFacX;
                fVVis_px -= 2 * fPixWideYFac * vArgs.mfDpiFacY;
                iXVis += Convert.ToInt32(fPixWideXFac * vArgs.mfDpiFacX);
                YRange.miYFrom += Convert.ToInt32(fPixWideYFac * vArgs.mfDpiFacY);
            }

            if (mLayoutPicStyle.mbPicBackColor)
            {
                // The background colour comes either from the colour table or from the picture
                // style, depending on its colour source.
                Color Col = (mLayoutPicStyle.mePicBackColorSource == cColors.nSource.ClsColors) ? vColors.Col(cColors.nType.PicCanvas) : mLayoutPicStyle.moPicBackColor;
                vArgs.FillRect(Col, iXVis, YRange.miYFrom, fHVis_px, fVVis_px);
            }

            // The image is stretched to the area left inside the frame.
            vArgs.DrawImage(VPImage.mimgImage, iXVis, YRange.miYFrom, fHVis_px, fVVis_px);
        }

        /// <summary>
        /// Tests a Y range, made relative to the scroll top, against the canvas and sets
        /// miPrintError 2 when it spills over. Elements that can be reduced may be partly visible,
        /// and their range is clipped to the canvas in place.
        /// </summary>
        private bool PaintRangeVisible(cPrintYRange vYRange, cVPPaintArgs vArgs, cVPLayoutArgs vLayoutArgs, bool vbElemCanBeReduced = false)
        {
            // The insets are added so the range is compared with the full client height.
            int iYFrom = vYRange.miYFrom + vLayoutArgs.miInsetY_Px;
            int iYTo = vYRange.miYTo + vLayoutArgs.miInsetY_Px;
            bool bInCanvas = false;

            // The error flag is set even for ranges that are then drawn, partly or fully.
            if (iYFrom < 0 || iYTo > vArgs.miClientHeight)
            {
                miPrintError = 2;
            }

            if (!vbElemCanBeReduced)
            {
                switch (vArgs.meOutOfCanvasAction)
                {
                    case cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible:
                        // Partly visible: the range starts above the bottom and does not end above
                        // the top.
                        bInCanvas = (iYFrom < vArgs.miClientHeight) && !(iYTo < 0);
                        break;

                    case cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable:
                    case cVPPaintArgs.nOutOfCanvasAction.PrintIfFullyVisible:
                        // A range that cannot be reduced needs to lie fully inside for both
                        // Clipable and FullyVisible; the end must be below the client height.
                        bInCanvas = (iYFrom >= 0) && (iYTo < vArgs.miClientHeight);
                        break;

                    default:
                        gM.UnexpectedCase("");
                        break;
                }
            }
            else
            {
                switch (vArgs.meOutOfCanvasAction)
                {
                    case cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible:
                    case cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable:
                        // A reducible element counts as visible under Clipable when any part of it
                        // is on the canvas.
                        bInCanvas = (iYFrom < vArgs.miClientHeight) && !(iYTo < 0);

                        break;

                    case cVPPaintArgs.nOutOfCanvasAction.PrintIfFullyVisible:
                        bInCanvas = (iYFrom >= 0) && (iYTo < vArgs.miClientHeight);
                        break;

                    default:
                        gM.UnexpectedCase("");
                        break;
                }
                
                // The range is clipped to 0 and height − 1, then shifted back by the inset.
                // Example: −5 to 30 with height 20 and inset 0 becomes 0 to 19.
                vYRange.miYFrom = System.Math.Max(iYFrom, 0) - vLayoutArgs.miInsetY_Px;
                vYRange.miYTo = System.Math.Min(iYTo, vArgs.miClientHeight - 1) - vLayoutArgs.miInsetY_Px;
            }

            return bInCanvas;
        }

        /// <summary>
        /// Gap colours. Under MC, the current choice and choices taken by other fill-ins of the
        /// same group are highlighted. In view-like modes the colour is active, or current when the
        /// line is asked. In Train/Dictation solved fill-ins get a result border: 100% perfect, the
        /// rate limit or 80 good, 50 medium, otherwise bad.
        /// </summary>
        internal cPrinGapStyle PaintGetGapStyle(cPrinGap vPrinGap, cVPPaintArgs vArgs, cColors vColors)
        {
            int jFillIn = vPrinGap.mjFillIn;
            Color ColBack = new Color();
            Color ColBorder = new Color();
            
            if (vArgs.meCT == gM.nCT.MC)
            {
                // Under MC without an active fill-in every gap gets the default colours and no
                // border.
                if (vArgs.mActiveFillIn == null)
                {
                    return new cPrinGapStyle(ColBorder, ColBack, false);
                }

                // While a multiple-choice fill-in is active all gaps show as inactive.
                if (vArgs.mActiveFillIn.meType == cFillIn.nType.MultipleChoice)
                {
                    ColBack = vColors.Col(cColors.nType.GapInactive);
                    return new cPrinGapStyle(ColBorder, ColBack, false);
                }

                bool bExtraBorder = false;
                ColBack = vColors.Col(cColors.nType.GapInactive);
                // A gap already picked by another fill-in of the same choice group is shown
                // active; one picked by the active fill-in itself stays inactive.
                foreach (cFillIn FillIn in mFillIns.mFillIns)
                {
                    if (FillIn.mjChoiceMin == vArgs.mActiveFillIn.mjChoiceMin)
                    {
                        if (FillIn.mjCurChoice == vPrinGap.mjFillIn)
                        {
                            if (FillIn == vArgs.mActiveFillIn)
                            {
                                break;
                            }
                            ColBack = vColors.Col(cColors.nType.GapActive);
                            break;
                        }
                    }
                }

                // The choice under the cursor gets the current colour, overriding the others.
                if (jFillIn == vArgs.miActiveMChoice0)
                {
                    ColBack = vColors.Col(cColors.nType.GapCur);
                }

                return new cPrinGapStyle(ColBorder, ColBack, bExtraBorder);
            }
            else
            {
                Color ColFate = new Color();
                switch (mPaintOpts.meUnTrainType)
                {
                    case gM.nTT.None:
                    case gM.nTT.View:
                    case gM.nTT.Super:
                    case gM.nTT.Connect:
                    case gM.nTT.MChoice:
                    case gM.nTT.Memo:
                    case gM.nTT.Search:
                    case gM.nTT.Cross:
                    case gM.nTT.Speak:
                    case gM.nTT.Type:

                        // In these task types every gap starts with the active colour and no extra
                        // border.
                        ColBack = vColors.Col(cColors.nType.GapActive);
                        ColFate = vColors.Col(cColors.nType.GapActive);
                        ColBorder = vColors.Col(cColors.nType.GapActive);

                        if (vArgs.mbHighlightMx3)
                        {
                            // Walks the Prins of this gap from its first one while they share its
                            // fill-in; the first main text Prin without a media element on an ASK
                            // line gives the current colour.
                            int iPrin = vPrinGap.miFirstPrin;
                            while (iPrin >= 0 && iPrin < mPrins.Count)
                            {
                                cPrin Prin = mPrins[iPrin];

                                if (Prin.miFillIn != vPrinGap.mjFillIn)
                                    break;

                                cVLin VLin = Prin.mVLin;
                                if (VLin == null)
                                {
                                    iPrin++;
                                    continue;
                                }

                                if (Prin.meField != cVP.nField.Main || !Prin.IsText || Prin.mVMedElem != null)
                                {
                                    iPrin++;
                                    continue;
                                }


                                if (vArgs.meCT == gM.nCT.QU && vArgs.msTransQMx[VLin.IndexInEntry] == maMX_3_ASK)
                                {
                                    ColBack = vColors.Col(cColors.nType.GapCur);
                                    break;
                                }
                                else if (vArgs.meCT == gM.nCT.AN && vArgs.msTransAMx[VLin.IndexInEntry] == maMX_3_ASK)
                                {
                                    ColBack = vColors.Col(cColors.nType.GapCur);
                                    break;
                                }
                                iPrin++;
                            }
                        }
                        return new cPrinGapStyle(ColBorder, ColBack, false);

                    // Training and dictation go on to the result-based colours below.
                    case gM.nTT.Train:
                    case gM.nTT.Dictation:
                        break;

                    default:
                        gM.UnexpectedCase("");
                        break;
                }

                bool bExtraBorder = false;

                // A gap index without a fill-in blends into the background.
                if (jFillIn < 0 || jFillIn >= mFillIns.mFillIns.Count)
                {
                    ColBack = vArgs.moBackGrdCol;
                    return new cPrinGapStyle(ColBorder, ColBack, bExtraBorder);
                }

                // View-type fill-ins only display text, so they look inactive.
                if (mFillIns.mFillIns[jFillIn].IsTypeView)
                {
                    ColBack = vColors.Col(cColors.nType.GapInactive);
                    return new cPrinGapStyle(ColBorder, ColBack, bExtraBorder);
                }

                cFillIn FillIn = mFillIns.mFillIns[jFillIn];
                ColBack = vColors.Col(cColors.nType.GapActive);
                ColBorder = vColors.Col(cColors.nType.GapActive);
                ColFate = vColors.Col(cColors.nType.GapActive);

                // Fate 0 uses the percentage, except in Train. Example: 85 % with no rate limit is
                // good, 60 % medium and 40 % bad; with a rate limit of 90, 85 % is medium.
                switch (FillIn.miFate)
                {
                    case 0:
                        if (mPaintOpts.meUnTrainType != gM.nTT.Train)
                        {
                            int iPerc = FillIn.miPerc;

                            if (iPerc == 100)
                            {
                                ColFate = vColors.Col(cColors.nType.ResultPerfect);
                            }
                            else if (mPaintOpts.mbOpRateLimitUse ? iPerc >= mPaintOpts.mhOpRateLimit : iPerc >= 80)
                            {
                                ColFate = vColors.Col(cColors.nType.ResultGood);
                            }
                            else
                            {
                                ColFate = iPerc >= 50 ? vColors.Col(cColors.nType.ResultMedium) : vColors.Col(cColors.nType.ResultBad);
                            }
                        }
                        break;

                    case 1:
                    case 2:
                        //' User did right, but forgot something
                        ColFate = vColors.Col(cColors.nType.ResultBorderRight);
                        break;

                    // Fate −1 marks a wrong answer.
                    case -1:
                        ColFate = vColors.Col(cColors.nType.ResultBorderWrong);
                        break;
                }

                // On the question side a solved fill-in shows its result border unless it is the
                // active Input with fate 0 in Train or Super mode while the RTF input is visible.
                if (vArgs.meCT == gM.nCT.QU && FillIn.mbSolved && !FillIn.IsTypeView)
                {
                    if (jFillIn != vArgs.miActiveFillInIndex0)
                    {
                        ColBorder = ColFate;
                        bExtraBorder = true;
                    }
                    else if (FillIn.miFate != 0)
                    {
                        ColBorder = ColFate;
                        bExtraBorder = true;
                    }
                    else if (mPaintOpts.meUnTrainType != gM.nTT.Train && mPaintOpts.meUnTrainType != gM.nTT.Super)
                    {
                        ColBorder = ColFate;
                        bExtraBorder = true;
                    }
                    else if (FillIn.meType != cFillIn.nType.Input || !vArgs.mbRtfInputVisible)
                    {
                        ColBorder = ColFate;
                        bExtraBorder = true;
                    }
                }

                // The active fill-in's gap gets the current background regardless of its result.
                if (jFillIn == vArgs.miActiveFillInIndex0)
                {
                    ColBack = vColors.Col(cColors.nType.GapCur);
                }

                return new cPrinGapStyle(ColBorder, ColBack, bExtraBorder);
            }
        }

        // -----------------------------------------------------------
        // Layout
        // -----------------------------------------------------------

        internal void Layout(cSession vSession, gM.nCT veCT, Size vsizPicClientSize, cVPLayoutArgs vVPLayoutArgs, cVPLayoutScale vVPLayoutScale, bool vbEditFillIn)
        {
            // The insets are taken off both sides. Example: client width 400 with inset 10 leaves
            // 380 for layout.
            Layout(vSession, veCT, vsizPicClientSize.Width - 2 * vVPLayoutArgs.miInsetX_Px, vsizPicClientSize.Height - 2 * vVPLayoutArgs.miInsetY_Px, vVPLayoutArgs.meAlX, vVPLayoutArgs.meAlY, vVPLayoutScale.miExpNorm, vVPLayoutScale.miExpMin, vVPLayoutScale.miExpMax, false, vVPLayoutArgs.mfParaFact, vbEditFillIn, false);
        }

        internal void Layout(cSession vSession, gM.nCT veCT, int viClientWidth, int viClientHeight, cVPLayoutArgs vVPLayoutArgs, cVPLayoutScale vVPLayoutScale, bool vbEditFillIn)
        {
            // Same as the Size overload, with width and height given separately.
            Layout(vSession, veCT, viClientWidth - 2 * vVPLayoutArgs.miInsetX_Px, viClientHeight - 2 * vVPLayoutArgs.miInsetY_Px, vVPLayoutArgs.meAlX, vVPLayoutArgs.meAlY, vVPLayoutScale.miExpNorm, vVPLayoutScale.miExpMin, vVPLayoutScale.miExpMax, false, vVPLayoutArgs.mfParaFact, vbEditFillIn, false);
        }

        internal void Layout(cSession vSession, gM.nCT veCT, cMemoCard vCard, cVPLayoutArgs vVPLayoutArgs, cVPLayoutScale vVPLayoutScale, bool vbEditFillIn)
        {
            // Lays out onto a memo card, whose size replaces the client size.
            Layout(vSession, veCT, vCard.miFWidth - 2 * vVPLayoutArgs.miInsetX_Px, vCard.miFHeight - 2 * vVPLayoutArgs.miInsetY_Px, vVPLayoutArgs.meAlX, vVPLayoutArgs.meAlY, vVPLayoutScale.miExpNorm, vVPLayoutScale.miExpMin, vVPLayoutScale.miExpMax, false, vVPLayoutArgs.mfParaFact, vbEditFillIn, false);
        }

        /// <summary>
        /// Main layout entry: finds the largest font scale step (miScaleAdd) at which the entry
        /// fits into viWide x viHigh. It searches between viScaleMin and viScaleMax, taking each
        /// next step from how much room was left or how much text fitted. The loop ends only
        /// through LayoutResult, and an exception clears the result instead of throwing.
        /// </summary>
        internal void Layout(cSession vSession, gM.nCT veCT, int viWide, int viHigh, nXAlign veXAlign, nYAlign veYAlign, int viScaleAddStart, int viScaleMin, int viScaleMax, bool vbOnPrinter, float vfIParaFact, bool vbEditFillIn, bool vbExpand, float vfDpiFacX = 1f, float vfDpiFacY = 1f)
        {
            // Without a finished Compose no layout is done and the view stays unpaintable.
            if (!mbAllowLayout)
            {
                gM.UnexpectedCase("");
                return;
            }

            // The paragraph factor is passed through MinMaxSng with bounds 0 and 10 before use.
            vfIParaFact = gV.MinMaxSng(vfIParaFact, 0f, 10f);
            mbTooSmall = false;
            miScaleAdd = viScaleAddStart;
            meYAlign = veYAlign;
            mfParaFact = vfIParaFact;
            // Kept for the scrollbar and for AdjustPhrYPos.
            miPicHeight = viHigh;
            // A new layout starts at the top, so any scroll position is lost.
            miCurTop = 0;

            try
            {
                // Pictures are loaded only when they are embedded and the entry's language has
                // picture sources.
                if (mLayoutPicStyle.mbPicEmbedded)
                {
                    if (mMedPicSources[mVEntry.miILang] != null)
                    {
                        LayoutLoadImages(vSession.mUser);
                    }
                }

                bool bSmallestTested = false;
                // Nothing composed: the result is a failure, which clears the lists but still
                // allows painting of a blank view.
                if (miNPrePrin == 0)
                {
                    LayoutResult(false);
                    return;
                }

                int kTextLenSum = 0;
                // miLayoutTextLen becomes a running total of text lengths, so
                // mPrePrin[k].miLayoutTextLen is the share of characters up to PrePrin k. Example:
                // lengths 3, 5, 2 give 3, 8, 10.
                for (int i = 1; i <= miNPrePrin; i++)
                {
                    kTextLenSum += mPrePrin[i].msText.Length;
                    mPrePrin[i].miLayoutTextLen = kTextLenSum;
                }

                // Keeps the divisor used in the too-large branch from being zero when every
                // PrePrin is a symbol or empty.
                if (mPrePrin[miNPrePrin].miLayoutTextLen == 0)
                {
                    mPrePrin[miNPrePrin].miLayoutTextLen = 1;
                }

                // Last scale that fitted; restored when the bounds meet.
                int iOldScaleAdd = 0;
                do
                {
                    // The smallest-scale flag lets the pass lay out text that would otherwise
                    // count as too large.
                    cLayout2Result Layout = LayoutPrins(veCT, viWide, viHigh, veXAlign, veYAlign, (miScaleAdd <= viScaleMin), vbOnPrinter, vfIParaFact, vbEditFillIn, vbExpand, vSession.mColors, vfDpiFacX, vfDpiFacY);

                    if (mPrins.Count < 0)
                    {
                        LayoutResult(false);
                        return;
                    }

                    float fQuot = 0;
                    // It fit with room to spare. The current scale becomes the new lower bound,
                    // and the next try moves up by the unused fraction of the height. Example:
                    // yEnd 300 of 400 gives fQuot 0.25.
                    if (Layout.miYEnd < viHigh && !Layout.mbRadicalCut)
                    {
                        // Already at the largest allowed scale and it fits, so this scale is kept.
                        if (miScaleAdd >= viScaleMax)
                        {
                            LayoutResult(true);
                            break;
                        }
                        // The remaining fraction of height decides how far up the next try goes.
                        fQuot = gV.MinMaxSng(1 - (float)Layout.miYEnd / (float)viHigh, 0f, 1f);
                        viScaleMin = miScaleAdd;
                        bSmallestTested = true;
                        iOldScaleAdd = miScaleAdd;
                    }
                    else
                    {
                        // Too large at the smallest scale: the result is kept anyway, and
                        // mbTooSmall is set only when the height overflowed, not for a cut alone.
                        if (miScaleAdd <= viScaleMin)
                        {
                            if (Layout.miYEnd >= viHigh)
                            {
                                mbTooSmall = true;
                            }
                            LayoutResult(true);
                            break;
                        }
                        // The share of text placed before the pass stopped decides how far down
                        // the next try goes. Example: running lengths 3, 8, 10 and a stop at
                        // PrePrin 2 give 0.8.
                        int iMax = System.Math.Min(Layout.miIPrePrin, miNPrePrin);
                        fQuot = gV.MinMaxSng((float)mPrePrin[iMax].miLayoutTextLen / (float)mPrePrin[miNPrePrin].miLayoutTextLen, 0f, 1f);
                        // The failed scale becomes the exclusive upper bound, but not below the
                        // lower bound.
                        viScaleMax = System.Math.Max(miScaleAdd - 1, viScaleMin);
                    }

                    // The bounds have met after a fitting scale was found, so it falls back to the
                    // last scale that fitted. The next pass then reaches the fit branch again and
                    // stops through LayoutResult(true).
                    if (bSmallestTested && viScaleMax == viScaleMin)
                    {
                        miScaleAdd = iOldScaleAdd;
                    }
                    else
                    {
                        // The next scale lies between the bounds at the chosen fraction. Example:
                        // bounds 0 and 10 with fraction 0.3 give 3; Convert.ToInt32 rounds halves
                        // to even.
                        miScaleAdd = viScaleMin + Convert.ToInt32(fQuot * (viScaleMax - viScaleMin));
                        // Once a fitting scale is known, the next try must be at least one step
                        // above it. Otherwise the same scale would be tried forever.
                        if (bSmallestTested)
                        {
                            if (miScaleAdd == viScaleMin)
                            {
                                miScaleAdd = viScaleMin + 1;
                            }
                        }
                    }
                } while (true);
            }
            catch (Exception excep)
            {
                // Any exception ends in a failed result, which empties the lists instead of
                // passing the error on.
                gM.ErrorMsgDev(excep);
                LayoutResult(false);
            }
        }

        /// <summary>
        /// One layout pass at the current miScaleAdd. It rebuilds mPrins, lines, paragraphs, tables
        /// and gaps from the PrePrins. It returns early with a too-large result as soon as the
        /// content exceeds viHigh or a cut is needed. The post-processing steps run in a fixed
        /// order: insets, right-to-left reversal, gaps, baseline, X and then Y alignment. The later
        /// steps depend on the positions the earlier ones set.
        /// </summary>
        private cLayout2Result LayoutPrins(gM.nCT veCT, int viWide, int viHigh, nXAlign veXAlign, nYAlign veYAlign, bool vbIsSmallestScale, bool vbOnPrinter, float vfIParaFact, bool vbEditFillIn, bool vbExpand, cColors vColors, float vfDpiFacX, float vfDpiFacY)
        {
            // Cell insets and gaps for tables, depending on printer and DPI.
            cVPLayoutCell MyCell = new cVPLayoutCell(vbOnPrinter, vfDpiFacX, vfDpiFacY);

            // The measuring renderer is cached like the paint renderer and rebuilt when the DPI
            // factors change.
            if (mLayoutTextRenderer == null)
            {
                mLayoutTextRenderer = new cTextRenderer(vfDpiFacX, vfDpiFacY);
            }
            else if (mLayoutTextRenderer.DpiFacX != vfDpiFacX | mLayoutTextRenderer.DpiFacY != vfDpiFacY)
            {
                mLayoutTextRenderer.Dispose();
                mLayoutTextRenderer = new cTextRenderer(vfDpiFacX, vfDpiFacY);
            }

            // Cached widths from the previous scale are invalid. A negative miLayoutWidth_px marks
            // a PrePrin as not yet measured.
            for (int i = 1; i <= miNPrePrin; i++)
            {
                mPrePrin[i].ClearLayout(false);
            }

            // Picture sizes are fitted to the area before the text is placed, because they change
            // the PrePrins' widths and heights.
            LayoutCalcEmbeddedPicSize(viWide, viHigh, vbOnPrinter, vfIParaFact, vColors, vfDpiFacX, vfDpiFacY, mLayoutTextRenderer);

            // Fill-in slots are widened only when fill-ins are being edited.
            if (vbEditFillIn)
            {
                LayoutCalcFillInWidth(veCT, vbOnPrinter, vColors, mLayoutTextRenderer);
            }

            // Layout state is discarded only after the picture and fill-in widths have been worked
            // out, because those write into the PrePrins, not into the Prin lists.
            ClearPrin();

            // One scratch Prin is filled for each placement; a copy is added to mPrins, so the
            // scratch object can be reused.
            cPrin Prin1 = new cPrin();

            cVPLayoutPos Pos = new cVPLayoutPos(mStys, vColors, miScaleAdd, viWide, viHigh, vbIsSmallestScale, vbOnPrinter, mLayoutTextRenderer, mLayoutPicStyle);
            // A zero or negative width cannot hold anything and counts as too large.
            if (viWide <= 0)
            {
                return Pos.NewLayoutResultTooLarge(); // viWide
            }

            Pos.PrePrinMoveFirst(this);

            // Each step handles the current PrePrin or part of it; the loop ends when the cursor
            // passes the last PrePrin or a step returns a result.
            do
            {
                cLayout2Result Layout = LlayoutPrins2PrePrin(Pos, Prin1, MyCell, viWide, vbIsSmallestScale, vfIParaFact, vbExpand);
                if (Layout != null)
                {
                    return Layout;
                }
            } while (Pos.IPrePrin <= miNPrePrin);

            // A pass that placed nothing while PrePrins exist counts as a loop error, not as
            // success.
            if (mPrins.Count == 0)
            {
                return Pos.NewLayoutResultErrorLoop();
            }

            // The last paragraph and line get the Y ranges collected for them, as earlier ones did
            // when they were closed.
            Pos.mCurPar.SetY(Pos.mParYRange);
            Pos.mCurLin.SetAll(Pos.mLinYRange);
            // The last paragraph is linked to the table only when the cursor is inside a column.
            Pos.mCurPar.mTable = (Pos.mCurCol != null) ? Pos.mCurTable : null;

            LayoutAddCellInsetY(MyCell, Pos.mYRange, Pos.mLinYRange, Pos.mParYRange);

            // Reversal must come after the Y insets and before the gaps are computed, because gaps
            // take their X range from the Prins' final order.
            LayoutTurnHebrew();

            // Gaps are built from the final Prin order and positions.
            LayoutCalcGaps(veCT, vbEditFillIn, MyCell);

            // MC gaps are appended after any fill-in gaps.
            LayoutCreateMCGaps(veCT);

            // Baselines are set before alignment, since alignment only shifts whole lines or
            // blocks.
            LayoutSetBaseLine();

            // X alignment runs after gaps exist because it moves gap marks together with their
            // Prins.
            LayoutXAlign(veXAlign, viWide);

            LayoutYAlign(veYAlign, viHigh, Pos.mParYRange);

            return Pos.NewLayoutResultSuccess();
        }
        /// <summary>
        /// Places the current PrePrin, or the part of it from mkStart on, into the current line. It
        /// returns null to continue with the next step, or a result that ends the pass. It may
        /// split text at spaces, cut a word or move back to an earlier Prin to re-break the line.
        /// </summary>
        private cLayout2Result LlayoutPrins2PrePrin(cVPLayoutPos vPos, cPrin vPrin1, cVPLayoutCell vMyCell, int viWide, bool vbIsSmallestScale, float vfIParaFact, bool vbExpand)
        {
            // The style of the current PrePrin is worked out before any size is used.
            vPos.PrinStyCalcCur(vPrin1);

            // A higher paragraph or table index than the last one starts a new paragraph; failing
            // to fit ends the pass as too large.
            if (vPos.mCurPrePrin.mjPar > vPos.mjLastPrePrinPar || vPos.mCurPrePrin.mjTable > vPos.mjLastPrePrinTable)
            {
                vPos.StartNewPar(this, vfIParaFact);
                if (vPos.IsTooHigh)
                {
                    return vPos.NewLayoutResultTooLarge(); // Par < iLastPrePrinPar
                }
                // Columns restart at a new paragraph, so the next column bit starts a new column.
                vPos.mjLastPrePrinCol = -1;
                vPos.mCurCol = null;
                vPos.ResetXBorders();
            }

            // Entering a new table: every cell PrePrin of this table is measured first, so the
            // column widths can be shared out before any cell is placed.
            if (vPos.mCurPrePrin.mjTable > vPos.mjLastPrePrinTable)
            {
                // The table list grows up to the needed index, so tables are reused between
                // passes.
                while (vPos.mCurPrePrin.mjTable >= mPrinTabs.Count)
                    mPrinTabs.Add(new cPrinTab());
                vPos.mjLastPrePrinTable = vPos.mCurPrePrin.mjTable;
                vPos.mCurTable = mPrinTabs[vPos.mjLastPrePrinTable];

                cPrinTab Table = vPos.mCurTable;

                // Column widths are worked out again on each pass because the scale may differ.
                Table.mPrinCols.Clear();
                Table.miColOffset = vPos.miCurColOffset;

                // Measures every unmeasured PrePrin from here up to the end of this table, so no
                // cell width is missing.
                int jPrePrinCalc = vPos.IPrePrin;
                do
                {
                    if (mPrePrin[jPrePrinCalc].miLayoutWidth_px < 0)
                    {
                        vPos.PrinStyCalc((vPrin1), mPrePrin[jPrePrinCalc]);
                        vPos.PrinStySet(this, jPrePrinCalc);
                    }
                    jPrePrinCalc = jPrePrinCalc + 1;
                } while (!(jPrePrinCalc > miNPrePrin || mPrePrin[jPrePrinCalc].mjTable != vPos.mCurPrePrin.mjTable));
                jPrePrinCalc = jPrePrinCalc - 1;
                LayoutCalcNewTableWidths(viWide, Table.mPrinCols, vPos.IPrePrin, jPrePrinCalc, vMyCell);
                // Columns of later tables are counted after this one's.
                vPos.miCurColOffset += Table.mPrinCols.Count;
                // Measuring changed the style state, so the current PrePrin's style is worked out
                // again.
                vPos.PrinStyCalcCur(vPrin1);
                vPos.mbStyleIsSet = false;
            }

            if (vPos.mCurPrePrin.mjCol > vPos.mjLastPrePrinCol)
            {
                // The open line is closed before the cursor moves into a new column.
                vPos.mCurLin.SetAll(vPos.mLinYRange);
                vPos.StartNewCol(this, vPos.mCurTable.mPrinCols[vPos.mCurPrePrin.mjCol], vMyCell);
                if (vPos.IsTooHigh)
                {
                    return vPos.NewLayoutResultTooLarge(); // Col < iLastPrePrinCol
                }
            }

            // Any fill-in in a paragraph makes its table row non-fixed, which later selects the
            // normal cell colour instead of the fixed one.
            if (vPos.mCurPrePrin.mjFillIn >= 0)
            {
                vPos.mCurPar.mbFixTab = false;
            }

            cVPLayoutPart Part = new cVPLayoutPart();

            // Hidden symbols are skipped; visible ones have no text, so the part is empty.
            if (vPos.mCurPrePrin.IsSymbol())
            {
                if (vPos.mCurPrinSty.mbHidden)
                {
                    vPos.MoveToNextPrePrin(this);
                    return null;
                }
                Part.Clear();
            }
            else
            {
                // The part is the text not yet placed, from mkStart on.
                int jMax = vPos.mCurPrePrin.msText.Length;
                Part.msPart = vPos.mCurPrePrin.msText.Substring(vPos.mkStart, jMax - vPos.mkStart);
                if (gV.StrHasContent(vPos.mCurPrePrin.msRed))
                {
                    // The red marks are sliced in step with the text; SecureSubstring is used for
                    // them.
                    Part.msPartRed = gV.SecureSubstring(vPos.mCurPrePrin.msRed, vPos.mkStart, jMax - vPos.mkStart);
                }
                else
                {
                    Part.msPartRed = "";
                }

                // treat hidden styles
                if (vPos.mCurPrinSty.mbHidden)
                {
                    vPos.MoveToNextPrePrin(this);
                    return null;
                }

                // Nothing left in this PrePrin, so the cursor moves on.
                if (jMax == vPos.mkStart)
                {
                    vPos.MoveToNextPrePrin(this);
                    return null;
                }

                // treat LFs
                {
                    // Leading line breaks are consumed one by one and start new lines. A break
                    // found later in the text cuts the part there, so the text before it is placed
                    // first.
                    while (true)
                    {
                        string[] separators = new string[] { "\r\n", "\n" };
                        gV.cInstrResult Special = gV.FirstInstr(Part.msPart, separators);
                        if (!Special.Found)
                        {
                            break;
                        }
                        // A break later in the text cuts the part before it; the break itself is
                        // handled on the next step.
                        if (Special.mkStart >= 1)
                        {
                            Part.ReduceToLeft(Special.mkStart);
                            break;
                        }
                        // A CRLF starts a new line with paragraph spacing from the factor; a bare
                        // LF starts a plain new line.
                        if (Special.msText == "\r\n")
                        {
                            vPos.StartNewLinAfterCR(this, vfIParaFact);
                        }
                        else
                        {
                            vPos.StartNewLin(this);
                        }
                        if (vPos.IsTooHigh)
                        {
                            return vPos.NewLayoutResultTooLarge();
                        }
                        // The consumed break is removed from the part and the cursor skips it.
                        Part.ReduceToMid(Special.msText.Length);
                        vPos.mkStart += Special.msText.Length;
                    }

                    // The cursor stays on this PrePrin with mkStart advanced; the next step then
                    // finds it used up.
                    if (string.IsNullOrEmpty(Part.msPart))
                    {
                        //' PrePrin has consisted of LFs
                        return null;
                    }
                }
            }

            //' Add the text in vAct to the Prin-Array. Then jPrinInd = index of Prins.Count - 1
            int jPrinInd = -1;
            // The loop repeats only after a jump-back, with the shortened part and the cursor
            // moved back.
            do
            {
                //' Add Prin object
                vPrin1.msText = Part.msPart;
                vPrin1.msTextRed = Part.msPartRed;
                // The PrePrin index and start offset are stored so a later jump-back can return to
                // this exact text position.
                vPrin1.miIPP = vPos.IPrePrin;
                vPrin1.mkIPPMid = vPos.mkStart;
                vPrin1.miXPos = vPos.miXPos_px;
                // Offset for pieces placed lower on the line than its top.
                int iYLowAdd = vPos.CurYPosLowAdd(this);
                vPrin1.miYPos = vPos.mYRange.YPos + iYLowAdd;
                
                // The whole PrePrin is placed at once, so the cached width can be reused. A
                // fill-in slot that was widened beyond its text is clipped at the right edge when
                // its real text still fits.
                if ((Part.msPart.Length == vPos.mCurPrePrin.msText.Length) || (vPos.mCurPrePrin.IsSymbol()))
                {
                    // A PrePrin not yet measured at this scale is measured now.
                    if (vPos.mCurPrePrin.miLayoutWidth_px < 0)
                    {
                        vPos.mbStyleIsSet = false;
                        vPos.PrinStyUpdate(this);
                    }

                    vPos.WriteToPrin(vPrin1, vPos.mCurPrePrin.miLayoutWidth_px, iYLowAdd);
                    // A slot that reaches beyond the right edge, while its real text would fit, is
                    // cut at the edge.
                    if (vPrin1.miXEnd > vPos.miCurRight_px && vPos.mCurPrePrin.miLayoutTrueWidth_px >= 0 && vPos.miXPos_px + vPos.mCurPrePrin.miLayoutTrueWidth_px < vPos.miCurRight_px && gV.StrHasContent(vPos.mCurPrePrin.msText.Trim()))
                    {
                        vPrin1.miXEnd = vPos.miCurRight_px;
                    }
                }
                else
                {
                    // Only part of the PrePrin is placed, so its width is measured separately.
                    vPos.PrinStyUpdate(this);
                    vPos.WriteToPrin(vPrin1, mLayoutTextRenderer.Width(Part.msPart), iYLowAdd);

                    // For a partial fill-in part, the extra slot width is added, but only up to
                    // three quarters of the line width.
                    int iPos4 = vPos.miCurRight_px - gV.DivFloor(vPos.miCurWidth_px, 4);
                    // Example: line from 0 to 400 gives iPos4 300; a part ending at 200 with 150
                    // px of extra slot width is stretched only to 300.
                    if (vPrin1.miXEnd < iPos4 && vPos.mCurPrePrin.miLayoutTrueWidth_px >= 0)
                    {
                        vPrin1.miXEnd = vPrin1.miXEnd + vPos.mCurPrePrin.miLayoutWidth_px - vPos.mCurPrePrin.miLayoutTrueWidth_px;

                        if (vPrin1.miXEnd > iPos4)
                        {
                            vPrin1.miXEnd = iPos4;
                        }
                    }
                }

                //' Check if Lin has to be broken
                if (mLayoutOpts.mbAvoidLineBreaksInVLin && vPos.MayMoveVLinToNextLine(this))
                {
                    int iNewTotalWidth = vPos.CurVLinTotalWidth(this, vPrin1);
                    if (vPos.MayMoveVLinToNextLine(iNewTotalWidth))
                    {
                        vPos.StartNewLin(this);
                        return null;
                    }
                }

                // A fill-in is kept together: if the widths of all its PrePrins do not fit the
                // rest of the line, it moves to a new line as a whole.
                if (vPos.mCurPrePrin.mjFillIn >= 0)
                {
                    int W = 0;
                    int WT = 0;
                    for (int jPrePrin = vPos.IPrePrin; jPrePrin <= miNPrePrin; jPrePrin++)
                    {
                        if (mPrePrin[jPrePrin].mjFillIn != vPos.mCurPrePrin.mjFillIn)
                        {
                            break;
                        }

                        cPrePrin PrePrin = mPrePrin[jPrePrin];
                        W += PrePrin.miLayoutWidth_px;
                        if (WT >= 0)
                        {
                            // WT becomes −1 once any PrePrin of the fill-in has no true width.
                            WT = (PrePrin.miLayoutTrueWidth_px >= 0) ? WT + PrePrin.miLayoutTrueWidth_px : -1;
                        }
                    }
                    // The whole fill-in goes to a new line when it does not fit the rest of this
                    // one.
                    if (vPos.MayMoveVLinToNextLine(W, WT))
                    {
                        vPos.StartNewLin(this);
                        return null;
                    }
                }

                // Fits, or is a single glyph at the start of a line that would never fit anyway.
                // The second case prevents an endless line break.
                if (vPrin1.miXEnd <= vPos.miCurRight_px || (vPos.miXPos_px == 0 && Part.msPart.Length == 1 && vPos.mCurPrePrin.miLayoutTrueWidth_px < 0))
                {
                    //' Part has been stored entirely in the current Line
                    if (vbExpand && Part.msPart == "_")
                    {
                        vPos.PrinStyUpdate(this);
                        int n = gV.DivFloor(vPos.miCurRight_px - vPos.miXPos_px, mLayoutTextRenderer.Width(Part.msPart));
                        vPrin1.msText = new string('_', n);
                        vPrin1.miXEnd = vPos.miXPos_px + mLayoutTextRenderer.Width(vPrin1.msText);
                    }

                    // A PrePrin that makes a hanging indent and starts a line sets the indent at
                    // its right end.
                    if (vPos.IsAtBeginningOfLine && vPos.mCurPrePrin.CreatesHangingIndent)
                    {
                        vPos.CreateHangingIndent(vPrin1.miXEnd);
                    }

                    // The Prin takes the current line and the PrePrin's references before being
                    // copied into the list.
                    vPrin1.mLin = vPos.mCurLin;
                    vPrin1.CopyFromPrePrin(vPos.mCurPrePrin, vPos);

                    vPos.miXPos_px = vPrin1.miXEnd;

                    cPrin AddedPrin = new cPrin(vPrin1);
                    mPrins.Add(AddedPrin);

                    // The line and paragraph ranges grow with the new Prin; a too high result ends
                    // the pass.
                    vPos.YRangeMaximize(AddedPrin);
                    if (vPos.IsTooHigh)
                    {
                        return vPos.NewLayoutResultTooLarge(); // viHigh
                    }

                    // A symbol is placed whole, so the cursor moves to the next PrePrin.
                    if (vPos.mCurPrePrin.IsSymbol())
                    {
                        vPos.MoveToNextPrePrin(this);
                        return null;
                    }
                    else
                    {
                        // For text the cursor moves past the placed characters within the same
                        // PrePrin.
                        vPos.mkStart += Part.msPart.Length;
                        // jPrinInd >= 0 only after a split jump-back. The skipped character is the
                        // space at the break, and the rest continues on a new line.
                        if (jPrinInd >= 0)
                        {
                            vPos.mkStart++;
                            vPos.StartNewLin(this);
                        }
                        return null;
                    }
                }

                // text cannot be stored entirely in current line
                jPrinInd = Layout4Split(vPos, vPrin1, vPos.mCurPrePrin, Part);

                //' Write all collected PrinLins of this Lin to PrinYRanges, and then start a new Lin
                if (vPos.IsTooHigh)
                {
                    // Breaking the line made the content too high for the area.
                    return vPos.NewLayoutResultTooLarge();
                }

                //' Text of last collected Prin contains more than one destination (PrePrins)
                if (jPrinInd < 0)
                {
                    // The split produced no Prin. If the current line is more than 32 lines past
                    // the last placed Prin, the pass gives up with a loop error instead of adding
                    // lines without end.
                    int PrinLinCount = mPrins.Count > 0 ? mPrinLins.IndexOf(mPrins[mPrins.Count - 1].mLin) : 0;
                    if (mPrinLins.IndexOf(vPos.mCurLin) - PrinLinCount > 32)
                    {
                        // The last Prin is removed before the loop error is returned.
                        mPrins.RemoveAt(mPrins.Count - 1);
                        return vPos.NewLayoutResultErrorLoop();
                    }
                    else
                    {
                        // Text was placed or a new line started; the next step continues from the
                        // cursor.
                        return null;
                    }
                }

                // Jump back: the text of the last Prin on this line that holds a space is cut at
                // its last space. Layout restarts from that Prin's source position with the Y
                // ranges rebuilt from the Prins that remain.
                cPrin LastPrin = mPrins[jPrinInd];
                string sLastPrinText = LastPrin.msText;
                string sLastPrinTextRed = LastPrin.msTextRed;
                int i1 = -1;
                // Searches the last space in the earlier Prin's text from the end.
                i1 = sLastPrinText.Length - 1;
                while (i1 >= 0)
                {
                    if (gV.StrContainsAtB(sLastPrinText, i1, ' '))
                    {
                        break;
                    }
                    i1 -= 1;
                }
                // The text before the space becomes the part to place again; without a space the
                // part is emptied.
                if (i1 >= 0)
                {
                    Part.msPart = sLastPrinText.Substring(0, i1);
                    if (gV.StrHasContent(sLastPrinTextRed))
                    {
                        Part.msPartRed = sLastPrinTextRed.Substring(0, i1);
                    }
                    else
                    {
                        Part.msPartRed = "";
                    }
                }
                else
                {
                    Part.Clear();
                }
                // The cursor returns to the source position where the earlier Prin began.
                vPos.PrePrinMoveTo(this, LastPrin.miIPP, LastPrin.mkIPPMid);

                vPos.PrinStyCalcCur(vPrin1);
                // X and Y return to where the earlier Prin started; the Y ranges are rebuilt from
                // the Prins left on that line.
                vPos.miXPos_px = LastPrin.miXPos;
                vPos.mYRange.Initialize(LastPrin.miYPos);
                vPos.mLinYRange.Initialize(vPos.mYRange.YPos);
                int jPrin = jPrinInd;
                // Walks back from the jump-back Prin over the Prins on the same line so the ranges
                // cover them.
                do
                {
                    vPos.mYRange.Maximize(mPrins[jPrin], mLayoutPicStyle);
                    jPrin--;
                } while (jPrin >= 0 && mPrins[jPrin].mLin == LastPrin.mLin);
                vPos.mLinYRange.Maximize(vPos.mYRange);
                vPos.mParYRange.CopyFrom(vPos.mYRange, false);
                vPos.mCurPrinSty.CopyFrom(LastPrin.mPrinSty);

                // The jump-back Prin and everything after it are removed and placed again.
                LayoutRemovePrins(jPrinInd);
            } while (true);
        }

        /// <summary>
        /// Removes Prins from the index on. Only from 0 are lines and paragraphs also reset,
        /// because later Prins may share them.
        /// </summary>
        private void LayoutRemovePrins(int viRemoveFrom)
        {
            if (viRemoveFrom == 0)
            {
                mPrins.Clear();
                mPrinLins.Clear();
                mPrinPars.Clear();
                return;
            }

            // Lines and paragraphs stay, because Prins before the index may still point to them.
            mPrins.RemoveRange(viRemoveFrom, mPrins.Count - viRemoveFrom);
        }

        /// <summary>
        /// Handles text that overflows the line. It returns the index of an earlier Prin to
        /// re-break at, or -1 when it already placed text and started a new line, or asked for a
        /// cut.
        /// </summary>
        private int Layout4Split(cVPLayoutPos vPos, cPrin vPrin1, cPrePrin vIPrePrin, cVPLayoutPart vPart)
        {
            // Room left on the line from where the Prin would start.
            int X1 = vPos.miCurRight_px - vPrin1.miXPos; 
            if (X1 <= 0)
            {
                // No room at all: a new line is started before the part is looked at.
                vPos.StartNewLin(this);
            }
            // A fill-in made of one space: if the solution has no space, a break here would tear a
            // one-word answer, so a cut is flagged. The space is laid to the right edge.
            if ((vPart.msPart == " ") && (vIPrePrin.mjFillIn >= 0))
            {
                if (vIPrePrin.miLayoutTrueWidth_px > 0)
                {
                    if ((vIPrePrin.mjFillIn >= 0) && !gV.StrContains(cVData.EntryToPlainText(mFillIns.mFillIns[vIPrePrin.mjFillIn].msVTextSolve), ' '))
                    {
                        vPos.RadicalCutNeeded();
                    }
                }
                vPrin1.msText = vPart.msPart;
                vPrin1.msTextRed = vPart.msPartRed;
                vPos.PrinStyUpdate(this);
                vPrin1.miXEnd = vPos.miCurRight_px;
                vPrin1.mLin = vPos.mCurLin;
                vPrin1.CopyFromPrePrin(vIPrePrin, vPos);
                
                cPrin AddedPrin = new cPrin(vPrin1);
                mPrins.Add(AddedPrin);

                vPos.YRangeMaximize(AddedPrin);
                // When the line is at least 75% full, the space uses up the rest of the line and
                // its remaining width is set to 0. Otherwise only the rest of the line is taken
                // from its width, and a new line starts.
                if (vPos.LineFilledRatio >= 0.75)
                {
                    vPos.mCurLin.SetAll(vPos.mLinYRange);
                    // The rest of the line is used up, so the PrePrin keeps no width for a next
                    // line.
                    vIPrePrin.miLayoutWidth_px = 0;
                    vPos.miXPos_px = vPrin1.miXEnd;

                    return -1;
                }
                else
                {
                    // Only the rest of the line is charged. Example: slot 120 px with 50 px left
                    // leaves 70 px for the next line.
                    vIPrePrin.miLayoutWidth_px -= vPos.miCurRight_px - vPos.miXPos_px;
                    vPos.StartNewLin(this);
                    return -1;
                }
            }

            int jLastSpace = -1;
            int jLast = -1;
            int jPrin = -1;

            // Finds the last space whose text before it still fits into X1, the room left on the
            // line.
            while (true)
            {
                jLastSpace = jLast;
                // Looks for the next space after the last one that still fitted.
                jPrin = vPart.msPart.IndexOf(' ', jLast + 1);
                if (jPrin < 0)
                {
                    break;
                }
                vPos.PrinStyUpdate(this);
                // Measures the text up to this space; once it is wider than the room, the search
                // ends.
                if (mLayoutTextRenderer.Width(vPart.msPart.Substring(0, jPrin)) > X1)
                {
                    if (jLastSpace >= 0)
                    {
                        break;
                    }
                    // The first word alone overflows: the part is cut to that word and treated
                    // below as a part without a usable space.
                    vPart.ReduceToLeft(jPrin);
                    break;
                }
                else
                {
                    jLast = jPrin;
                }
            }

            if (jLastSpace >= 0)
            {
                // Example: "one two three" with room for "one two" is cut to "one two", and the
                // cursor later moves past the following space.
                vPart.ReduceToLeft(jLastSpace);
            }

            while (true)
            {
                if (jLastSpace >= 0)
                {
                    if (gV.StrHasContent(vPart.msPart))
                    {
                        vPrin1.msText = vPart.msPart;
                        vPrin1.msTextRed = vPart.msPartRed;
                        vPos.PrinStyUpdate(this);
                        // A fill-in inside a table stretches to the cell's right edge.
                        if (vIPrePrin.mjFillIn >= 0 && vIPrePrin.mjTable >= 0)
                        {
                            vPrin1.miXEnd = vPos.miCurRight_px;
                        }
                        else
                        {
                            vPrin1.miXEnd = vPos.miXPos_px + mLayoutTextRenderer.Width(vPart.msPart);
                        }

                        vPrin1.mLin = vPos.mCurLin;
                        vPrin1.CopyFromPrePrin(vIPrePrin, vPos);

                        cPrin AddedPrin = new cPrin(vPrin1);
                        mPrins.Add(AddedPrin);

                        vPos.YRangeMaximize(AddedPrin);
                    }
                    // The cursor skips the placed text and the space, then a new line starts.
                    vPos.mkStart += jLastSpace + 1;
                    vPos.StartNewLin(this);
                    return -1;
                }
                else
                {
                    vPos.PrinStyUpdate(this);
                    int X = 0;
                    if ((vPart.msPart.Length == vIPrePrin.msText.Length) || (vIPrePrin.IsSymbol()))
                    {
                        // A whole PrePrin or a symbol uses its cached width; a partial part is
                        // measured.
                        X = vIPrePrin.miLayoutWidth_px;
                    }
                    else
                    {
                        X = mLayoutTextRenderer.Width(vPart.msPart);
                    }
                    // With no usable space: if the whole part fits a fresh line, stop and look for
                    // an earlier break point. A too-wide symbol just moves on.
                    if (X <= vPos.miCurWidth_px)
                    {
                        break;
                    }
                    // A symbol wider than a whole line is moved to a new line as it is.
                    if (vIPrePrin.IsSymbol())
                    {
                        vPos.mkStart += jLastSpace + 1;
                        vPos.StartNewLin(this);
                        return -1;
                    }
                    vPos.RadicalCutNeeded();
                    int iLastFits = -1;
                    int iFirstTooLong = vPart.msPart.Length;
                    jLastSpace = -1;
                    // Binary search for the longest prefix that fits X1. At least one character is
                    // kept so the layout always moves on. The resulting cut makes the scale search
                    // treat this scale as too large.
                    while (iLastFits + 1 < iFirstTooLong)
                    {
                        int j = gV.HalfFloor(iLastFits + iFirstTooLong);
                        vPos.PrinStyUpdate(this);
                        int X2 = mLayoutTextRenderer.Width(vPart.msPart.Substring(0, j + 1));
                        if (X2 < X1)
                        {
                            iLastFits = j;
                        }
                        else if (X2 > X1)
                        {
                            iFirstTooLong = j;
                        }
                        else
                        {
                            iLastFits = j;
                            break;
                        }
                    }
                    // At least one character is kept. Example: iLastFits 6 keeps 7 characters; the
                    // loop then places them through the branch above and moves the cursor by 7.
                    jLastSpace = System.Math.Max(iLastFits, 0);
                    vPart.ReduceToLeft(jLastSpace + 1); //' at least one character
                }
            }
            // Reached when the part would fit a fresh line: the Prins of the current line are
            // searched backwards for one containing a space.
            if (mPrins.Count > 0)
            {
                for (int jPrin2 = mPrins.Count - 1; jPrin2 >= 0; jPrin2 += -1)
                {
                    cPrin Prin = mPrins[jPrin2];
                    if (Prin.mLin != vPos.mCurLin)
                    {
                        break;
                    }
                    if (gV.StrContains(Prin.msText, ' '))
                    {
                        // A fill-in made only of " " is skipped here. Jumping back to it would
                        // re-create the same state again.
                        if (Prin.msText != " " || Prin.miFillIn < 0) //' avoid infinite Loop
                        {
                            return jPrin2;
                        }
                    }
                }
                //' no useful split
            }
            // No earlier break point: a new line is started and a cut is flagged.
            vPos.StartNewLin(this);
            vPos.RadicalCutNeeded();
            return -1;
        }

        /// <summary>
        /// Sizes embedded pictures so the text paragraphs keep their room. Pictures are left out at
        /// first to get each paragraph's text height and estimated line count. That room is taken
        /// from viHigh, and each image is fitted to what remains.
        /// </summary>
        private void LayoutCalcEmbeddedPicSize(int viWide, int viHigh, bool vbOnPrinter, float vfIParaFact, cColors vColors, float vfDpiFacX, float vfDpiFacY, cTextRenderer vTextRenderer)
        {
            if (!mLayoutPicStyle.mbPicEmbedded)
            {
                return;
            }
            if (mImages.Count <= 0)
            {
                return;
            }

            // The paragraph count comes from the highest paragraph index among the PrePrins.
            int lPar_Max = -1;
            for (int i = 1; i <= miNPrePrin; i++)
            {
                lPar_Max = System.Math.Max(lPar_Max, mPrePrin[i].mjPar);
            }
            int iParCount = lPar_Max + 1;

            bool[] bParHasNoPic = new bool[iParCount];
            bool[] bParHasOnlyPic = new bool[iParCount];
            int[] iParHeight = new int[iParCount];
            int[] iParAscent = new int[iParCount];
            int[] iParDescent = new int[iParCount];
            int[] iParWidth = new int[iParCount];

            // The style is worked out per PrePrin, as in a layout pass, to measure text at the
            // current scale.
            cPrinStyMask CurPrinStyMask = new cPrinStyMask();
            cPrinSty PrinStyAct = new cPrinSty(mStys, CurPrinStyMask, vColors, miScaleAdd);

            //' First treat all prePrins with Pic as invisible, to get the height of all pars
            for (int i = 1; i <= miNPrePrin; i++)
            {
                cPrePrin PrePrin = mPrePrin[i];

                // Picture PrePrins only mark their paragraph; their size is what is being
                // computed.
                if (PrePrin.IsPic(mLayoutPicStyle))
                {
                    bParHasOnlyPic[PrePrin.mjPar] = true;
                    continue;
                }

                bParHasNoPic[PrePrin.mjPar] = true;

                //' Get correct style and layout size
                PrinStyAct.Calc(null, PrePrin, mStys, miScaleAdd, CurPrinStyMask, vColors);
                if (PrePrin.miLayoutWidth_px < 0)
                {
                    // Unmeasured text PrePrins are measured here, and LayoutSetPrinSty may measure
                    // a run of following ones with it.
                    LayoutSetPrinSty(PrinStyAct, vTextRenderer, i, vbOnPrinter, CurPrinStyMask);
                }

                // Only PrePrins with text add to height and width.
                if (gV.StrHasContent(PrePrin.msText))
                {
                    
                    iParHeight[PrePrin.mjPar] = System.Math.Max(iParHeight[PrePrin.mjPar], PrePrin.miLayoutHeight_px + 1);
                    iParAscent[PrePrin.mjPar] = System.Math.Max(iParAscent[PrePrin.mjPar], PrePrin.miLayoutAscent_px);
                    iParDescent[PrePrin.mjPar] = System.Math.Max(iParDescent[PrePrin.mjPar], PrePrin.miLayoutDescent_px + 1);

                    iParWidth[PrePrin.mjPar] += PrePrin.miLayoutWidth_px;
                }
            }

            for (int iPar = 0; iPar < iParCount; iPar++)
            {
                // Each paragraph is at least as high as its largest ascent plus largest descent.
                iParHeight[iPar] = System.Math.Max(iParHeight[iPar], iParAscent[iPar] + iParDescent[iPar]);
            }

            // Calc picture heights for each paragraph to conform to Par2Fact
            for (int iPar = 0; iPar < iParCount; iPar++)
            {
                int iLinCount = 0;
                // Without width, or with text narrower than the area, one line is assumed.
                if (viWide <= 0)
                {
                    iLinCount = 1;
                }
                else if (iParWidth[iPar] < viWide)
                {
                    iLinCount = 1;
                }
                else
                {
                    // Line count is estimated with 90% of the width to allow for wrapping loss.
                    // Example: width 950 at viWide 500 gives ceil(950/450) = 3.
                    iLinCount = System.Math.Max((int)System.Math.Ceiling(iParWidth[iPar] / (viWide * 0.9)), 1);
                }

                int iHeight = iParHeight[iPar];
                {
                    // The last paragraph, and paragraphs before one marked as preceded only by a
                    // break, use factor 1.
                    float fPar2Fact = 0;
                    if (iPar == lPar_Max)
                    {
                        fPar2Fact = 1f;
                    }
                    else if (mbPrinParIsPrecededByBrOnly != null && mbPrinParIsPrecededByBrOnly[iPar + 1])
                    {
                        fPar2Fact = 1f;
                    }
                    else
                    {
                        fPar2Fact = vfIParaFact;
                    }
                    // Height = lines x line height plus paragraph spacing. The last paragraph and
                    // paragraphs after a bare line break get a factor of 1, so they add no extra
                    // spacing.
                    iParHeight[iPar] = iHeight * iLinCount + Convert.ToInt32(iHeight * (fPar2Fact - 1));

                    // A paragraph with both text and pictures loses one line height from its
                    // estimate.
                    if (bParHasNoPic[iPar] && bParHasOnlyPic[iPar])
                    {
                        //' Line with images only has no linespacing
                        iParHeight[iPar] -= iHeight;
                    }
                }
            }

            int iHeightAvail = viHigh - 1;
            for (int iPar = 0; iPar < iParCount; iPar++)
            {
                // Only with mbPicAvoidVsc is the text height taken off. Otherwise each paragraph
                // costs just 1 px. If nothing is left, the whole height is used.
                if (mLayoutPicStyle.mbPicAvoidVsc && bParHasNoPic[iPar])
                {
                    iHeightAvail -= iParHeight[iPar];
                }
                else
                {
                    iHeightAvail -= 1;
                }
            }
            // If the text leaves no room, pictures may use the whole height.
            if (iHeightAvail <= 0)
            {
                iHeightAvail = viHigh - 1;
            }

            foreach (cVPImage Image in mImages)
            {
                // Each picture is sized against the full width and the height left over.
                Image.CalcSize(mLayoutPicStyle, viWide, iHeightAvail, vfDpiFacX, vfDpiFacY);
            }

            for (int i = 1; i <= miNPrePrin; i++)
            {
                cPrePrin PrePrin = mPrePrin[i];
                if (PrePrin.IsPic(mLayoutPicStyle))
                {
                    cVPImage VPImage = LayoutImage(PrePrin.mVMedElem);
                    if (VPImage != null)
                    {
                        // The computed size is written into the picture's PrePrin so the pass
                        // places it like any piece.
                        VPImage.ToPrePrin(PrePrin);
                    }
                }
            }
        }

        // called:  cVP.Layout
        private void LayoutLoadImages(cUser vUser)
        {
            for (int i = 1; i <= miNPrePrin; i++)
            {
                cPrePrin PrePrin = mPrePrin[i];

                // Only PrePrins that are pictures under the layout picture style are loaded.
                if (PrePrin.IsPic(mLayoutPicStyle))
                {
                    string sKey = PrePrin.mVMedElem.msText;
                    bool bContained = false;
                    foreach (cVPImage Image in mImages)
                    {
                        if (Image.msKey == sKey)
                        {
                            bContained = true;
                            break;
                        }
                    }
                    if (!bContained)
                    {
                        // Images are keyed by the media element text. Duplicates are loaded once,
                        // and files that fail IsValid are dropped.
                        string sFile = mMedPicSources[mVEntry.miILang].GetFile(sKey, msTempDiry, cMediaTypeSources.nAudioFormat.LeaveUnchanged, vUser, null, cMediaTypeSources.nAllowSources.All);
                        if (!string.IsNullOrEmpty(sFile))
                        {
                            cVPImage Image = new cVPImage(sKey, sFile);
                            if (Image.IsValid())
                            {
                                mImages.Add(Image);
                            }
                        }
                    }
                }
            }
        }

        private cVPImage LayoutImage(cVMedElem vVMedElem)
        {
            // With no pictures loaded, every lookup returns null.
            if (mImages.Count == 0)
            {
                return null;
            }

            foreach (cVPImage Image in mImages)
            {
                // Returns the first picture with the media element's text as key.
                if (Image != null && Image.msKey == vVMedElem.msText)
                {
                    return Image;
                }
            }
            return null;
        }

        /// <summary>
        /// Paint is allowed after any layout. A failed one leaves empty lists, so Paint only clears
        /// the canvas.
        /// </summary>
        private void LayoutResult(bool vbSuccessful)
        {
            // A failed layout leaves empty lists and zero heights and scale, so Paint only clears
            // the canvas and no scrollbar shows.
            if (!vbSuccessful)
            {
                mPrins.Clear();
                mPrinTabs.Clear();
                mPrinPars.Clear();
                mPrinLins.Clear();
                mPrinGaps.Clear();
                mbUseVsc = false;
                miTotalHeight = 0;
                miCurTop = 0;
                mbVscMade = false;
                miScaleAdd = 0;
            }

            mbAllowPaint = true;
        }

        /// <summary>
        /// Shares viWide among table columns. Columns whose widest row fits their proportional
        /// share get that width. Columns too small for it are pinned to a common minimum. The rest
        /// is split by average width. Pictures in cells are then shrunk to their column.
        /// </summary>
        private void LayoutCalcNewTableWidths(int viWide, List<cPrinCol> vPrinCols, int viPrePrinMin, int viPrePrinMax, cVPLayoutCell vMyCell)
        {
            for (int i = viPrePrinMin; i <= viPrePrinMax; i++)
            {
                cPrePrin PrePrin = mPrePrin[i];
                // The cell width includes left and right insets and one more pixel.
                int iWidth = PrePrin.miLayoutWidth_px + vMyCell.InsetLeftAndRight + 1;

                while (PrePrin.mjCol >= vPrinCols.Count)
                    vPrinCols.Add(new cPrinCol());
                cPrinCol PrinCol = vPrinCols[PrePrin.mjCol];

                // The total over all rows feeds the column's average width below.
                PrinCol.miWidthSum += iWidth;
                // miWidth briefly holds the last paragraph index seen, to detect a new row. It is
                // reset to 0 before widths are assigned.
                if (PrePrin.mjPar > PrinCol.miWidth)
                {
                    // On a new row the finished row's width updates the column maximum and the
                    // running width restarts.
                    if (PrinCol.miWidthAvg > PrinCol.miWidthMax)
                    {
                        PrinCol.miWidthMax = PrinCol.miWidthAvg;
                    }
                    PrinCol.miWidth = PrePrin.mjPar;
                    PrinCol.miPars++;
                    PrinCol.miWidthAvg = 0;
                }
                PrinCol.miWidthAvg += iWidth;

                // A column holding any fill-in is not fixed, which selects the normal cell colour.
                if (PrePrin.mjFillIn >= 0)
                {
                    PrinCol.mbFixTab = false;
                }
            }

            // The last row of each column is counted into its maximum as well.
            foreach (cPrinCol PrinCol in vPrinCols)
            {
                if (PrinCol.miWidthAvg > PrinCol.miWidthMax)
                {
                    PrinCol.miWidthMax = PrinCol.miWidthAvg;
                }
            }

            if (vPrinCols.Count <= 0)
            {
                return;
            }

            int iWidthAvgSum = 0;
            foreach (cPrinCol PrinCol in vPrinCols)
            {
                if (PrinCol.miPars > 0)
                {
                    // The average is the total width divided by the number of rows, rounded with
                    // DivRound.
                    PrinCol.miWidthAvg = gV.DivRound(PrinCol.miWidthSum, PrinCol.miPars);
                } 
                else
                {
                    PrinCol.miWidthAvg = 0;
                }

                iWidthAvgSum += PrinCol.miWidthAvg;
            }

            // Gaps between columns are taken off first. Example: 3 columns, gap 4, width 300
            // leaves 292 to share.
            int iWidthRemain = viWide - vMyCell.miGapX * (vPrinCols.Count - 1);
            foreach (cPrinCol PrinCol in vPrinCols)
            {
                // A width of 0 marks a column whose width is not yet fixed.
                PrinCol.miWidth = 0;
            }

            bool bDecrease = false;
            do
            {
                // Sum of the widths of the columns with miWidth = 0     
                iWidthAvgSum = 0;
                foreach (cPrinCol PrinCol in vPrinCols)
                {
                    if (PrinCol.miWidth == 0)
                        iWidthAvgSum += PrinCol.miWidthAvg;
                }
                if (iWidthAvgSum == 0)
                {
                    break;
                }

                bDecrease = false;
                int iWidthRemain2 = iWidthRemain;
                foreach (cPrinCol PrinCol in vPrinCols)
                {
                    // A column whose widest row is narrower than its share of the remaining width
                    // gets exactly that width. Example: averages 50 and 150 with 292 left give
                    // shares 73 and 219; a widest row of 60 fixes the first column at 60.
                    if (PrinCol.miWidth == 0 && PrinCol.miWidthMax < (double)PrinCol.miWidthAvg / (double)iWidthAvgSum * iWidthRemain2)
                    {
                        PrinCol.miWidth = PrinCol.miWidthMax;
                        iWidthRemain -= PrinCol.miWidth;
                        // The loop repeats because fixing one column changes the shares of the
                        // rest.
                        bDecrease = true;
                    }
                }
            } while (bDecrease);


            int miWidthClearedMin = -1; //' This is the width, to which all columns proportionally to their miWidthAvg values shall be decreased, unless their width would decrease below iWidthCleared
            do
            {
                // Sum of the widths of the columns with miWidth = 0
                iWidthAvgSum = 0;
                int iWidthSumCount = 0;
                foreach (cPrinCol PrinCol in vPrinCols)
                {
                    if (PrinCol.miWidth == 0)
                    {
                        iWidthAvgSum += PrinCol.miWidthAvg;
                        iWidthSumCount++;
                    }
                }

                if (iWidthSumCount == 0 || iWidthAvgSum == 0) break;

                if (miWidthClearedMin < 0)
                {
                    // Minimum width = remaining width / (free columns + 8). Example: 292 over 2
                    // free columns gives round(292/10) = 29.
                    miWidthClearedMin = gV.DivRound(iWidthRemain, iWidthSumCount + 8); //' About 8 columns may become much smaller
                }

                bDecrease = false;
                int iWidthRemain3 = iWidthRemain;
                foreach (cPrinCol PrinCol in vPrinCols)
                {
                    // Columns whose share would fall to or below the minimum are pinned to it.
                    if (PrinCol.miWidth == 0 && (double)PrinCol.miWidthAvg / (double)iWidthAvgSum * iWidthRemain3 <= miWidthClearedMin)
                    {
                        PrinCol.miWidth = miWidthClearedMin;
                        iWidthRemain -= PrinCol.miWidth;
                        bDecrease = true;
                    }
                }
            } while (bDecrease);

            // The first column starts at 0; each later one starts one pixel plus the column gap
            // after the previous right edge.
            vPrinCols[0].miLeft = 0;
            cPrinCol PrinColPre = null;
            foreach (cPrinCol PrinCol in vPrinCols)
            {
                if (PrinCol.miWidth == 0 && iWidthAvgSum > 0)
                {
                    // The remaining columns share the width left in proportion to their averages.
                    // Example: continuing above, the second column gets 232.
                    PrinCol.miWidth = (int)((double)PrinCol.miWidthAvg / (double)iWidthAvgSum * iWidthRemain);
                }
                if (PrinColPre != null)
                {
                    PrinCol.miLeft = PrinColPre.Right + cOS.Pix(1) + vMyCell.miGapX;
                }
                PrinColPre = PrinCol;
            }

            for (int i = viPrePrinMin; i <= viPrePrinMax; i++)
            {
                cPrePrin PrePrin = mPrePrin[i];
                // Pictures in cells are shrunk to the column width less the insets, and the
                // PrePrin takes the new size.
                if (PrePrin.IsPic(mLayoutPicStyle) && PrePrin.mjCol >= 0)
                {
                    cVPImage VPImage = LayoutImage(PrePrin.mVMedElem);
                    if (VPImage != null)
                    {
                        cPrinCol PrinCol = vPrinCols[PrePrin.mjCol];
                        VPImage.ReduceDisplaySize(PrinCol.miWidth - vMyCell.InsetLeftAndRight);
                        VPImage.ToPrePrin(PrePrin);
                    }
                }
            }
        }

        /// <summary>
        /// Widens fill-in slots being edited to the expected answer length. The minimum is the
        /// width of 2*(avgLen/2+1) letters "n", plus a fixed margin for input slots in the V7 skin.
        /// The extra width goes onto the last PrePrin of the fill-in, and its natural width is kept
        /// in miLayoutTrueWidth_px.
        /// </summary>
        private void LayoutCalcFillInWidth(gM.nCT veCT, bool vbOnPrinter, cColors vColors, cTextRenderer vTextRenderer)
        {
            // For editing FillIns, the minimum width of a glyph type insert slot is 
            // defined by the length of the correct solution. The slot widths of the
            // whole FillIn have to be adapted to this minimum width wherever the new
            // minimum width requires more space

            cPrePrin PrePrin1 = null;
            cPrinStyMask CurPrinStyMask = new cPrinStyMask();
            cPrinSty PrinStyAct = new cPrinSty(mStys, CurPrinStyMask, vColors, miScaleAdd);
            // Starts at index 1 and reads mPrePrin[1] before checking the count. Callers reach
            // this only after Layout has returned early for miNPrePrin == 0.
            int jPrePrin = 1;
            do
            {
                // PrePrins outside fill-ins are skipped one at a time.
                int jFillIn = mPrePrin[jPrePrin].mjFillIn;
                if (jFillIn < 0)
                {
                    jPrePrin++; continue;
                }

                cFillIn FillIn = mFillIns.mFillIns[jFillIn];
                // Only input, multiple-choice and large-choice fill-ins are widened.
                switch (FillIn.meType)
                {
                    case cFillIn.nType.Input:
                    case cFillIn.nType.MultipleChoice:
                    case cFillIn.nType.LargeChoice:
                        break;
                    default:
                        jPrePrin++;
                        continue;
                }

                // Finds the last PrePrin of the same fill-in so the whole run is handled together.
                int jLast = jPrePrin;
                while (jLast < miNPrePrin && mPrePrin[jLast + 1].mjFillIn == jFillIn)
                {
                    jLast++;
                }
                int iWSum = 0; // Sum of the widths of all glyphs
                int iWMin = 0; 
                for (int i = jPrePrin; i <= jLast; i++)
                {
                    PrePrin1 = mPrePrin[i];

                    // Get correct style and layout size
                    PrinStyAct.Calc(null, PrePrin1, mStys, miScaleAdd, CurPrinStyMask, vColors);
                    // The first PrePrin of the run is measured again so the renderer carries its
                    // font for the 'n' width below.
                    if (PrePrin1.miLayoutWidth_px < 0 || i == jPrePrin)
                    {
                        LayoutSetPrinSty(PrinStyAct, vTextRenderer, i, vbOnPrinter, CurPrinStyMask);
                    }

                    iWSum += PrePrin1.miLayoutWidth_px;
                    if (i == jPrePrin)
                    {
                        // Example: average length 8 gives 2 × (4 + 1) = 10 letters 'n'.
                        iWMin = vTextRenderer.Width(new string('n', 2 * (gV.HalfFloor(FillIn.miAvgLen) + 1)));

                        if (gM.Skin.V7 && FillIn.meType == cFillIn.nType.Input)
                        {
                            iWMin += miEXTRA_GAP_WIDTH_FOR_INPUT_px;
                        }
                    }
                }

                cPrePrin PrePrinLast = mPrePrin[jLast];

                // The natural width is stored even when no widening is needed.
                PrePrinLast.miLayoutTrueWidth_px = PrePrinLast.miLayoutWidth_px;

                if (iWSum < iWMin)
                {
                    // The missing width is added to the last PrePrin.
                    PrePrinLast.miLayoutWidth_px += iWMin - iWSum;

                    if (PrePrinLast.miLayoutTrueWidth_px == 0)
                    {
                        PrePrinLast.msText = " "; // Die Lücke muss immer ein Zeichen breit sein, damit sie nicht verrutscht
                    }
                }

                // The slot width is stored on the fill-in.
                FillIn.miGapLen = PrePrinLast.miLayoutWidth_px;
                jPrePrin = jLast + 1;
            } while (jPrePrin <= miNPrePrin);
        }

        /// <summary>
        /// Pushes table content down by cell top and bottom insets plus row gaps. Every later Prin,
        /// paragraph and line is moved by the running offset, and the final Y ranges follow the
        /// last Prin.
        /// </summary>
        private void LayoutAddCellInsetY(cVPLayoutCell vMyCell, cVPLayoutYRange vYRange, cVPLayoutLinYRange vLinYRange, cVPLayoutParYRange vParYRange)
        {
            if (mPrins.Count == 0)
            {
                return;
            }

            int iMoveNextBlock = 0;
            int jPrinParLast = -1;
            int jPrinLinLast = -1;
            cPrin PrinLast = null;
            cPrin LastPrin = mPrins[mPrins.Count - 1];

            foreach (cPrin Prin in mPrins)
            {
                if (PrinLast == null)
                {
                    if (Prin.BelongsToTable)
                    {
                        PrinLast = Prin;
                        // The first table Prin pushes everything down by the top inset.
                        iMoveNextBlock += vMyCell.miInsetTop;
                    }
                }
                else if (Prin.mPar != PrinLast.mPar)
                {
                    // Leaving a table paragraph adds the bottom inset and the row gap, plus a top
                    // inset when the next paragraph is in a table too.
                    iMoveNextBlock += vMyCell.miInsetBottom + vMyCell.miGapY;
                    if (Prin.BelongsToTable)
                    {
                        iMoveNextBlock += vMyCell.miInsetTop;
                    }
                }
                // Every Prin moves by the offset collected so far.
                Prin.MoveY(iMoveNextBlock);

                if (Prin.BelongsToTable)
                {
                    PrinLast = Prin;
                }
                else
                {
                    PrinLast = null;
                }
                
                // Paragraphs are walked in step with the Prins; each passed one moves by the
                // current offset and, inside tables, grows by the insets.
                while ((jPrinParLast + 1 < mPrinPars.Count) && (jPrinParLast < 0 || mPrinPars[jPrinParLast] != Prin.mPar))
                {
                    jPrinParLast++;
                    mPrinPars[jPrinParLast].MoveY(iMoveNextBlock);
                    if (Prin.BelongsToTable)
                    {
                        mPrinPars[jPrinParLast].EnlargeY(vMyCell.miInsetTop, vMyCell.miInsetBottom);
                        //' This extra space is added to the gap between the rows of the table and not to the row containing the textglyphs
                    }
                }

                // Lines are walked in step with the Prins in the same way.
                while ((jPrinLinLast + 1 < mPrinLins.Count) && (jPrinLinLast < 0 || mPrinLins[jPrinLinLast] != Prin.mLin))
                {
                    jPrinLinLast++;
                    mPrinLins[jPrinLinLast].MoveY(iMoveNextBlock);
                }

                // After the last Prin the open Y ranges move as well, so the closing paragraph and
                // line get positions that match.
                if (Prin == LastPrin)
                {
                    if (Prin.BelongsToTable)
                    {
                        vYRange.MoveY(iMoveNextBlock);
                        vParYRange.MoveY(iMoveNextBlock + vMyCell.miInsetBottom);
                        vLinYRange.MoveY(iMoveNextBlock);
                    }
                    else if (iMoveNextBlock > 0)
                    {
                        vYRange.MoveY(iMoveNextBlock);
                        vLinYRange.MoveY(iMoveNextBlock);
                        vParYRange.MoveY(iMoveNextBlock + vMyCell.miInsetBottom);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the order of each run of right-to-left Prins on one line and lays them out
        /// again from the run's first X. Single punctuation between two right-to-left runs joins
        /// the run. Info and phrase symbols and a plain separator space end it.
        /// </summary>
        private void LayoutTurnHebrew()
        {
            int jPrin = 0;
            do
            {
                cPrin Prin = mPrins[jPrin];
                // Left-to-right Prins and info or phrase symbols are stepped over.
                if (!Prin.mPrinSty.mbRightToLeft || Prin.IsSymbolInf || Prin.IsSymbolPhr)
                {
                    jPrin++;
                }
                else
                {
                    int jEnd = jPrin;

                    // Loop does nothing except finding last index of rightToLeft prins
                    for (; jEnd + 1 < mPrins.Count; jEnd++)
                    {
                        cPrin PrinLink = mPrins[jEnd + 1];

                        if (PrinLink.mLin != mPrins[jPrin].mLin)
                        {
                            break;
                        }

                        if (!PrinLink.mPrinSty.mbRightToLeft)
                        {
                            bool bBreak0 = true;

                            // Beistrich, Punkt und so dürfen am Anfang einer Folge von links-nach-rechts-Blöcken stehen
                            string sText = PrinLink.msText.Trim();
                            // Single punctuation joins a right-to-left run only when the next Prin
                            // is right-to-left again.
                            if (sText == "," || sText == ";" || sText == ":" || sText == "/" || sText == "-" || sText == "=" || sText == "،")
                            {
                                if (jEnd + 2 < mPrins.Count && mPrins[jEnd + 2].mPrinSty.mbRightToLeft)
                                {
                                    bBreak0 = false;
                                }
                            }

                            if (bBreak0)
                            {
                                break;
                            }
                        }

                        if (PrinLink.meCont == cVP.nCont.SymbolInf || PrinLink.meCont == cVP.nCont.SymbolPhr)
                        {
                            //' Block has ended, but the inf-symbols are still above it and should not be replaced
                            break;
                        }
                        // Text that is not a separator always joins the run.
                        if (PrinLink.meCont != cVP.nCont.TextSep)
                        {
                            continue;
                        }

                        // A plain separator space without a line, in the main or addition field,
                        // ends the run.
                        if (PrinLink.msText == " " && PrinLink.meField == nField.Main && PrinLink.mVLin == null)
                        {
                            break;
                        }

                        if ((PrinLink.msText == " ") && (PrinLink.meField == cVP.nField.Add) && (PrinLink.mVLin == null))
                        {
                            break;
                        }
                    }

                    if (jEnd > jPrin)
                    {
                        // The run is reversed in place, then laid out again from the first X.
                        // Example: A, B, C at X 10 with widths 5, 7, 9 become C at 10, B at 19 and
                        // A at 26.
                        int X = mPrins[jPrin].miXPos;
                        int j1 = jPrin;
                        int j2 = jEnd;
                        do
                        {
                            cPrin PrinTurn = mPrins[j1];
                            mPrins[j1] = mPrins[j2];
                            mPrins[j2] = PrinTurn;
                            j1++;
                            j2--;
                        } while (j1 <= (jPrin + jEnd) / 2);
                        for (j1 = jPrin; j1 <= jEnd; j1++)
                        {
                            int W = mPrins[j1].Width;
                            mPrins[j1].miXPos = X;
                            mPrins[j1].miXEnd = X + W;
                            X += W;
                        }
                    }

                    // Scanning resumes after the run.
                    jPrin = jEnd;
                    jPrin++;
                }
            } while (jPrin < mPrins.Count);

            foreach (cPrin PrinObj in mPrins)
                PrinObj.TurnTextIfReverse();
        }

        /// <summary>
        /// Builds one cPrinGap for each run of Prins with the same fill-in on one line. A gap mark
        /// grows left over a preceding space, and table gaps reach to the cell edge at the row
        /// start or end. In edit mode each fill-in's gap range, paragraph, column and scale are
        /// recorded.
        /// </summary>
        private void LayoutCalcGaps(gM.nCT veCT, bool vbEditFillIn, cVPLayoutCell vMyCell)
        {
            mPrinGaps.Clear();

            if (vbEditFillIn)
            {
                // In edit mode the gap range and scale of each fill-in are reset before being
                // recorded again.
                foreach (cFillIn FillInObj in mFillIns.mFillIns)
                {
                    FillInObj.CT(veCT).mjPrinGapMin = -1;
                    FillInObj.CT(veCT).miScaleAdd = 0;
                }
            }

            int jPrin = 0;
            while (jPrin < mPrins.Count)
            {
                cPrin Prin = mPrins[jPrin];

                int jFillIn = Prin.miFillIn;
                // Prins outside fill-ins are stepped over.
                if (jFillIn < 0)
                {
                    jPrin++;
                    continue;
                }

                cFillIn FillIn = mFillIns.mFillIns[jFillIn];
                //' Collect the indices of the PrinLin, Prin array, and the scaling the LAN-style has been reduced to
                cPrinLin PrinLin1 = Prin.mLin;

                int jPerhapsLast = jPrin;
                // 1000 means no text yet. The first text Prin's scale gives how far its style was
                // reduced below its defined font size.
                int jMinScaleAdd = 1000; // to collect the minimum symbol scaling
                while (true)
                {
                    cPrin Prin2 = mPrins[jPerhapsLast];
                    if (Prin2.IsTextOrTextSep && jMinScaleAdd == 1000)
                    {
                        // Scale = font size index used minus font size index defined for the
                        // style. Example: defined 12 at index 5 and used 10 at index 3 give −2.
                        jMinScaleAdd = gM.mFontSizes.IndexOfSize(Prin2.mPrinSty.mfSize) - gM.mFontSizes.IndexOfSize(mStys.StyToFontSize(Prin2.miISty, 0, true));
                    }
                    jPerhapsLast += 1;

                    if (jPerhapsLast >= mPrins.Count)
                    {
                        break;
                    }

                    if (!(mPrins[jPerhapsLast].miFillIn == jFillIn && mPrins[jPerhapsLast].mLin == PrinLin1))
                    {
                        break;
                    }
                }
                jPerhapsLast -= 1;
                cPrin PrinLast = mPrins[jPerhapsLast];

                // One gap covers the run from this Prin to the last one with the same fill-in on
                // the same line.
                cPrinGap PrinGap = new cPrinGap(Prin, PrinLast, false, PrinLin1, jPrin, jFillIn);

                bool bWithBeginningBlank = false;
                if (jPrin > 0)
                {
                    cPrin PrinBefore = mPrins[jPrin - 1];
                    if (PrinBefore != null && PrinBefore.mCol == Prin.mCol)
                    {
                        bWithBeginningBlank = true;
                    }
                    // Text directly before on the same line that does not end in a space or
                    // no-break space cancels the leftward extension.
                    if (PrinBefore.mLin == Prin.mLin && PrinBefore.IsTextOrTextSep)
                    {
                        if (!gV.StrEndsWithB(PrinBefore.msText, ' ') && !gV.StrEndsWithB(PrinBefore.msText, '\u00a0'))
                        {
                            bWithBeginningBlank = false;
                        }
                    }
                }

                bool bWithEndBlank = false;
                if (jPerhapsLast + 1 < mPrins.Count)
                {
                    cPrin PrinAfter = mPrins[jPerhapsLast + 1];
                    if (PrinAfter != null && PrinAfter.mCol == PrinLast.mCol)
                    {
                        bWithEndBlank = true;
                    }
                    // Text directly after on the same line that does not start with a space or
                    // no-break space cancels the end extension.
                    if (PrinAfter.mLin == PrinLast.mLin && PrinAfter.IsTextOrTextSep)
                    {
                        if (!gV.StrBeginsWithB(PrinAfter.msText, ' ') && !gV.StrBeginsWithB(PrinAfter.msText, '\u00a0'))
                        {
                            bWithEndBlank = false;
                        }
                    }
                }

                if (bWithBeginningBlank)
                {
                    // The mark is extended left over the preceding space by the Prin's extra gap
                    // mark width.
                    PrinGap.miXPosMark -= Prin.ExtraGapMarkSpace;
                }

                // A gap at the start or end of a table cell row reaches out to the cell edge for
                // both text and mark.
                if (Prin.BelongsToTable)
                {
                    cPrinCol PrinCol = Prin.mCol;

                    if (PrinCol.miLeft + vMyCell.InsetLeftForText >= Prin.miXPos)
                    {
                        PrinGap.miXPosText = PrinCol.miLeft + vMyCell.InsetLeftForText;
                        PrinGap.miXPosMark = PrinCol.miLeft + vMyCell.InsetLeftForMark;
                    }

                    if (PrinCol.Right - vMyCell.InsetRightForText <= PrinLast.miXEnd)
                    {
                        PrinGap.miXEndText = PrinCol.Right - vMyCell.InsetRightForText;
                        PrinGap.miXEndMark = PrinCol.Right - vMyCell.InsetRightForMark;
                    }
                    else if (jPerhapsLast == mPrins.Count - 1)
                    {
                        //' Prin of Gap is located in a table that ends at the bottom of the page
                        PrinGap.miXEndText = PrinCol.Right - vMyCell.InsetRightForText;
                        PrinGap.miXEndMark = PrinCol.Right - vMyCell.InsetRightForMark;
                    }
                    else if (jPerhapsLast + 1 < mPrins.Count)
                    {
                        cPrin PrinBelow = mPrins[jPerhapsLast + 1];
                        if (PrinBelow.mCol != PrinLast.mCol || PrinBelow.mPar != PrinLast.mPar)
                        {
                            //' Prin of Gap is located in the last row of a table
                            PrinGap.miXEndText = PrinCol.Right - vMyCell.InsetRightForText;
                            PrinGap.miXEndMark = PrinCol.Right - vMyCell.InsetRightForMark;
                        }
                    }
                }

                mPrinGaps.Add(PrinGap);

                if (vbEditFillIn)
                {
                    cFillIn.cCT CT = FillIn.CT(veCT);
                    // The first gap of a fill-in sets the minimum, each gap sets the maximum,
                    // paragraph and column; the scale is recorded only when text was found.
                    if (CT.mjPrinGapMin < 0)
                    {
                        CT.mjPrinGapMin = mPrinGaps.Count - 1;
                    }
                    CT.mjPrinGapMax = mPrinGaps.Count - 1;
                    CT.mjPar = mPrinPars.IndexOf(Prin.mPar);
                    CT.mjCol = Prin.BelongsToTable ? Prin.mTable.mPrinCols.IndexOf(Prin.mCol) : -1;
                    if (jMinScaleAdd != 1000)
                    {
                        CT.miScaleAdd = jMinScaleAdd;
                    }
                }

                // Scanning resumes after the gap run.
                jPrin = jPerhapsLast + 1;
            }
        }
        /// <summary>
        /// For the MC choice type, every run of text Prins of one entry line on one line becomes a
        /// gap. The gap index is the line's index in the entry.
        /// </summary>
        private void LayoutCreateMCGaps(gM.nCT veCT)
        {
            if (veCT != gM.nCT.MC)
            {
                return;
            }

            int jPrin = 0;
            while (jPrin < mPrins.Count)
            {
                // Symbols and other non-text Prins are stepped over.
                if (!mPrins[jPrin].IsText)
                {
                    jPrin++;
                    continue;
                }

                cPrin FirstPrin = mPrins[jPrin];

                int jPerhapsLast = jPrin;
                while (jPerhapsLast + 1 < mPrins.Count)
                {
                    cPrin PrinBelow = mPrins[jPerhapsLast + 1];
                    if (PrinBelow.mVLin != FirstPrin.mVLin || PrinBelow.mLin != FirstPrin.mLin || !PrinBelow.IsText)
                    {
                        break;
                    }
                    else
                    {
                        jPerhapsLast++;
                    }
                }

                cPrin LastPrin = mPrins[jPerhapsLast];
                // The gap is marked as an MC gap; its fill-in index is the entry line index, which
                // PaintGetGapStyle compares with the active choice.
                mPrinGaps.Add(new cPrinGap(FirstPrin, LastPrin, true, FirstPrin.mLin, jPrin, FirstPrin.mVLin.IndexInEntry));

                jPrin = jPerhapsLast + 1;
            }
        }
        /// <summary>
        /// Aligns each line to a common baseline: text shifts by the difference of ascents and
        /// stays inside the line's vertical range. Shorter embedded pictures drop to the bottom.
        /// </summary>
        private void LayoutSetBaseLine()
        {
            int jPrin1 = 0;
            int jPrin2 = 0;
            do
            {
                cPrinLin PrinLin = mPrins[jPrin1].mLin;
                // Finds the last Prin on the same line.
                for (jPrin2 = jPrin1 + 1; jPrin2 < mPrins.Count && mPrins[jPrin2].mLin == mPrins[jPrin1].mLin; jPrin2++)
                {
                }
                jPrin2 -= 1;
                // A line with one Prin needs no alignment.
                if (jPrin2 <= jPrin1)
                {
                    jPrin1++;
                    continue;
                }
                cPrinLin LocalPrinLin = PrinLin;
                int TopY = mPrins[jPrin1].miYPos;
                int BelY = LocalPrinLin.miYEnd;
                int BelYText = LocalPrinLin.miYEndText;
                int jMaxAscent = LocalPrinLin.miMaxAscent;
                int jMaxDescent = LocalPrinLin.miMaxDescent;
                for (int i = jPrin1; i <= jPrin2; i++)
                {
                    cPrin Prin = mPrins[i];
                    TopY = System.Math.Min(TopY, Prin.miYPos);
                    BelY = System.Math.Max(BelY, Prin.miYEnd);
                    jMaxAscent = System.Math.Max(jMaxAscent, Prin.miAscent);
                    jMaxDescent = System.Math.Max(jMaxDescent, Prin.miDescent);
                    if (!Prin.IsPicEmbedded(mLayoutPicStyle))
                    {
                        BelYText = System.Math.Max(BelYText, Prin.miYEnd);
                    }
                }

                // The tallest extent on the line gives the space pictures can drop into.
                int jMaxHeight = BelY - TopY;
                // Align bottom of glyphs
                int Bas = jMaxAscent;
                for (int i = jPrin1; i <= jPrin2; i++)
                {
                    cPrin Prin = mPrins[i];
                    // Prins already reaching the line bottom stay where they are.
                    if (Prin.miYEnd < BelY)
                    {
                        int jHeight = Prin.miYEnd - Prin.miYPos;
                        int M = 0;
                        if (!Prin.IsPicEmbedded(mLayoutPicStyle))
                        {
                            // Text moves down by the ascent difference, kept inside the line's top
                            // and bottom. Example: largest ascent 16 and own ascent 12 move the
                            // text 4 px down.
                            M = Bas - Prin.Ascent;
                            M = gV.MinMaxInt(M, TopY - Prin.miYPos, BelY - Prin.miYEnd);
                        }
                        else if (jHeight < jMaxHeight)
                        {
                            // A shorter embedded picture drops by the height difference to the
                            // line bottom.
                            M = jMaxHeight - jHeight;
                        }
                        else
                        {
                            M = 0;
                        }
                        Prin.MoveY(M);
                    }
                }
                jPrin1 = jPrin2 + 1;
            } while (jPrin1 < mPrins.Count);
        }
        /// <summary>
        /// Moves Prins, table columns and gaps sideways; a mirrored language setting swaps Left and
        /// Right.
        /// </summary>
        private void LayoutXAlign(nXAlign veXAlign, int viWide)
        {
            // mirrored align option for right-left languages
            const nXAlign cqXAlignLeft = nXAlign.Left;
            const nXAlign cqXAlignCenter = nXAlign.Center;
            const nXAlign cqXAlignRigth = nXAlign.Right;
   
            // The mirror of Left is Right and vice versa; Center stays Center.
            nXAlign qMirrorXAlign = cqXAlignLeft;
            switch (veXAlign)
            {
                case cqXAlignLeft:
                    qMirrorXAlign = cqXAlignRigth;
                    break;
                case cqXAlignRigth:
                    qMirrorXAlign = cqXAlignLeft;
                    break;
                default:
                    qMirrorXAlign = cqXAlignCenter;
                    break;
            }

            int iDX;
            int jPrin1;
            int i;

            // Only languages 1 and 2 have a mirror setting. When it is on, Left and Right swap for
            // right-to-left content.
            int iLang = mVEntry.miILang;
            if (iLang == 1 || iLang == 2)
            {
                // Only when the language's mirror option is on is the mirrored alignment used.
                veXAlign = mLayoutOpts.mbVFAlignMirror[mVEntry.miILang] ? qMirrorXAlign : veXAlign;
            }

            // Positions are laid out left-aligned, so Left needs no move.
            if (veXAlign == nXAlign.Left)
            {
                return;
            }

            //         Align entire entry as a whole block         //
            iDX = 0;

            // Several paragraphs, unless each sentence is aligned on its own: the whole block
            // moves by the gap beside its widest line, so the lines keep their left edges lined
            // up.
            if ((mPrinPars.Count > 1) && !mLayoutOpts.mbOpAlignSent)
                
            {
                iDX = 0;

                foreach (cPrin Prin1 in mPrins)
                {
                    if (Prin1.miXEnd > iDX)
                    {
                        iDX = Prin1.miXEnd;
                    }
                }

                // Example: widest line ending at 300 in width 400 moves everything 100, or 50 for
                // Center.
                iDX = viWide - iDX;

                if (veXAlign == nXAlign.Center)
                {
                    iDX /= 2;
                }

                foreach (cPrin Prin in mPrins)
                    Prin.MoveX(iDX);

                // Table columns and gaps move with their Prins so cells and marks stay in place.
                foreach (cPrinTab PrinTab in mPrinTabs)
                    foreach (cPrinCol PrinCol in PrinTab.mPrinCols)
                        PrinCol.MoveX(iDX);

                foreach (cPrinGap Gap in mPrinGaps)
                    Gap.MoveX(iDX);
            }

            //         Align each line or table as its own block   //
            else
            {

                // Each line, or each whole table, moves as its own block.
                jPrin1 = 0;
                while (jPrin1 < mPrins.Count)
                {
                    cPrin Prin1 = mPrins[jPrin1];
                    cPrinTab Tab = null;
                    int jPrin2 = jPrin1;
                    // A table block spans all following Prins of the same table.
                    if (Prin1.mTable != null)
                    {
                        Tab = Prin1.mTable;
                        do
                        {
                            jPrin2 += 1;
                            if (jPrin2 >= mPrins.Count)
                            {
                                break;
                            }
                        } while (mPrins[jPrin2].mTable == Tab);
                    }
                    else
                    {
                        // A plain block spans the Prins of one line.
                        do
                        {
                            jPrin2++;
                        } while (!(jPrin2 >= mPrins.Count || mPrins[jPrin2].mLin != Prin1.mLin));
                    }
                    jPrin2--;
                    if (jPrin2 >= mPrins.Count)
                    {
                        break;
                    }
                    if (Tab != null)
                    {
                        // A table aligns by its last column's right edge, not by its text.
                        iDX = viWide - Tab.mPrinCols[Tab.mPrinCols.Count - 1].Right;
                    }
                    else
                    {
                        iDX = viWide - mPrins[jPrin2].miXEnd;
                    }

                    if (veXAlign == nXAlign.Center)
                    {
                        iDX /= 2;
                    }
                    for (i = jPrin1; i <= jPrin2; i++)
                    {
                        mPrins[i].MoveX(iDX);
                    }
                    if (Tab != null)
                    {
                        foreach (cPrinCol PrinCol in Tab.mPrinCols)
                        {
                            PrinCol.MoveX(iDX);
                        }
                    }
                    // Gaps whose first Prin lies in the block move with it.
                    foreach (cPrinGap Gap in mPrinGaps)
                    {
                        if (Gap.miFirstPrin >= jPrin1 && Gap.miFirstPrin <= jPrin2)
                        {
                            Gap.MoveX(iDX);
                        }
                    }
                    jPrin1 = jPrin2 + 1;
                }
            }
        }

        /// <summary>
        /// Moves everything down for Bottom or Mid only when the content is shorter than viHigh.
        /// miTotalHeight and the scrollbar flag use the bottom of the last paragraph.
        /// </summary>
        private void LayoutYAlign(nYAlign veYAlign, int viHigh, cVPLayoutParYRange vParYRange)
        {
            
            if ((veYAlign != nYAlign.Top) && vParYRange.MaxYEnd < viHigh)
            {
                // Example: content ending at 300 in height 400 moves 100 down, or 50 for Mid.
                int iDY = viHigh - vParYRange.MaxYEnd;
                if (veYAlign == nYAlign.Mid)
                {
                    iDY /= 2;
                }

                foreach (cPrin PrinObj in mPrins)
                    PrinObj.MoveY(iDY);

                foreach (cPrinPar PrinPar in mPrinPars)
                    PrinPar.MoveY(iDY);

                foreach (cPrinGap PrinGap in mPrinGaps)
                    PrinGap.MoveY(iDY);

                foreach (cPrinLin PrinLin in mPrinLins)
                    PrinLin.MoveY(iDY);

                // Total height includes the move, so bottom-aligned content counts as filling the
                // area.
                miTotalHeight = vParYRange.MaxYEnd + iDY;
            }
            else
            {
                miTotalHeight = vParYRange.MaxYEnd;
            }

            // A scrollbar is needed only when the content is taller than the area.
            mbUseVsc = (vParYRange.MaxYEnd > viHigh);
            miYEnd_Px = vParYRange.MaxYEnd;
        }

        /// <summary>
        /// Measures PrePrin viIPP with the style's font. It then goes on to following unmeasured
        /// PrePrins that match the same style mask, so one font setup serves a run. On the printer
        /// the run is capped at about 20% of all PrePrins, at least 2. It always returns true.
        /// </summary>
        internal bool LayoutSetPrinSty(cPrinSty vPrinStyAct, cTextRenderer vTextRenderer, int viIPP, bool vbOnPrinter, cPrinStyMask vCurMask)
        {
            // The font is set even for measured PrePrins, since callers measure with the renderer
            // after this call.
            vTextRenderer.Font = vPrinStyAct.ToFont(false);

            cPrePrin PrePrin = mPrePrin[viIPP];
            if (PrePrin.miLayoutWidth_px >= 0)
            {
                return true;
            }

            int iPrePrin = viIPP;

            FontFamily FamActive = vTextRenderer.Font.FontFamily;
            // Design units of the font family, used to turn cell metrics into sizes.
            float fEmHeightOrg = FamActive.GetEmHeight(vTextRenderer.Font.Style);

            int W1 = vTextRenderer.FontHeight;
            float fEmSizeActive = vTextRenderer.Font.Size;
            // Design line spacing scaled to the font size; for point fonts it relates the renderer
            // height to design units.
            int W2 = Convert.ToInt32(FamActive.GetLineSpacing(vTextRenderer.Font.Style) / fEmHeightOrg * fEmSizeActive);
            float fFontUnitToPointFac = 0f;
            if (vTextRenderer.Font.Unit == System.Drawing.GraphicsUnit.Pixel)
            {
                fFontUnitToPointFac = 1f;
            }
            else
            {
                // For point fonts, the ratio of renderer height to design line spacing turns
                // design units into pixels. Pixel fonts use 1.
                fFontUnitToPointFac = (float)W1 / (float)W2;
                gM.AssertTrue(vTextRenderer.Font.Unit == System.Drawing.GraphicsUnit.Point);
            }

            // Ascent from design metrics; descent is the rest of the renderer height. Example:
            // ascent 1854 of em 2048 at size 16 with factor 1 gives 14.
            int iAscent = Convert.ToInt32(FamActive.GetCellAscent(vTextRenderer.Font.Style) / fEmHeightOrg * fEmSizeActive * fFontUnitToPointFac);
            int iDescent = W1 - iAscent;

            PrePrin.miLayoutHeight_px = W1;
            PrePrin.miLayoutAscent_px = iAscent;
            PrePrin.miLayoutDescent_px = iDescent;

            cPrePrin PrePrin1;
            int iPrePrinLoopTo;
            bool bRepeat;
            do
            {
                PrePrin1 = mPrePrin[iPrePrin];
                if (PrePrin1.IsSymbol())
                {
                    int iBiggestHeight_px = 0;

                    // fontsize for symbols
                    if (W1 * mfMED_ICON_HEIGHT_FAC <= 320)
                    {
                        iBiggestHeight_px = Convert.ToInt32(W1 * mfMED_ICON_HEIGHT_FAC);
                    }
                    else
                    {
                        switch (PrePrin1.meCont)
                        {
                            case nCont.SymbolMed:
                                iBiggestHeight_px = System.Math.Max(320, Convert.ToInt32(W1 * mfMED_ICON_HEIGHT_FAC * 2 / 3));
                                break;

                            case nCont.SymbolInf:
                                iBiggestHeight_px = System.Math.Max(320, Convert.ToInt32(W1 * mfMED_ICON_HEIGHT_FAC * 3 / 4));
                                break;

                            case nCont.SymbolPhr:
                                iBiggestHeight_px = System.Math.Max(320, Convert.ToInt32(W1 * mfMED_ICON_HEIGHT_FAC * 3 / 4));
                                break;
                        }
                    }

                    // Get image size ratio
                    Image Image = null;

                    // The icon for the symbol gives the aspect ratio.
                    switch (PrePrin1.meCont)
                    {
                        case nCont.SymbolMed:
                            Image = gM.OS.ImageOfMedType(PrePrin1.meMedTypeView);
                            break;

                        case nCont.SymbolInf:
                            Image = MedTypeInf;
                            break;

                        case nCont.SymbolPhr:
                            Image = gM.OS.ImageOfPhr();
                            break;
                    }

                    float fRatio = 1f;
                    if (Image != null && Image.Height > 0)
                    {
                        fRatio = (float)Image.Width / (float)Image.Height;

                        // An audio or phonetic icon directly before text is made wider by its
                        // factor.
                        if (iPrePrin < miNPrePrin && !mPrePrin[iPrePrin + 1].IsSymbol())
                        {
                            if (PrePrin1.meCont == nCont.SymbolMed && PrePrin1.meMedTypeView == gM.nMTView.Aud)
                            {
                                fRatio *= mfMED_ICON_WIDTH_FAC_AUD;
                            }
                            else if (PrePrin1.meCont == nCont.SymbolMed)
                            {
                                if (PrePrin1.meMedTypeView == gM.nMTView.PhoIpa || PrePrin1.meMedTypeView == gM.nMTView.PhoHapi)
                                {
                                    fRatio *= mfMED_ICON_WIDTH_FAC_PHO;
                                }
                            }
                        }
                    }

                    // Diffs ist die Höhe des Buchstaben, um die die Figuren herunter hängen
                    int iDiff = 0;
                    // A symbol taller than the ascent hangs below the baseline by the excess, but
                    // never more than the descent.
                    if (iBiggestHeight_px <= iAscent)
                    {
                        iDiff = 0;
                    }
                    else
                    {
                        // Example: symbol 16 high, ascent 14, descent 5 hangs 2 px below the
                        // baseline.
                        iDiff = System.Math.Min(iBiggestHeight_px - iAscent, iDescent);
                    }

                    // Width follows the aspect ratio, including any widening factor.
                    PrePrin1.miLayoutWidth_px = Convert.ToInt32(iBiggestHeight_px * fRatio);
                    PrePrin1.miLayoutHeight_px = iBiggestHeight_px;
                    PrePrin1.miLayoutAscent_px = iBiggestHeight_px - iDiff;
                    PrePrin1.miLayoutDescent_px = iDiff;
                }
                else
                {
                    PrePrin1.miLayoutWidth_px = vTextRenderer.Width(PrePrin1.msText);
                    PrePrin1.miLayoutHeight_px = W1;
                    PrePrin1.miLayoutAscent_px = iAscent;
                    PrePrin1.miLayoutDescent_px = iDescent;

                }

                // The space width is stored for each PrePrin in the run.
                PrePrin1.miLayoutSpaceWidth_px = vTextRenderer.Width(" ");

                iPrePrinLoopTo = 0;
                if (vbOnPrinter)
                {
                    // Example: 30 PrePrins on the printer allow a run of 6; on screen the run may
                    // cover all PrePrins.
                    iPrePrinLoopTo = Convert.ToInt32(0.2 * miNPrePrin);
                }
                else
                {
                    iPrePrinLoopTo = miNPrePrin;
                }
                if (iPrePrinLoopTo < 2)
                {
                    iPrePrinLoopTo = 2;
                }


                bRepeat = false;
                // The next PrePrin is measured with the same font only while it is unmeasured and
                // matches the style mask.
                while (!(iPrePrin >= miNPrePrin || (iPrePrin - viIPP > iPrePrinLoopTo) || bRepeat))
                {
                    iPrePrin++;

                    bRepeat = true;

                    PrePrin1 = mPrePrin[iPrePrin];

                    if (PrePrin1.miLayoutWidth_px >= 0)
                    {
                        bRepeat = false;
                    }
                    else if (!vCurMask.Matches(PrePrin1))
                    {
                        bRepeat = false;
                    }
                }
            } while (bRepeat);

            return true;
        }

        // -----------------------------------------------------------
        // Compose
        // -----------------------------------------------------------

        internal void Compose(gM.nCT veCT, cVPComposeFormat vFormat, nGapWizard veGapWizard, int viNAddSentIcons, gM.nAbfCont veCont, bool vbHideText, cUI vUI)
        {
            // Shared fill-in counter for ComposeLin and ComposeGap; starting at −1, the first
            // increment gives fill-in 0.
            cBoxedInteger SupBoxIFillIn = new cBoxedInteger();

            // Compose needs an entry set through VEntry first.
            if (!mbAllowCompose)
            {
                gM.UnexpectedCase("");
                return;
            }

            try
            {
                meGapStyle = vFormat.meGapStyle;
                meMedStyle = vFormat.meMedStyle;
                meIpaStyle = vFormat.meIpaStyle;

                cVPComposeFormatLin MainLin = vFormat.mLinMain;

                cLanguage SWLang = null;
                // Fill-ins use the language options of the entry's language.
                if (mComposeOpts != null)
                    SWLang = mVEntry.miILang == 1 ? mComposeOpts.mVFLang[1] : mComposeOpts.mVFLang[2];

                // The count restarts; the array keeps its capacity.
                miNPrePrin = 0;

                mbPrinParIsPrecededByBrOnly = null;

                cParCol MainParCol = new cParCol(0, -1);

                // The first walk only creates fill-ins, in the same line and gap order as the main
                // walk below, so the counter there finds them by index.
                if (veGapWizard == nGapWizard.CreateFillIns)
                {
                    mComposeFillIn.ResetFillIn(mFillIns);
                    foreach (cVPComposeFormatType FormatType in MainLin.mTypes)
                    {
                        gM.nBlock eBlock = gM.nBlock.None;
                        int iCountOfBlock = 0;
                        switch (FormatType.meElem)
                        {
                            case cVPComposeFormatType.nElem.Wrd:
                                eBlock = gM.nBlock.Wrd;
                                iCountOfBlock = mVEntry.miWrdCount;
                                break;
                            case cVPComposeFormatType.nElem.Phr:
                                eBlock = gM.nBlock.Phr;
                                iCountOfBlock = mVEntry.PhrCount;
                                break;
                            default:
                                gM.UnexpectedCase("");
                                break;
                        }
                        if (eBlock != gM.nBlock.None)
                        {
                            // Phrase lines follow the word lines in mVLins, so phrase numbers are
                            // shifted by the word count. Example: 3 words and phrase 1 give line
                            // number 4, read from mVLins[3].
                            if (FormatType.miFrom <= iCountOfBlock || FormatType.mbUseMatrix)
                            {
                                FormatType.SetLoopMinMax(iCountOfBlock);
                                if (eBlock == gM.nBlock.Phr)
                                {
                                    FormatType.miLoopMin += mVEntry.miWrdCount;
                                    FormatType.miLoopMax += mVEntry.miWrdCount;
                                }
                                FormatType.miILoop = FormatType.miLoopMin;
                                while (FormatType.miILoop <= FormatType.miLoopMax)
                                {
                                    cVLin VLin = mVEntry.mVLins[FormatType.miILoop - 1];
                                    if (!VLin.IsCommentOrGeneralComment)
                                    {
                                        nComposeVisibility Visibility = FormatType.LinVisibility(FormatType.miILoop);
                                        if (Visibility != nComposeVisibility.Invisible)
                                        {
                                            cVBits VBits = VLin.mCont;
                                            // A line is either one fill-in as a whole or one
                                            // fill-in per valid gap, as in ComposeLin.
                                            if (ComposeUseFullLinForFillIn(vFormat, veGapWizard, veCont, VLin, Visibility) == true)
                                            {
                                                mFillIns.AddFillIn(Visibility, VLin.mVAdds.HasWro, mVEntry.miILang);
                                            }
                                            else if (ComposeSearchGapsForFillIn(vFormat, veCont, Visibility) == true)
                                            {
                                                for (int i = 0; i < VBits.BitCount; i++)
                                                {
                                                    if (VBits.GapBeginsAt(i))
                                                    {
                                                        int iVGapIndex = VBits.mVBits[i].mjGap;
                                                        cVGap VGap = VLin.VGap(iVGapIndex);
                                                        if (VGap != null)
                                                        {
                                                            mFillIns.AddFillIn(Visibility, VGap.mVAdds.HasWro, mVEntry.miILang);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    FormatType.miILoop++;
                                }
                            }
                        }
                    }
                    // Fill-in types are set once all fill-ins exist.
                    cVPComposeFillIn.SetFillInTypes(mFillIns, mComposeOpts, veCT);
                }


                SupBoxIFillIn.miValue = -1;
                nComposeVisibility Visibility1 = nComposeVisibility.Invisible;


                // Pos1 is the count before the prefix, Pos2 the first index after it. If nothing
                // follows the prefix, the count is rolled back to Pos1 and the orphan prefix is
                // dropped. The same scheme is used by Mid, Loop and media.
                MainLin.miPrePos1 = miNPrePrin;
                if (!MainLin.mPre.IsEmpty)
                {
                    ComposeTextBits(
                        vFormat,
                        mFillIns,
                        MainLin.mPre,
                        -1,
                        -1,
                        "",
                        cVP.nStyAdd.None,
                        cVP.nStyAdd.None,
                        cVP.nStyAdd.Sep,
                        MainParCol,
                        cVP.nCont.TextSep,
                        cVP.nField.Main,
                        null,
                        null,
                        null,
                        null,
                        gM.nMTView.Unknown,
                        -1,
                        true,
                        false
                    );
                }
                // Pos2 is the index the first piece after the prefix would take.
                MainLin.miPrePos2 = miNPrePrin + 1;
                MainLin.miMidPos1 = MainLin.miPrePos1;
                MainLin.miMidPos2 = MainLin.miPrePos2;





                foreach (cVPComposeFormatType FormatType in MainLin.mTypes)
                {
                    // The mid separator is written only once something has followed the prefix or
                    // the last mid. A separator that is then not followed is dropped.
                    if (miNPrePrin >= MainLin.miMidPos2)
                    {
                        MainLin.miMidPos1 = miNPrePrin;
                        if (!MainLin.mMid.IsEmpty)
                        {
                            ComposeTextBits(
                                vFormat,
                                mFillIns,
                                MainLin.mMid,
                                -1,
                                -1,
                                "",
                                cVP.nStyAdd.None,
                                cVP.nStyAdd.None,
                                cVP.nStyAdd.Sep,
                                MainParCol,
                                cVP.nCont.TextSep,
                                cVP.nField.Main,
                                null,
                                null,
                                null,
                                null,
                                gM.nMTView.Unknown,
                                -1,
                                true,
                                false
                            );
                        }
                        MainLin.miMidPos2 = miNPrePrin + 1;
                    }

                    cVP.nStyAdd eStyAdd0 = cVP.nStyAdd.None;
                    gM.nBlock eBlock = gM.nBlock.None;
                    int iCountOfBlock = 0;
                    switch (FormatType.meElem)
                    {
                        case cVPComposeFormatType.nElem.Wrd:
                            eBlock = gM.nBlock.Wrd;
                            iCountOfBlock = mVEntry.miWrdCount;
                            eStyAdd0 = cVP.nStyAdd.MainWrd;
                            break;
                        case cVPComposeFormatType.nElem.Phr:
                            eBlock = gM.nBlock.Phr;
                            iCountOfBlock = mVEntry.PhrCount;
                            eStyAdd0 = cVP.nStyAdd.MainPhr;
                            break;
                        default:
                            gM.UnexpectedCase("");
                            break;
                    }
                    // Without style additions for this type, main text gets no extra style.
                    if (!FormatType.mbStyAdd)
                    {
                        eStyAdd0 = cVP.nStyAdd.None;
                    }

                    if (eBlock != gM.nBlock.None)
                    {
                        // Loop positions mark where this element type began, so Enforce and Post
                        // can test whether it added anything.
                        MainLin.miLoopPos1 = miNPrePrin;
                        MainLin.miLoopPos2 = miNPrePrin + 1;
                        if (FormatType.miFrom <= iCountOfBlock || FormatType.mbUseMatrix)
                        {
                            FormatType.SetLoopMinMax(iCountOfBlock);
                            if (eBlock == gM.nBlock.Phr)
                            {
                                FormatType.miLoopMin += mVEntry.miWrdCount;
                                FormatType.miLoopMax += mVEntry.miWrdCount;
                            }
                            FormatType.miILoop = FormatType.miLoopMin;
                            while (FormatType.miILoop <= FormatType.miLoopMax)
                            {
                                cVLin VLin = mVEntry.mVLins[FormatType.miILoop - 1];
                                Visibility1 = FormatType.LinVisibility(FormatType.miILoop);
                                if (Visibility1 != nComposeVisibility.Invisible)
                                {
                                    ComposeLin(
                                        vFormat,
                                        MainLin,
                                        FormatType,
                                        veGapWizard,
                                        veCont,
                                        mFillIns,
                                        SupBoxIFillIn,
                                        eStyAdd0,
                                        MainParCol,
                                        eBlock,
                                        VLin,
                                        Visibility1,
                                        SWLang,
                                        vUI
                                    );
                                }
                                FormatType.miILoop++;
                            }
                        }
                        // An enforced type writes its prefix even when none of its lines added a
                        // piece.
                        if (FormatType.mbEnforce && miNPrePrin < MainLin.miLoopPos2)
                        {
                            if (!FormatType.mPre.IsEmpty)
                            {
                                ComposeTextBits(
                                    vFormat,
                                    mFillIns,
                                    FormatType.mPre,
                                    -1,
                                    -1,
                                    "",
                                    eStyAdd0,
                                    cVP.nStyAdd.None,
                                    cVP.nStyAdd.None,
                                    MainParCol,
                                    cVP.nCont.TextSep,
                                    cVP.nField.Main,
                                    null,
                                    null,
                                    null,
                                    null,
                                    gM.nMTView.Unknown,
                                    -1,
                                    true,
                                    Visibility1 == nComposeVisibility.LeaveEmptySpace
                                );
                            }
                        }
                        // The type's suffix follows only when the type added pieces.
                        if (miNPrePrin >= MainLin.miLoopPos2 && !FormatType.mPost.IsEmpty)
                        {
                            ComposeTextBits(
                                vFormat,
                                mFillIns,
                                FormatType.mPost,
                                -1,
                                -1,
                                "",
                                eStyAdd0,
                                cVP.nStyAdd.None,
                                cVP.nStyAdd.None,
                                MainParCol,
                                cVP.nCont.TextSep,
                                cVP.nField.Main,
                                null,
                                null,
                                null,
                                null,
                                gM.nMTView.Unknown,
                                -1,
                                true,
                                Visibility1 == nComposeVisibility.LeaveEmptySpace
                            );
                        }
                    }
                }

                // Nothing but the prefix was produced and not everything is shown, so the prefix
                // is discarded.
                if (!vFormat.mbAllShow && miNPrePrin < MainLin.miPrePos2)
                {
                    miNPrePrin = MainLin.miPrePos1;
                }
                else
                {
                    // A mid separator with nothing after it is dropped.
                    if (MainLin.miMidPos1 > MainLin.miPrePos1 && miNPrePrin < MainLin.miMidPos2)
                    {
                        miNPrePrin = MainLin.miMidPos1;
                    }

                    if (!vFormat.mAllPost.IsEmpty)
                    {
                        ComposeTextBits(
                            vFormat,
                            mFillIns,
                            vFormat.mAllPost,
                            -1,
                            -1,
                            "",
                            cVP.nStyAdd.None,
                            cVP.nStyAdd.None,
                            cVP.nStyAdd.Sep,
                            MainParCol,
                            cVP.nCont.TextSep,
                            cVP.nField.Main,
                            null,
                            null,
                            null,
                            null,
                            gM.nMTView.Unknown,
                            -1,
                            true,
                            false
                        );
                    }
                }

                // Large choices are built after all fill-ins have their texts.
                if (veGapWizard == nGapWizard.CreateFillIns)
                {
                    mComposeFillIn.CreateLargeChoice(mFillIns, mComposeOpts, SWLang, vUI);
                }

                // Treat the columns in tables
                int jTable = -1;
                int jCol;
                // Numbers tables: each run of PrePrins in columns gets its own table index, and
                // PrePrins outside columns get -1.
                if (miNPrePrin > 0)
                {
                    // Example: columns −1, 0, 1, −1, 0 give tables −1, 0, 0, −1, 1.
                    jCol = 0;
                    do
                    {
                        jCol += 1;
                        if (mPrePrin[jCol].mjCol < 0)
                        {
                            mPrePrin[jCol].mjTable = -1;
                        }
                        else
                        {
                            jTable += 1;
                            while (jCol <= miNPrePrin && mPrePrin[jCol].mjCol >= 0)
                            {
                                mPrePrin[jCol].mjTable = jTable;
                                jCol += 1;
                            }
                            if (jCol > miNPrePrin)
                            {
                                break;
                            }
                            mPrePrin[jCol].mjTable = -1;
                        }
                    } while (jCol < miNPrePrin);
                }


                // Change the glyphs ' (' to '(' lying before the entries inside round brackets, 
                // if this block is located to the right of ' (' surrounded by spaces
                if (miNPrePrin > 2)
                {
                    for (int j = 1; j <= miNPrePrin - 2; j++)
                    {
                        if (mPrePrin[j].meCont == cVP.nCont.TextSep)
                        {
                            if (mPrePrin[j].msText == " (" || mPrePrin[j].msText == "(")
                            {
                                int j1 = j;
                                while (j1 < miNPrePrin)
                                {
                                    j1 += 1;
                                    if (mPrePrin[j1].meCont != cVP.nCont.SymbolInf)
                                    {
                                        break;
                                    }
                                }
                                // A bracket followed only by info symbols and then ")" is turned
                                // into a plain space symbol and the closing bracket is emptied.
                                if (j1 > j && mPrePrin[j1].meCont == cVP.nCont.TextSep)
                                {
                                    if (mPrePrin[j1].msText == ")")
                                    {
                                        mPrePrin[j].msText = " ";
                                        mPrePrin[j].meCont = cVP.nCont.SymbolSep;
                                        mPrePrin[j1].msText = "";
                                    }
                                }
                            }
                        }
                    }
                }

                // Opening brackets of additions at a new paragraph or column are moved there
                if (miNPrePrin > 1)
                {
                    for (int j2 = 1; j2 < miNPrePrin; j2++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[j2];
                        cPrePrin PrePrin2 = mPrePrin[j2 + 1];
                        if (PrePrin1.meCont == cVP.nCont.TextSep && PrePrin2.meCont != cVP.nCont.TextSep)
                        {
                            if (PrePrin1.meField == cVP.nField.Add && PrePrin2.meField == cVP.nField.Add)
                            {
                                // A bracket separator ending a paragraph or column moves into the
                                // next one, losing its leading space.
                                if (PrePrin1.mjPar < PrePrin2.mjPar || PrePrin1.mjCol != PrePrin2.mjCol)
                                {
                                    switch (PrePrin1.msText)
                                    {
                                        case " (":
                                        case " [":
                                        case " {":
                                            PrePrin1.msText = PrePrin1.msText.Substring(1);
                                            PrePrin1.msRed = !string.IsNullOrEmpty(PrePrin1.msRed) ? PrePrin1.msRed.Substring(1) : "";
                                            PrePrin1.mjPar = PrePrin2.mjPar;
                                            PrePrin1.mjCol = PrePrin2.mjCol;
                                            break;
                                        case "(":
                                        case "[":
                                        case "{":
                                            PrePrin1.mjPar = PrePrin2.mjPar;
                                            PrePrin1.mjCol = PrePrin2.mjCol;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                // A space between a normal and an italic part becomes a no-break space
                if (miNPrePrin > 1)
                {
                    for (int j3 = 1; j3 < miNPrePrin; j3++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[j3];
                        cPrePrin PrePrin2 = mPrePrin[j3 + 1];
                        if (PrePrin1.meCont == cVP.nCont.Text && PrePrin2.meCont == cVP.nCont.Text)
                        {
                            cVLin VLin = PrePrin1.mVLin;
                            if (VLin == PrePrin2.mVLin && PrePrin1.EqualsInParColTable(PrePrin2) && PrePrin1.mbVisible && PrePrin2.mbVisible)
                            {
                                if (PrePrin1.miISty >= 0 && PrePrin2.miISty >= 0)
                                {
                                    cSty SyA = mStys.mSty[PrePrin1.miISty];
                                    cSty SyB = mStys.mSty[PrePrin2.miISty];
                                    // In the main field the space before an italic part becomes a
                                    // no-break space, so both parts stay on one line.
                                    if (PrePrin1.meField == nField.Main && PrePrin2.meField == nField.Main)
                                    {
                                        if (!SyA.mbItalic && SyB.mbItalic)
                                        {
                                            if (gV.StrEndsWithB(PrePrin1.msText, ' '))
                                            {
                                                PrePrin1.msText = PrePrin1.msText.Substring(0, PrePrin1.msText.Length - 1) + "\u00a0";
                                            }
                                            else if (gV.StrBeginsWithB(PrePrin2.msText, ' '))
                                            {
                                                PrePrin2.msText = "\u00a0" + PrePrin2.msText.Substring(" ".Length);
                                            }
                                        }
                                    }
                                    else if (PrePrin1.meField == cVP.nField.Add && PrePrin2.meField == cVP.nField.Add)
                                    {
                                        // In additions, the space after an italic "syn:" or "opp:"
                                        // label becomes a no-break space.
                                        if (SyA.mbItalic && !SyB.mbItalic)
                                        {
                                            string sTextA = PrePrin1.msText;
                                            if (sTextA == "syn:" || sTextA == "opp:")
                                            {
                                                if (gV.StrBeginsWithB(PrePrin2.msText, ' '))
                                                {
                                                    PrePrin2.msText = "\u00a0" + PrePrin2.msText.Substring(" ".Length);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A separator ending with a number and '.', ':' or ')' gets a no-break space at its end
                if (miNPrePrin > 1)
                {
                    for (int j = 1; j < miNPrePrin; j++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[j];
                        if (PrePrin1.meCont == cVP.nCont.TextSep)
                        {
                            // Example: ", 3. " has length 5, starts with ", ", ends with a space,
                            // has '.' before it and a digit before that, so it becomes ", 3." plus
                            // a no-break space.
                            int N = PrePrin1.msText.Length;
                            if (N > 4)
                            {
                                if (gV.StrBeginsWithB(PrePrin1.msText, ", ") || gV.StrBeginsWithB(PrePrin1.msText, "; ") || gV.StrBeginsWithB(PrePrin1.msText, " / "))
                                {
                                    if (gV.StrEndsWithB(PrePrin1.msText, ' '))
                                    {
                                        if (gV.StrContains(".:)", PrePrin1.msText[N - 2]))
                                        {
                                            if (gV.StrContains("0123456789", PrePrin1.msText[N - 3]))
                                            {
                                                PrePrin1.msText = PrePrin1.msText.Substring(0, N - 1) + "\u00a0";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // change normal space before punctuation marks (text in the entry) into no-break spaces
                if (miNPrePrin > 0)
                {
                    string sWDef = " !";
                    string sWIns = " ?";
                    string sWAns = " :";
                    string sWDefNoBreak = "\u00a0!";
                    string sWInsNoBreak = "\u00a0?";
                    string sWAnsNoBreak = "\u00a0:";
                    for (int i = 1; i <= miNPrePrin; i++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[i];

                        // only change blanks within set texts in enties, not separators
                        if (PrePrin1.meCont == cVP.nCont.Text && PrePrin1.mbVisible)
                        {
                            PrePrin1.msText = gV.SReplace(PrePrin1.msText, sWDef, sWDefNoBreak, true);
                            // Keeps the punctuation on the line of the word before it.
                            PrePrin1.msText = gV.SReplace(PrePrin1.msText, sWIns, sWInsNoBreak, true);
                            PrePrin1.msText = gV.SReplace(PrePrin1.msText, sWAns, sWAnsNoBreak, true);
                            
                            PrePrin1.msText = gV.SReplace(PrePrin1.msText, "(≈ ", "(≈\u00a0", true);
                        }
                    }
                }

                // set icon indicating addinfo if declare visibility criteria are met 
                if (viNAddSentIcons > 0)
                {
                    if (miNPrePrin > 0)
                    {
                        // The phrase symbol goes after the last piece; when that piece is in a
                        // column it goes into a new paragraph instead.
                        int jColLast = mPrePrin[miNPrePrin].mjCol;
                        int jParLast = mPrePrin[miNPrePrin].mjPar;
                        bool bNonEmptyBlock = false;
                        if (jColLast >= 0)
                        {
                            bNonEmptyBlock = true;
                        }
                        else if (miNPrePrin > 0 && !mPrePrin[miNPrePrin].mbVisible)
                        {
                            bNonEmptyBlock = false;
                        }
                        if (bNonEmptyBlock)
                        {
                            jColLast = -1;
                            jParLast++;
                        }
                        else if (miNPrePrin > 0 && !gV.StrEndsWithB(mPrePrin[miNPrePrin].msText, ' '))
                        {
                            ComposeEnterNewPrePrin(
                                new cPrePrin(
                                    " ",
                                    " ",
                                    0,
                                    cVP.nStyAdd.None,
                                    cVP.nStyAdd.None,
                                    cVP.nStyAdd.None,
                                    jParLast,
                                    jColLast,
                                    cVP.nCont.SymbolSep,
                                    cVP.nField.Main,
                                    null,
                                    null,
                                    null,
                                    null,
                                    gM.nMTView.Unknown,
                                    -1,
                                    true,
                                    false
                                )
                            );
                        }

                        ComposeEnterNewPrePrin(
                            new cPrePrin(
                                " ",
                                " ",
                                0,
                                cVP.nStyAdd.None,
                                cVP.nStyAdd.None,
                                cVP.nStyAdd.None,
                                jParLast,
                                jColLast,
                                cVP.nCont.SymbolPhr,
                                cVP.nField.Main,
                                null,
                                null,
                                null,
                                null,
                                gM.nMTView.Unknown,
                                -1,
                                true,
                                false
                            )
                        );
                    }
                }

                // symbols and symbol separators take the style of a neighbouring text
                int jLeft;
                int jOne;
                jLeft = 0;
                jOne = 0;
                if (miNPrePrin > 0)
                {
                    for (int i1 = 1; i1 <= miNPrePrin; i1++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[i1];
                        // Text with content becomes the left neighbour for following symbols.
                        if (PrePrin1.meCont != cVP.nCont.SymbolSep && !PrePrin1.IsSymbol())
                        {
                            if (gV.StrHasContent(PrePrin1.msText.Trim()))
                            {
                                jLeft = i1;
                            }
                        }
                        else
                        {
                            // A symbol takes the style of a neighbour: the left one if both exist
                            // in the same paragraph and the left text does not end in a space,
                            // else the right one.
                            bool bRepairLeft = (jLeft > 0);
                            bool bRepairRight = false;
                            if (i1 < miNPrePrin)
                            {
                                for (jOne = i1 + 1; jOne <= miNPrePrin; jOne++)
                                {
                                    if (!mPrePrin[jOne].IsSymbol() && mPrePrin[jOne].mbVisible)
                                    {
                                        bRepairRight = true;
                                        break;
                                    }
                                }
                            }
                            if (bRepairLeft && bRepairRight)
                            {
                                if (mPrePrin[jLeft].mjPar != PrePrin1.mjPar)
                                {
                                    bRepairLeft = false;
                                }
                                else if (mPrePrin[jOne].mjPar != PrePrin1.mjPar)
                                {
                                    bRepairRight = false;
                                }
                            }
                            if (bRepairLeft && bRepairRight)
                            {
                                if (gV.StrEndsWithB(mPrePrin[jLeft].msText, ' '))
                                {
                                    bRepairLeft = false;
                                }
                                else if (gV.StrBeginsWithB(mPrePrin[jOne].msText, ' '))
                                {
                                    bRepairRight = false;
                                }
                            }
                            if (bRepairLeft || bRepairRight)
                            {
                                int jSeek = bRepairLeft ? jLeft : jOne;

                                // The style index and all three style additions come from the
                                // chosen neighbour.
                                PrePrin1.miISty = mPrePrin[jSeek].miISty;
                                PrePrin1.meUseStyAdd[0] = mPrePrin[jSeek].meUseStyAdd[0];
                                PrePrin1.meUseStyAdd[1] = mPrePrin[jSeek].meUseStyAdd[1];
                                PrePrin1.meUseStyAdd[2] = mPrePrin[jSeek].meUseStyAdd[2];
                            }
                            // Symbol separators turn back into text separators here.
                            if (PrePrin1.meCont == cVP.nCont.SymbolSep)
                            {
                                PrePrin1.meCont = cVP.nCont.TextSep;
                            }
                            else if (mStys != null && PrePrin1.miISty > 0)
                            {
                                cSty MySty = mStys.ValidStyMain(PrePrin1.miISty);
                                cSty MyStyNull = mStys.ValidStyMain(0);
                                if (MySty != null && MyStyNull != null)
                                {
                                    // A symbol whose style has a size and the same direction and
                                    // hidden flag as style 0 is set to style 0.
                                    if (!(MySty.mfSize <= 0f) && MySty.mbRightToLeft == MyStyNull.mbRightToLeft && MySty.mbHidden == MyStyNull.mbHidden)
                                    {
                                        PrePrin1.miISty = 0;
                                        //icon matters, not size
                                    }
                                }
                            }
                        }
                    }
                }


                // Delete the forms
                if (vbHideText)
                {


                    bool[] bVLinUnknown = null; // nonformats with formcontent
                    int kTot = 0;

                    // Lines holding a non-view fill-in are marked for the FormOrGap rule below.
                    if (veCont == gM.nAbfCont.FormOrGap && mFillIns != null)
                    {
                        bVLinUnknown = new bool[mVEntry.LinCount];
                        for (int i = 1; i <= miNPrePrin; i++)
                        {
                            cPrePrin PrePrin1 = mPrePrin[i];
                            if (PrePrin1.mjFillIn >= 0 && !mFillIns.mFillIns[PrePrin1.mjFillIn].IsTypeView)
                            {
                                bVLinUnknown[PrePrin1.mVLin.IndexInEntry] = true;
                            }
                        }
                    }

                    for (int i = 1; i <= miNPrePrin; i++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[i];
                        bool bSupBoxLeave = true;
                        switch (PrePrin1.meCont)
                        {
                            case nCont.Text:
                            case nCont.TextSep:
                            case nCont.SymbolInf:
                                if (PrePrin1.mVLin != null)
                                {
                                    // Comments are removed when text is hidden.
                                    if (PrePrin1.mVLin.IsCommentOrGeneralComment)
                                    {
                                        bSupBoxLeave = false;
                                    }
                                    else if (PrePrin1.mVLin.mVMeds.HasAud)
                                    {

                                        // For audio lines, fill-in pieces stay only on the
                                        // question side and only for non-view fill-ins; in
                                        // FormOrGap other pieces stay when their line has such a
                                        // fill-in.
                                        if (veCont == gM.nAbfCont.FormOrGap || mComposeOpts.meTrainType == gM.nTT.Dictation)
                                        {
                                            if (PrePrin1.mjFillIn >= 0)
                                            {
                                                if (mFillIns != null)
                                                {
                                                    bSupBoxLeave = veCT == gM.nCT.QU && !mFillIns.mFillIns[PrePrin1.mjFillIn].IsTypeView;
                                                    break;
                                                }
                                            }
                                        }
                                        if (veCont == gM.nAbfCont.FormOrGap && PrePrin1.mVLin != null)
                                        {
                                            bSupBoxLeave = veCT == gM.nCT.QU && bVLinUnknown[PrePrin1.mVLin.IndexInEntry];
                                        }
                                        else
                                        {
                                            bSupBoxLeave = false;
                                        }
                                    }
                                }
                                break;

                            case nCont.SymbolPhr:
                                break;

                        }

                        if (bSupBoxLeave)
                        {
                            kTot += 1;
                            // Kept pieces are moved down in place. Example: flags kept, dropped,
                            // kept put the third piece in slot 2.
                            if (kTot < i)
                            {
                                mPrePrin[kTot] = mPrePrin[i];
                                mPrePrin[i] = null;
                            }
                        }
                    }

                    miNPrePrin = kTot;
                }



                // A new table directly after a paragraph of the same number starts a new paragraph
                if (miNPrePrin > 1)
                {
                    int jParDif = 0;
                    for (int jRow = 2; jRow <= miNPrePrin; jRow++)
                    {
                        cPrePrin PrePrinPre = mPrePrin[jRow - 1];
                        cPrePrin PrePrinNow = mPrePrin[jRow];
                        // A table starting in the same paragraph number as the text before it gets
                        // a new number, and all later pieces shift by one.
                        if (PrePrinNow.mjTable > PrePrinPre.mjTable && PrePrinNow.mjPar + jParDif == PrePrinPre.mjPar)
                        {
                            jParDif += 1;
                        }
                        PrePrinNow.mjPar += jParDif;
                    }
                }




                
                // Gives each embedded picture its own paragraph when that is set, and records
                // which paragraphs are preceded only by a line break. Layout gives those no extra
                // paragraph spacing. The first pass only counts to size the array.
                mbPrinParIsPrecededByBrOnly = null;
                if (miNPrePrin > 0)
                {
                    int lParMax = -1;
                    int iParPlus = 0;
                    int iExtraPars;
                    for (int i = 1; i <= miNPrePrin; i++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[i];
                        // With embedded pictures on their own lines, each picture and the piece
                        // after it start new paragraphs; the first pass only finds the highest
                        // number.
                        if (mLayoutPicStyle.mbPicEmbedded && mLayoutPicStyle.mbPicOwnLine)
                        {
                            if (i > 1 && PrePrin1.mjCol < 0)
                            {
                                cPrePrin PrePrin2 = mPrePrin[i - 1];
                                if (PrePrin1.IsPic(mLayoutPicStyle))
                                {
                                    iParPlus++;
                                }
                                else if (PrePrin2.IsPic(mLayoutPicStyle) && PrePrin2.mjPar == PrePrin1.mjPar)
                                {
                                    iParPlus++;
                                }
                            }
                        }
                        lParMax = System.Math.Max(lParMax, PrePrin1.mjPar + iParPlus);
                    }
                    iExtraPars = lParMax + 1;

                    mbPrinParIsPrecededByBrOnly = new bool[iExtraPars];
                    iParPlus = 0;
                    for (int i = 1; i <= miNPrePrin; i++)
                    {
                        cPrePrin PrePrin1 = mPrePrin[i];
                        if (mLayoutPicStyle.mbPicEmbedded && mLayoutPicStyle.mbPicOwnLine)
                        {
                            if (i > 1 && PrePrin1.mjCol < 0)
                            {
                                cPrePrin PrePrin2 = mPrePrin[i - 1];
                                if (PrePrin1.IsPic(mLayoutPicStyle))
                                {
                                    iParPlus++;
                                    mbPrinParIsPrecededByBrOnly[PrePrin1.mjPar + iParPlus] = true;
                                }
                                else if (PrePrin2.IsPic(mLayoutPicStyle) && PrePrin2.mjPar == PrePrin1.mjPar + iParPlus)
                                {
                                    iParPlus++;
                                    mbPrinParIsPrecededByBrOnly[PrePrin1.mjPar + iParPlus] = true;
                                    // After a picture, a leading comma or semicolon of the next
                                    // separator is removed.
                                    if (PrePrin1.meCont == cVP.nCont.TextSep) //Nach Pic hat noch ein Separator ein führendes Komma/Space, das muss weg
                                    {
                                        if (gV.StrBeginsWithB(PrePrin1.msText, ", "))
                                        {
                                            PrePrin1.msText = PrePrin1.msText.Substring(", ".Length);
                                        }
                                        else if (gV.StrBeginsWithB(PrePrin1.msText, "; "))
                                        {
                                            PrePrin1.msText = PrePrin1.msText.Substring("; ".Length);
                                        }
                                    }
                                }
                            }
                        }
                        if (i > 1) //Separator zwischen Tabellenspalten wird sonst nicht eingerückt
                        {
                            cPrePrin PrePrin2 = mPrePrin[i - 1];
                            // A new row of the same table is marked as preceded only by a break.
                            if (PrePrin1.mjPar > PrePrin2.mjPar && (PrePrin1.mjTable >= 0 && PrePrin1.mjTable == PrePrin2.mjTable))
                            {
                                mbPrinParIsPrecededByBrOnly[PrePrin1.mjPar + iParPlus] = true;
                            }
                        }
                        // Each piece's paragraph shifts by the pictures counted before it.
                        PrePrin1.mjPar += iParPlus;
                    }
                }

                // Layout is allowed only after a complete Compose.
                mbAllowLayout = true;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
                // After an exception nothing is composed; the layout flag is not changed.
                miNPrePrin = 0;
            }
        }

        /// <summary>
        /// Gaps inside a line are sought only when gaps are shown, and then for FormOrGap or for
        /// QUSupFill lines that are not asked for.
        /// </summary>
        private bool ComposeSearchGapsForFillIn(cVPComposeFormat vFormat, gM.nAbfCont veCont, nComposeVisibility veVisibility)
        {
            if (!vFormat.mbGapShow)
            {
                return false;
            }
            // && binds before ||, so QUSupFill needs a line not asked for, while FormOrGap needs
            // nothing more.
            return veCont == gM.nAbfCont.FormOrGap || veCont == gM.nAbfCont.QUSupFill && veVisibility != nComposeVisibility.AskedFor;
        }
        /// <summary>
        /// The whole line is one fill-in for form lines, for asked-for SupFill lines under
        /// QUSupFill, and for asked-for lines in dictation. This holds only when the gap wizard is
        /// used and the line is not already split into its own gaps.
        /// </summary>
        private bool ComposeUseFullLinForFillIn(cVPComposeFormat vFormat, nGapWizard veGapWizard, gM.nAbfCont veCont, cVLin vVLin, nComposeVisibility veVisibility)
        {
            // A line whose gaps are used on their own is never one fill-in as a whole.
            if (ComposeSearchGapsForFillIn(vFormat, veCont, veVisibility) && vVLin.ContainsValidGap())
            {
                return false;
            }

            if (veGapWizard == nGapWizard.DontUse)
            {
                return false;
            }

            // Form lines, asked SupFill lines under QUSupFill and asked lines in dictation become
            // whole-line fill-ins.
            return (vVLin.Type == cVLin.nType.Form) || (vVLin.Type == cVLin.nType.SupFill && veCont == gM.nAbfCont.QUSupFill && veVisibility == nComposeVisibility.AskedFor)
                || (mComposeOpts.meTrainType == gM.nTT.Dictation && veVisibility == nComposeVisibility.AskedFor);

        }

        // called:  cVP.Compose
        private void ComposeLin(cVPComposeFormat vFormat, cVPComposeFormatLin vFormatLinMain, cVPComposeFormatType vLinMainType, nGapWizard veGapWizard, gM.nAbfCont veCont, cFillIns vFillIns, cBoxedInteger vIFillIn, cVP.nStyAdd veStyAdd0, cVP.cParCol vParCol, gM.nBlock veBlock, cVLin vVLin, nComposeVisibility veVisibility, cLanguage vSWLang, cUI vUI)
        {
            // The line's separator comes first, with the format's Pre or Mid for this element
            // type.
            ComposeSep(
                vFormat,
                vVLin.mSep,
                vLinMainType,
                vFillIns,
                veStyAdd0,
                cVP.nStyAdd.None,
                cVP.nStyAdd.Sep,
                vParCol,
                cVP.nField.Main,
                vVLin,
                null,
                null,
                null,
                gM.nMTView.Unknown,
                -1,
                true,
                veVisibility == nComposeVisibility.LeaveEmptySpace
            );

            // For the first line of the type, Pos2 is set after its separator, so a separator
            // alone does not count as content.
            if (vLinMainType.miILoop == vLinMainType.miLoopMin)
            {
                vFormatLinMain.miLoopPos2 = miNPrePrin + 1;
            }

            // Leading media of the line go before its text.
            if (vFormat.mbMedShow)
            {
                ComposeMed(
                    vFormat,
                    true,
                    vFillIns,
                    veStyAdd0,
                    cVP.nStyAdd.None,
                    vParCol,
                    veBlock,
                    cVP.nField.Main,
                    vVLin,
                    null,
                    null,
                    -1,
                    true,
                    veVisibility == nComposeVisibility.LeaveEmptySpace
                );
            }

            cVBits VBits = vVLin.mCont;
            if (ComposeUseFullLinForFillIn(vFormat, veGapWizard, veCont, vVLin, veVisibility))
            {
                if (VBits.ContainsGaps)
                {
                    // A copy without gaps is used, so the entry itself is not changed.
                    VBits = new cVBits(VBits);
                    VBits.RemoveGaps();
                }
                int jFillIn = -1;
                string sRed = "";
                bool bDontSol;
                if (vVLin.Type == cVLin.nType.Form)
                {
                    bDontSol = true;
                }
                else if (vVLin.Type == cVLin.nType.SupFill && veCont == gM.nAbfCont.QUSupFill && veVisibility == nComposeVisibility.AskedFor)
                {
                    bDontSol = false;
                }
                else
                {
                    bDontSol = false;
                }
                // A fill-in index is used only when fill-ins exist.
                if (vFillIns.mFillIns.Count > 0)
                {
                    vIFillIn.miValue++;
                    jFillIn = vIFillIn.miValue;

                    if (veGapWizard == nGapWizard.CreateFillIns)
                    {
                        // When creating, the fill-in gets the given text and is calculated from
                        // the line's bits, media and additions.
                        cFillIn FillIn = vFillIns.mFillIns[vIFillIn.miValue];
                        FillIn.msVTextGiven = vVLin.mVAdds.HasGiv ? vVLin.mVAdds.TypeGiv.FirstElem.SepTextAndText() : "";
                        string sStyleSC = VBits.FirstStyleSc;
                        FillIn.Calc(
                            VBits,
                            mComposeFillIn,
                            vFillIns,
                            vVLin.mVMeds,
                            vVLin.mVAdds,
                            vLinMainType.miILoop - 1,
                            mComposeOpts,
                            veVisibility,
                            sStyleSC,
                            vSWLang,
                            true,
                            mVEntry.miILang,
                            vUI
                        );
                    }

                    string sX = "0";
                    
                    if (vIFillIn.miValue < vFillIns.mFillIns.Count)
                    {
                        cFillIn FillIn = vFillIns.mFillIns[vIFillIn.miValue];
                        // The shown text comes from the fill-in for the gap content mode; solved
                        // fill-ins under Current get red marks, turned for reversed styles.
                        VBits = FillIn.Text(vFormat.meGapCont);
                        if (!FillIn.IsTypeView && vFormat.meGapCont == cVP.nGapCont.Current && FillIn.mbSolved)
                        {
                            sRed = FillIn.msSpChMark;
                            sRed = ComposeLinTurnRed(VBits, sRed);
                        }
                        
                        if (VBits.IsEmpty)
                        {
                            // An empty fill-in takes the style shortcut of its solution's first
                            // bit.
                            sX = FillIn.SolveFirstStyleSC;
                        }
                    }
                    else
                    {
                        jFillIn = -1;
                    }
                    // A blank bit keeps the fill-in's style even without text, unless a picture
                    // stands for it.
                    if (VBits.IsEmpty && !vVLin.mVMeds.HasPic)
                    { // to obtain maybe style information at least
                        // A blank bit with that style keeps the slot's font even without text.
                        VBits = new cVBits(" ", sX);
                    }
                }
                if (!VBits.IsEmpty)
                {
                    ComposeTextBits(
                        vFormat,
                        vFillIns,
                        VBits,
                        -1,
                        -1,
                        sRed,
                        veStyAdd0,
                        cVP.nStyAdd.None,
                        cVP.nStyAdd.None,
                        vParCol,
                        cVP.nCont.Text,
                        cVP.nField.Main,
                        vVLin,
                        null,
                        null,
                        null,
                        gM.nMTView.Unknown,
                        jFillIn,
                        true,
                        veVisibility == nComposeVisibility.LeaveEmptySpace
                    );
                }
            }
            else
            {
                int jBitFrom = 0;
                int jBit = 0;
                while (jBit < VBits.BitCount)
                {
                    // Bits outside gaps are collected and written in one piece before the next
                    // gap.
                    if (!VBits.GapBeginsAt(jBit))
                    {
                        jBit++;
                        continue;
                    }

                    int iVGapIndex = VBits.mVBits[jBit].mjGap;
                    cVGap VGap = vVLin.mVGaps[iVGapIndex];
                    //' Writes the part vor this Gap and the start of the gap glyphs
                    if
                    (
                        VGap == null ||
                        !ComposeSearchGapsForFillIn(vFormat, veCont, veVisibility)
                    )
                    {
                        // Gaps that are missing or not searched stay part of the plain text.
                        jBit++;
                        continue;
                    }
                    if (jBit > jBitFrom)
                    {
                        ComposeTextBits(
                            vFormat,
                            vFillIns,
                            VBits,
                            jBitFrom,
                            jBit - 1,
                            "",
                            veStyAdd0,
                            cVP.nStyAdd.None,
                            cVP.nStyAdd.None,
                            vParCol,
                            cVP.nCont.Text,
                            cVP.nField.Main,
                            vVLin,
                            null,
                            null,
                            null,
                            gM.nMTView.Unknown,
                            -1,
                            true,
                            veVisibility == nComposeVisibility.LeaveEmptySpace
                        );
                    }

                    // The gap's own content is cut out of the line's bits.
                    cVBits VGapCont = VBits.ToGapCont(iVGapIndex);

                    string sStyleSC = VBits.mVBits[jBit].msStySC;
                    ComposeGap(vFormat, vLinMainType, veGapWizard, vFillIns, vIFillIn, VGapCont, sStyleSC, veStyAdd0, vParCol, veBlock, vVLin, VGap, veVisibility, vSWLang, vUI);
                    // Scanning resumes after the gap's last bit.
                    jBit = VBits.GapEndOf(jBit) + 1;
                    jBitFrom = jBit;
                }
                // Text after the last gap is written to the end.
                if (jBitFrom < VBits.BitCount)
                {
                    ComposeTextBits(
                        vFormat,
                        vFillIns,
                        VBits,
                        jBitFrom,
                        -1,
                        "",
                        veStyAdd0,
                        cVP.nStyAdd.None,
                        cVP.nStyAdd.None,
                        vParCol,
                        cVP.nCont.Text,
                        cVP.nField.Main,
                        vVLin,
                        null,
                        null,
                        null,
                        gM.nMTView.Unknown,
                        -1,
                        true,
                        veVisibility == nComposeVisibility.LeaveEmptySpace
                    );
                }
            }

            // Trailing media of the line go after its text.
            if (vFormat.mbMedShow)
            {
                ComposeMed(
                    vFormat,
                    false,
                    vFillIns,
                    veStyAdd0,
                    cVP.nStyAdd.None,
                    vParCol,
                    veBlock,
                    cVP.nField.Main,
                    vVLin,
                    null,
                    null,
                    -1,
                    true,
                    veVisibility == nComposeVisibility.LeaveEmptySpace
                );
            }

            // The line's additions go last.
            ComposeAdd(
                vFormat,
                vFillIns,
                veStyAdd0,
                cVP.nStyAdd.None,
                vParCol,
                veBlock,
                vVLin,
                null,
                vVLin.mVAdds,
                -1,
                veVisibility == nComposeVisibility.LeaveEmptySpace
            );
        }

        /// <summary>
        /// Composes one gap in a line. A fill-in, when one exists, supplies the shown content.
        /// Otherwise it is empty, or the given text under Current.
        /// </summary>
        private void ComposeGap(cVPComposeFormat vFormat, cVPComposeFormatType vLinMainType, nGapWizard veGapWizard, cFillIns vFillIns, cBoxedInteger vIFillIn, cVBits vGapCont, string vsStyleSC, cVP.nStyAdd veStyAdd0, cVP.cParCol vParCol, gM.nBlock veBlock, cVLin vVLin, cVGap vVGap, nComposeVisibility veVisibility, cLanguage vSWLang, cUI vUI)
        {
            // cVLin & cVGap: supply access to l/r/w-category and media links

            int jFillIn = -1;


            // Comment lines never take a fill-in.
            if (veGapWizard != nGapWizard.DontUse && vFillIns.mFillIns.Count > 0 && !vVLin.IsCommentOrGeneralComment)
            {
                vIFillIn.miValue++;
                jFillIn = vIFillIn.miValue;

                if (veGapWizard == nGapWizard.CreateFillIns)
                {
                    cFillIn FillIn = vFillIns.mFillIns[vIFillIn.miValue];
                    if (vVGap.mVAdds.HasGiv)
                    {
                        FillIn.msVTextGiven = vVGap.mVAdds.TypeGiv.FirstElem.SepTextAndText();
                    }
                    else
                    {
                        FillIn.msVTextGiven = "";
                    }

                    // The fill-in is calculated from the gap content, the gap's media and
                    // additions.
                    FillIn.Calc(vGapCont, mComposeFillIn, vFillIns, vVGap.mVMeds, vVGap.mVAdds, vLinMainType.miILoop - 1, mComposeOpts, veVisibility, vsStyleSC, vSWLang, true, mVEntry.miILang, vUI);

                }
                if (vIFillIn.miValue < vFillIns.mFillIns.Count)
                {
                    // The fill-in decides what the gap shows for the content mode.
                    vGapCont = vFillIns.mFillIns[vIFillIn.miValue].Text(vFormat.meGapCont);
                    // get solution, Input or none, from cFillIn
                }
                else
                {
                    jFillIn = -1;
                }
            }
            else
            {
                jFillIn = -1;

                // Without fill-ins, Empty shows nothing and Current shows the given text; under
                // Solution the gap's own content is kept.
                switch (vFormat.meGapCont)
                {
                    case nGapCont.Empty:
                        vGapCont = new cVBits();
                        break;

                    case nGapCont.Current:
                        vGapCont = new cVBits();
                        if (vVGap.mVAdds != null && vVGap.mVAdds.HasGiv)
                        {
                            vGapCont = vVGap.mVAdds.TypeGiv.FirstElem.mCont;
                        }
                        else
                        {
                            vGapCont = new cVBits();
                        }
                        break;
                }
            }

            // The gap prefix is written as separator in the gap field.
            if (!vFormat.mGapPre.IsEmpty)
            {
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    vFormat.mGapPre,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    cVP.nStyAdd.None,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nCont.TextSep,
                    cVP.nField.Gap,
                    vVLin,
                    vVGap,
                    null,
                    null,
                    gM.nMTView.Unknown,
                    -1,
                    true,
                    veVisibility == nComposeVisibility.LeaveEmptySpace
                );
            }




            cVP.nStyAdd eStyAdd1 = cVP.nStyAdd.MainWrd;
            // Gap text gets the gap style addition only when the format asks for it.
            if (vFormat.mbGapStyAdd)
            {
                eStyAdd1 = cVP.nStyAdd.MainGap;
            }
            else
            {
                eStyAdd1 = cVP.nStyAdd.None;
            }

            if (vFormat.mbMedShow)
            {
                ComposeMed(
                    vFormat,
                    true,
                    vFillIns,
                    veStyAdd0,
                    eStyAdd1,
                    vParCol,
                    veBlock,
                    cVP.nField.Gap,
                    vVLin,
                    vVGap,
                    null,
                    -1,
                    true,
                    veVisibility == nComposeVisibility.LeaveEmptySpace
                );
            }

            // The gap text carries the fill-in index so layout and paint treat it as one slot.
            ComposeTextBits(
                vFormat,
                vFillIns,
                vGapCont,
                -1,
                -1,
                "",
                veStyAdd0,
                eStyAdd1,
                cVP.nStyAdd.None,
                vParCol,
                cVP.nCont.Text,
                cVP.nField.Gap,
                vVLin,
                vVGap,
                null,
                null,
                gM.nMTView.Unknown,
                jFillIn,
                true,
                veVisibility == nComposeVisibility.LeaveEmptySpace
            );

            if (vFormat.mbMedShow)
            {
                ComposeMed(
                    vFormat,
                    false,
                    vFillIns,
                    veStyAdd0,
                    eStyAdd1,
                    vParCol,
                    veBlock,
                    cVP.nField.Gap,
                    vVLin,
                    vVGap,
                    null,
                    -1,
                    true,
                    veVisibility == nComposeVisibility.LeaveEmptySpace
                );
            }

            // The gap's own additions follow its text.
            ComposeAdd(
                vFormat,
                vFillIns,
                veStyAdd0,
                eStyAdd1,
                vParCol,
                veBlock,
                vVLin,
                vVGap,
                vVGap.mVAdds,
                -1,
                veVisibility == nComposeVisibility.LeaveEmptySpace
            );

            // The gap suffix closes the gap.
            if (!vFormat.mGapPost.IsEmpty)
            {
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    vFormat.mGapPost,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    cVP.nStyAdd.None,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nCont.TextSep,
                    cVP.nField.Gap,
                    vVLin,
                    vVGap,
                    null,
                    null,
                    gM.nMTView.Unknown,
                    -1,
                    true,
                    veVisibility == nComposeVisibility.LeaveEmptySpace
                );
            }
        }

        /// <summary>
        /// Appends with a 1-based index. The array grows in blocks of 20.
        /// </summary>
        private void ComposeEnterNewPrePrin(cPrePrin vNewPrePrin)
        {
            miNPrePrin += 1;
            // Example: count 22 with capacity 21 grows the capacity to 42.
            if (miMPrePrin < miNPrePrin)
            {
                ReDimPrePrin(miNPrePrin + 20);
            }
            mPrePrin[miNPrePrin] = vNewPrePrin;
        }

        /// <summary>
        /// Writes a separator: the element type's Pre for the first item and Mid for later ones,
        /// followed by the entry's own separator when the type asks to append it or when no type is
        /// given.
        /// </summary>
        private void ComposeSep(
            cVPComposeFormat vFormat,
            cVBits vSep,
            cVPComposeFormatType vFormatType,
            cFillIns vFillIns,
            cVP.nStyAdd veStyAdd0,
            cVP.nStyAdd veStyAdd1,
            cVP.nStyAdd veStyAdd2,
            cVP.cParCol vParCol,
            cVP.nField veField,
            cVLin vVLin,
            cVGap vVGap,
            cVAddElem vVAddElem,
            cVMedElem vVMedElem,
            gM.nMTView veMedTypeView,
            int viFillIn,
            bool vbVisible,
            bool vbLeaveEmptySpace)
        {
            // The format's Pre or Mid separator is written first. The entry's own separator
            // follows only when the format asks to append it.
            if (vFormatType != null)
            {
                cVBits Sep = null;
                bool bAppendExistingSep = false;
                // The first item of the loop uses the type's Pre and later ones its Mid.
                if (vFormatType.miILoop == vFormatType.miLoopMin)
                {
                    Sep = vFormatType.mPre;
                    bAppendExistingSep = vFormatType.mbPreAppendExistingSep;
                }
                else
                {
                    Sep = vFormatType.mMid;
                    bAppendExistingSep = vFormatType.mbMidAppendExistingSep;
                }
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    Sep,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    veStyAdd1,
                    veStyAdd2,
                    vParCol,
                    cVP.nCont.TextSep,
                    veField,
                    vVLin,
                    vVGap,
                    vVAddElem,
                    vVMedElem,
                    veMedTypeView,
                    viFillIn,
                    vbVisible,
                    vbLeaveEmptySpace
                );
                if (!bAppendExistingSep)
                {
                    return;
                }
            }
            ComposeTextBits(
                vFormat,
                vFillIns,
                vSep,
                -1,
                -1,
                "",
                veStyAdd0,
                veStyAdd1,
                veStyAdd2,
                vParCol,
                cVP.nCont.TextSep,
                veField,
                vVLin,
                vVGap,
                vVAddElem,
                vVMedElem,
                veMedTypeView,
                viFillIn,
                vbVisible,
                vbLeaveEmptySpace
            );
        }

        /// <summary>
        /// Turns bits into PrePrins. Paragraph and tab bits only move vParCol forward.
        /// Right-to-left text is split into leading spaces, body and trailing spaces, so the later
        /// reversal keeps spaces in place. An empty fill-in still yields one empty PrePrin, so its
        /// gap exists.
        /// </summary>
        private void ComposeTextBits(
            cVPComposeFormat vFormat,
            cFillIns vFillIns,
            cVBits vVBits,
            int vjBitMin,
            int vjBitMax,
            string vsRed,
            cVP.nStyAdd veStyAdd0,
            cVP.nStyAdd veStyAdd1,
            cVP.nStyAdd veStyAdd2,
            cVP.cParCol vParCol,
            cVP.nCont veCont,
            cVP.nField veField,
            cVLin vVLin,
            cVGap vVGap,
            cVAddElem vVAddElem,
            cVMedElem vVMedElem,
            gM.nMTView veMedTypeView,
            int viFillIn,
            bool vbVisible,
            bool vbLeaveEmptySpace)
        {
            // Empty bits produce nothing, except for a fill-in, which gets one empty bit with
            // style "0" so its gap exists.
            if (vVBits.IsEmpty)
            {
                if (viFillIn < 0)
                {
                    return;
                }
                vVBits = new cVBits();
                vVBits.AddVBit(new cVBit("", "0"));
                vjBitMin = -1;
                vjBitMax = -1;
            }
            // Negative bounds mean from the first bit and to the last bit; a given upper bound is
            // limited to the last bit.
            if (vjBitMin < 0)
            {
                vjBitMin = 0;
            }
            if (vjBitMax < 0)
            {
                vjBitMax = vVBits.BitCount - 1;
            }
            else
            {
                vjBitMax = System.Math.Min(vjBitMax, vVBits.BitCount - 1);
            }
            int jRed = 0;
            for (int jBit = vjBitMin; jBit <= vjBitMax; jBit++)
            {
                cVBit VBit = vVBits.mVBits[jBit];
                string sText = VBit.msText;
                // The bit's style shortcut gives the style index, or the standard style when
                // unknown.
                int iIStySpecial = mStys.StyIndOfShortcut(VBit.msStySC, cStys.StyIndOfStandardSty());
                string sRedAct = "";
                switch (VBit.meSpecial)
                {
                    case cVBit.nSpecial.None:
                        // Red marks are taken only for plain text bits when marks exist.
                        if (gV.StrHasContent(sText) && gV.StrHasContent(vsRed))
                        {
                            // msRed runs in step with the text of all bits. jRed tracks the
                            // offset.
                            sRedAct = gV.SecureSubstring(vsRed, jRed, sText.Length);
                            jRed += sRedAct.Length;
                        }
                        break;
                    case cVBit.nSpecial.Par:
                        // Inside a table a paragraph in media or an addition becomes a line break,
                        // so the cell is not left.
                        if (vParCol.mjCol >= 0)
                        {
                            if (vVAddElem != null || vVMedElem != null)
                            {
                                sText = "\n";
                                break;
                            }
                        }
                        // A paragraph bit starts the next paragraph outside any column and
                        // produces no piece.
                        vParCol.mjPar += 1;
                        vParCol.mjCol = -1;
                        continue; //Jump to next bit
                    // A line feed becomes a "\n" piece that layout turns into a new line.
                    case cVBit.nSpecial.Lf:
                        sText = "\n";
                        break;
                    case cVBit.nSpecial.Tab:
                        // A tab moves into the next column and produces no piece.
                        vParCol.mjCol += 1;
                        continue;
                    case cVBit.nSpecial.Sort:
                        // Sort bits are expected only in entry text.
                        if (veCont != cVP.nCont.Text)
                        {
                            gM.UnexpectedCase("");
                        }
                        switch (vFormat.meSortStyle)
                        {
                            case cVP.nSortStyle.Delete:
                                sText = "";
                                break;
                            case cVP.nSortStyle.Replace:
                                sText = vFormat.msNewSort;
                                break;
                        }
                        break;
                    default:
                        gM.UnexpectedCase("");
                        continue;
                }
                // Left-to-right text becomes one piece.
                if (!mStys.mSty[iIStySpecial].mbRightToLeft)
                {
                    ComposeEnterNewPrePrin(
                        new cPrePrin(
                            sText,
                            sRedAct,
                            iIStySpecial,
                            veStyAdd0,
                            veStyAdd1,
                            veStyAdd2,
                            vParCol.mjPar,
                            vParCol.mjCol,
                            veCont,
                            veField,
                            vVLin,
                            vVGap,
                            vVAddElem,
                            null,
                            gM.nMTView.Unknown,
                            viFillIn,
                            vbVisible,
                            vbLeaveEmptySpace
                        )
                    );
                }
                else if (!string.IsNullOrEmpty(sText))
                {
                    // Example: "  abc " gives the pieces "  ", "abc" and " ", each with its part
                    // of the marks.
                    int jRSpace = gV.CharCountLeft(sText, ' ');
                    if (jRSpace > 0)
                    {
                        string sRedd = string.IsNullOrEmpty(sRedAct) ? "" : sRedAct.Substring(0, jRSpace);
                        ComposeEnterNewPrePrin(
                            new cPrePrin(
                                sText.Substring(0, jRSpace),
                                sRedd,
                                iIStySpecial,
                                veStyAdd0,
                                veStyAdd1,
                                veStyAdd2,
                                vParCol.mjPar,
                                vParCol.mjCol,
                                veCont,
                                veField,
                                vVLin,
                                vVGap,
                                vVAddElem,
                                null,
                                gM.nMTView.Unknown,
                                viFillIn,
                                vbVisible,
                                vbLeaveEmptySpace
                            )
                        );
                        sText = sText.Substring(jRSpace);
                        if (sRedAct.Length > jRSpace)
                        {
                            sRedAct = sRedAct.Substring(jRSpace);
                        }
                        else
                        {
                            sRedAct = "";
                        }
                    }
                    string sTextB = "";
                    string sRedB = "";
                    int jLSpace = gV.CharCountRight(sText, ' ');
                    if (jLSpace > 0)
                    {
                        sTextB = sText.Substring(sText.Length - jLSpace);
                        sText = sText.Substring(0, sText.Length - jLSpace);
                        if (sRedAct.Length > jLSpace)
                        {
                            sRedB = sRedAct.Substring(sRedAct.Length - jLSpace);
                            sRedAct = sRedAct.Substring(0, sRedAct.Length - jLSpace);
                        }
                        else
                        {
                            sRedB = sRedAct;
                            sRedAct = "";
                        }
                    }
                    // A body of only spaces adds no middle piece.
                    if (gV.StrHasContent(sText))
                    {
                        ComposeEnterNewPrePrin(
                            new cPrePrin(
                                sText,
                                sRedAct,
                                iIStySpecial,
                                veStyAdd0,
                                veStyAdd1,
                                veStyAdd2,
                                vParCol.mjPar,
                                vParCol.mjCol,
                                veCont,
                                veField,
                                vVLin,
                                vVGap,
                                vVAddElem,
                                null,
                                gM.nMTView.Unknown,
                                viFillIn,
                                vbVisible,
                                vbLeaveEmptySpace
                            )
                        );
                    }
                    if (jLSpace > 0)
                    {
                        ComposeEnterNewPrePrin(
                            new cPrePrin(
                                sTextB,
                                sRedB,
                                iIStySpecial,
                                veStyAdd0,
                                veStyAdd1,
                                veStyAdd2,
                                vParCol.mjPar,
                                vParCol.mjCol,
                                veCont,
                                veField,
                                vVLin,
                                vVGap,
                                vVAddElem,
                                null,
                                gM.nMTView.Unknown,
                                viFillIn,
                                vbVisible,
                                vbLeaveEmptySpace
                            )
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Composes the leading or trailing media of a line, gap or addition. It uses the same
        /// Pre/Mid/Post rollback as the main line, so separators around absent media vanish unless
        /// enforced.
        /// </summary>
        private void ComposeMed(cVPComposeFormat vFormat, bool vbIsAtBeginning, cFillIns vFillIns, cVP.nStyAdd veStyAdd0, cVP.nStyAdd veStyAdd1, cVP.cParCol vParCol, gM.nBlock veBlock, cVP.nField veField, cVLin vVLin, cVGap vVGap, cVAddElem vVAddElem, int viFillIn, bool vbVisible, bool vbLeaveEmptySpace)
        {
            // composes all cVMedType elements of a cVPComposeFormatLin, thus not a single type

            cVPComposeFormatLin FormatLin = null;
            // Phrases and words have separate media formats.
            if (veBlock == gM.nBlock.Phr)
            {
                FormatLin = vFormat.mLinMediaOfPhr;
            }
            else
            {
                FormatLin = vFormat.mLinMediaOfWrd;
            }

            // Pre positions allow the media prefix to be rolled back when no media follow.
            FormatLin.miPrePos1 = miNPrePrin;
            if (!FormatLin.mPre.IsEmpty)
            {
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    FormatLin.mPre,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    veStyAdd1,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nCont.TextSep,
                    veField,
                    vVLin,
                    vVGap,
                    vVAddElem,
                    null,
                    gM.nMTView.Unknown,
                    -1,
                    vbVisible,
                    vbLeaveEmptySpace
                );
            }
            FormatLin.miPrePos2 = miNPrePrin + 1;
            FormatLin.miMidPos1 = FormatLin.miPrePos1;
            FormatLin.miMidPos2 = FormatLin.miPrePos2;

            cVMeds VMedsAct = null;
            // The media group is taken from the line, the gap or the addition depending on the
            // field.
            switch (veField)
            {
                case nField.Main:
                    if (vVLin != null)
                        VMedsAct = vVLin.mVMeds;
                    break;
                case nField.Gap:
                    if (vVGap != null)
                        VMedsAct = vVGap.mVMeds;
                    break;
                case nField.Add:
                    if (vVAddElem != null)
                        VMedsAct = vVAddElem.mVMeds;
                    break;
                default:
                    VMedsAct = null;
                    break;
            }

            if (VMedsAct != null)
            {
                foreach (cVPComposeFormatType FormatType in FormatLin.mTypes)
                {
                    // Only types for this side (before or after the text) are written here.
                    if (FormatType.mbAtBeginning == vbIsAtBeginning)
                    {
                        // The mid separator goes in only after something followed the last one.
                        if (miNPrePrin >= FormatLin.miMidPos2)
                        {
                            FormatLin.miMidPos1 = miNPrePrin;
                            if (!FormatLin.mMid.IsEmpty)
                            {
                                ComposeTextBits(
                                    vFormat,
                                    vFillIns,
                                    FormatLin.mMid,
                                    -1,
                                    -1,
                                    "",
                                    veStyAdd0,
                                    veStyAdd1,
                                    cVP.nStyAdd.Sep,
                                    vParCol,
                                    cVP.nCont.TextSep,
                                    veField,
                                    vVLin,
                                    vVGap,
                                    vVAddElem,
                                    null,
                                    gM.nMTView.Unknown,
                                    -1,
                                    vbVisible,
                                    vbLeaveEmptySpace
                                );
                            }
                            FormatLin.miMidPos2 = miNPrePrin + 1;
                        }
                        ComposeMedType(
                            vFormat,
                            FormatLin,
                            FormatType,
                            vFillIns,
                            veStyAdd0,
                            veStyAdd1,
                            vParCol,
                            veField,
                            vVLin,
                            vVGap,
                            vVAddElem,
                            VMedsAct,
                            viFillIn,
                            vbVisible,
                            vbLeaveEmptySpace
                        );
                    }
                }
            }
            // Without enforce and without media after the prefix, the prefix is dropped.
            if (!FormatLin.mbEnforce && miNPrePrin < FormatLin.miPrePos2)
            {
                miNPrePrin = FormatLin.miPrePos1;
                return;
            }
            // A trailing mid with nothing after it is dropped.
            if (FormatLin.miMidPos1 > FormatLin.miPrePos1 && miNPrePrin < FormatLin.miMidPos2)
            {
                miNPrePrin = FormatLin.miMidPos1;
            }
            // The suffix follows when media were written or the block is enforced.
            if (!FormatLin.mPost.IsEmpty)
            {
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    FormatLin.mPost,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    veStyAdd1,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nCont.TextSep,
                    veField,
                    vVLin,
                    vVGap,
                    vVAddElem,
                    null,
                    gM.nMTView.Unknown,
                    -1,
                    vbVisible,
                    vbLeaveEmptySpace
                );
            }
        }

        /// <summary>
        /// Writes one media type of a group as a symbol or text piece between its own prefix and
        /// suffix.
        /// </summary>
        private void ComposeMedType(cVPComposeFormat vFormat, cVPComposeFormatLin vLinMedia, cVPComposeFormatType vLinMediaType,
                                    cFillIns vFillIns, cVP.nStyAdd veStyAdd0, cVP.nStyAdd veStyAdd1, cVP.cParCol vParCol, cVP.nField veField,
                                    cVLin vVLin, cVGap vVGap, cVAddElem vVAddElem, cVMeds vVMeds, int viFillIn, bool vbVisible, bool vbLeaveEmptySpace)
        {
            gM.nMTView eMedTypeView = gM.nMTView.Unknown;
            // The format element selects the media type view; other elements leave it Unknown.
            switch (vLinMediaType.meElem)
            {
                case cVPComposeFormatType.nElem.MedAud:
                    eMedTypeView = gM.nMTView.Aud;
                    break;
                case cVPComposeFormatType.nElem.MedPic:
                    eMedTypeView = gM.nMTView.Pic;
                    break;
                case cVPComposeFormatType.nElem.MedVid:
                    eMedTypeView = gM.nMTView.Vid;
                    break;
                case cVPComposeFormatType.nElem.MedTxt:
                    eMedTypeView = gM.nMTView.Txt;
                    break;
                case cVPComposeFormatType.nElem.MedPhoHapi:
                    eMedTypeView = gM.nMTView.PhoHapi;
                    break;
                case cVPComposeFormatType.nElem.MedPhoIpa:
                    eMedTypeView = gM.nMTView.PhoIpa;
                    break;

            }
            cVMedType VMedType = vVMeds.Type(gM.MedTypeOfMedTypeView(eMedTypeView));
            string sText = null;
            cVMedElem FirstElem = null;
            // Phonetics show their Hapi sequence or IPA caption; other media show the stored text
            // of the first element.
            if (VMedType.HasElem)
            {
                FirstElem = VMedType.FirstElem;
                switch (eMedTypeView)
                {
                    case gM.nMTView.PhoHapi:
                        sText = ((cVPhon)FirstElem).HapiPhonSequence;
                        break;
                    case gM.nMTView.PhoIpa:
                        sText = ((cVPhon)FirstElem).IpaCaption(true, false);
                        break;
                    default:
                        sText = FirstElem.msText;
                        break;
                }
            }
            else
            {
                FirstElem = null;
                sText = "";
            }

            // Loop positions allow the type's pieces to be rolled back when it adds nothing.
            vLinMedia.miLoopPos1 = miNPrePrin;
            vLinMedia.miLoopPos2 = miNPrePrin + 1;
            if (!vLinMediaType.mPre.IsEmpty)
            {
                // The prefix is written only when there is media text or the type is enforced.
                if (gV.StrHasContent(sText) || vLinMediaType.mbEnforce)
                {
                    ComposeSep(
                        vFormat,
                        vLinMediaType.mPre,
                        vLinMediaType,
                        vFillIns,
                        veStyAdd0,
                        veStyAdd1,
                        cVP.nStyAdd.Sep,
                        vParCol,
                        veField,
                        vVLin,
                        vVGap,
                        vVAddElem,
                        FirstElem,
                        eMedTypeView,
                        viFillIn,
                        vbVisible,
                        vbLeaveEmptySpace
                    );
                }
            }
            if (gV.StrHasContent(sText))
            {
                cVP.nStyAdd eStyAdd2 = cVP.nStyAdd.MainWrd;
                cVP.nCont eCont = cVP.nCont.Unknown;
                string sEffectiveText = null;
                if (eMedTypeView == gM.nMTView.PhoIpa)
                {
                    eStyAdd2 = cVP.nStyAdd.Ipa;
                    // IPA in a symbol style becomes a media symbol without text; as Text it shows
                    // the caption.
                    switch (vFormat.meIpaStyle)
                    {
                        case cVP.nIpaStyle.SmallSymbol:
                        case cVP.nIpaStyle.LargeSymbol:
                            eCont = cVP.nCont.SymbolMed;
                            sEffectiveText = "";
                            break;
                        case cVP.nIpaStyle.Text:
                            eCont = cVP.nCont.Text;
                            sEffectiveText = sText;
                            break;
                        default:
                            eCont = cVP.nCont.Text;
                            sEffectiveText = "";
                            break;
                    }
                }
                else
                {
                    // Media use the media-file style addition only when the format asks for it.
                    eStyAdd2 = vFormat.mbMedStyAdd ? cVP.nStyAdd.MedFile : cVP.nStyAdd.None;
                    switch (vFormat.meMedStyle)
                    {
                        case cVP.nMedStyle.SmallSymbol:
                        case cVP.nMedStyle.LargeSymbol:
                            eCont = cVP.nCont.SymbolMed;
                            sEffectiveText = "";
                            break;
                        case cVP.nMedStyle.File:
                            eCont = cVP.nCont.Text;
                            // File shows only the file name; FolderFile and Pth show the full
                            // stored text.
                            sEffectiveText = gIO.FileOf(sText);
                            break;
                        case cVP.nMedStyle.FolderFile:
                            eCont = cVP.nCont.Text;
                            sEffectiveText = sText;
                            break;
                        case cVP.nMedStyle.Pth:
                            eCont = cVP.nCont.Text;
                            sEffectiveText = sText;
                            break;
                        default:
                            eCont = cVP.nCont.Text;
                            sEffectiveText = "";
                            break;
                    }
                }
                // The piece gets style 0 and keeps the media element and view type for hit tests
                // and playing.
                ComposeEnterNewPrePrin(
                    new cPrePrin(
                        sEffectiveText,
                        "",
                        0,
                        veStyAdd0,
                        veStyAdd1,
                        eStyAdd2,
                        vParCol.mjPar,
                        vParCol.mjCol,
                        eCont,
                        veField,
                        vVLin,
                        vVGap,
                        vVAddElem,
                        FirstElem,
                        eMedTypeView,
                        -1,
                        vbVisible,
                        vbLeaveEmptySpace
                    )
                );
            }
            // Without enforce and without pieces, the type's pieces and prefix are dropped.
            if (!vLinMediaType.mbEnforce && miNPrePrin < vLinMedia.miLoopPos2)
            {
                miNPrePrin = vLinMedia.miLoopPos1;
                return;
            }
            // The suffix follows the media piece.
            if (!vLinMediaType.mPost.IsEmpty)
            {
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    vLinMediaType.mPost,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    veStyAdd1,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nCont.TextSep,
                    veField,
                    vVLin,
                    vVGap,
                    vVAddElem,
                    FirstElem,
                    eMedTypeView,
                    -1,
                    vbVisible,
                    vbLeaveEmptySpace
                );
            }
        }

        private void ComposeAdd(cVPComposeFormat vFormat, cFillIns vFillIns, cVP.nStyAdd veStyAdd0, cVP.nStyAdd veStyAdd1, cVP.cParCol vParCol, gM.nBlock veBlock, cVLin vVLin, cVGap vVGap, cVAdds vIVAdds, int viFillIn, bool vbLeaveEmptySpace)
        {
            // Set by ComposeAddType when any addition is shown rather than only left as space.
            cBoxedBoolean vAnyAddShown = new cBoxedBoolean();
            cVPComposeFormatLin vLinAdd;
            // Gaps, word lines and phrase lines use separate addition formats.
            if (vVGap != null)
            {
                vLinAdd = vFormat.mLinAddOfGap;
            }
            else if (veBlock == gM.nBlock.Wrd)
            {
                vLinAdd = vFormat.mLinAddOfWrd;
            }
            else
            {
                vLinAdd = vFormat.mLinAddOfPhr;
            }
            // No types and not enforced: the addition block is skipped as a whole.
            if (vLinAdd.mTypes.Count <= 0 && !vLinAdd.mbEnforce)
            {
                return;
            }

            vAnyAddShown.mbValue = false;

            // The paragraph and column are saved too, since the prefix may move the cursor.
            vLinAdd.miPrePos1 = miNPrePrin;
            vLinAdd.mjPrePos1Par = vParCol.mjPar;
            vLinAdd.mjPrePos1Col = vParCol.mjCol;
            if (!vLinAdd.mPre.IsEmpty)
            {
                cVBits VBitsSep = vLinAdd.mPre;
                // Inside a table a paragraph in the prefix becomes a line feed, so the cell is not
                // left.
                if (vParCol.mjCol >= 0 && VBitsSep.Contains(cVBit.nSpecial.Par))
                {
                    VBitsSep = new cVBits(VBitsSep);
                    VBitsSep.ReplaceSpecials(cVBit.nSpecial.Par, new cVBit(cVBit.nSpecial.Lf, "0"));
                }
                ComposeSep(
                    vFormat,
                    VBitsSep,
                    null,
                    vFillIns,
                    veStyAdd0,
                    veStyAdd1,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nField.Add,
                    vVLin,
                    vVGap,
                    null,
                    null,
                    gM.nMTView.Unknown,
                    viFillIn,
                    true,
                    vbLeaveEmptySpace
                );
            }
            vLinAdd.miPrePos2 = miNPrePrin + 1;
            vLinAdd.miMidPos1 = vLinAdd.miPrePos1;
            vLinAdd.mjMidPos1Par = vLinAdd.mjPrePos1Par;
            vLinAdd.mjMidPos1Col = vLinAdd.mjPrePos1Col;
            vLinAdd.miMidPos2 = vLinAdd.miPrePos2;


            foreach (cVPComposeFormatType FormatType in vLinAdd.mTypes)
            {

                // The mid separator goes in only after something followed the last one.
                if (miNPrePrin >= vLinAdd.miMidPos2)
                {
                    vLinAdd.miMidPos1 = miNPrePrin;
                    if (!vLinAdd.mMid.IsEmpty)
                    {
                        ComposeTextBits(
                            vFormat,
                            vFillIns,
                            vLinAdd.mMid,
                            -1,
                            -1,
                            "",
                            veStyAdd0,
                            veStyAdd1,
                            cVP.nStyAdd.Sep,
                            vParCol,
                            cVP.nCont.TextSep,
                            cVP.nField.Add,
                            vVLin,
                            vVGap,
                            null,
                            null,
                            gM.nMTView.Unknown,
                            viFillIn,
                            true,
                            vbLeaveEmptySpace
                        );
                    }
                    vLinAdd.miMidPos2 = miNPrePrin + 1;
                }
                ComposeAddType(vFormat, vLinAdd, FormatType, vFillIns, veStyAdd0, veStyAdd1, vParCol, veBlock, vVLin, vVGap, vIVAdds, viFillIn, vAnyAddShown, vbLeaveEmptySpace);
            }
            // Nothing was added. The count and the paragraph/column cursor go back to before the
            // prefix.
            if (!vLinAdd.mbEnforce && miNPrePrin < vLinAdd.miPrePos2)
            {
                miNPrePrin = vLinAdd.miPrePos1;
                vParCol.mjPar = vLinAdd.mjPrePos1Par;
                vParCol.mjCol = vLinAdd.mjPrePos1Col;
                return;
            }
            // A trailing mid with nothing after it is dropped, with the cursor restored.
            if (vLinAdd.miMidPos1 > vLinAdd.miPrePos1 && miNPrePrin < vLinAdd.miMidPos2)
            {
                miNPrePrin = vLinAdd.miMidPos1;
                vParCol.mjPar = vLinAdd.mjMidPos1Par;
                vParCol.mjCol = vLinAdd.mjMidPos1Col;
            }
            // Every addition left only empty space, so the prefix is kept for spacing but hidden.
            if (!vAnyAddShown.mbValue)
            {
                for (int i = vLinAdd.miPrePos1 + 1; i < vLinAdd.miPrePos2; i++)
                {
                    mPrePrin[i].mbVisible = false;
                }
            }
            // The suffix is visible only when some addition was shown.
            if (!vLinAdd.mPost.IsEmpty)
            {
                ComposeTextBits(
                    vFormat,
                    vFillIns,
                    vLinAdd.mPost,
                    -1,
                    -1,
                    "",
                    veStyAdd0,
                    veStyAdd1,
                    cVP.nStyAdd.Sep,
                    vParCol,
                    cVP.nCont.TextSep,
                    cVP.nField.Add,
                    vVLin,
                    vVGap,
                    null,
                    null,
                    gM.nMTView.Unknown,
                    viFillIn,
                    vAnyAddShown.mbValue,
                    vbLeaveEmptySpace
                );
            }
        }

        /// <summary>
        /// Writes all elements of one addition type, under the info matrix when the type uses it.
        /// </summary>
        private void ComposeAddType(
            cVPComposeFormat vFormat,
            cVPComposeFormatLin vFormatLinAdd,
            cVPComposeFormatType vLinAddType,
            cFillIns vFillIns,
            cVP.nStyAdd veStyAdd0,
            cVP.nStyAdd veStyAdd1,
            cVP.cParCol vParCol,
            gM.nBlock veBlock,
            cVLin vVLin,
            cVGap vVGap,
            cVAdds vIVAdds,
            int viFillIn,
            cBoxedBoolean vAnyAddShown,
            bool vbLeaveEmptySpace)
        {
            // The format element selects the addition type and its style; other elements write
            // nothing.
            gM.nAddType eAddType = gM.nAddType.Giv;
            cVP.nStyAdd eStyAdd2 = cVP.nStyAdd.MainWrd;
            if (vLinAddType.meElem == cVPComposeFormatType.nElem.AddGiv)
            {
                eAddType = gM.nAddType.Giv;
                eStyAdd2 = cVP.nStyAdd.AddGiv;
            }
            else if (vLinAddType.meElem == cVPComposeFormatType.nElem.AddRig)
            {
                eAddType = gM.nAddType.Rig;
                eStyAdd2 = cVP.nStyAdd.AddRig;
            }
            else if (vLinAddType.meElem == cVPComposeFormatType.nElem.AddWro)
            {
                eAddType = gM.nAddType.Wro;
                eStyAdd2 = cVP.nStyAdd.AddWro;
            }
            else if (vLinAddType.meElem == cVPComposeFormatType.nElem.AddInf)
            {
                eAddType = gM.nAddType.Inf;
                eStyAdd2 = cVP.nStyAdd.AddInf;
            }
            else if (vLinAddType.meElem == cVPComposeFormatType.nElem.AddPuz)
            {
                eAddType = gM.nAddType.Puz;
                eStyAdd2 = cVP.nStyAdd.AddPuz;
            }
            else
            {
                return;
            }

            // Without style additions the addition text gets no extra style.
            if (!vLinAddType.mbStyAdd)
            {
                eStyAdd2 = cVP.nStyAdd.None;
            }

            cVAddType VAddType = vIVAdds.Type(eAddType);
            int kTotal = VAddType.ElemCount;
            bool bThisAddIsShown = false;
            vFormatLinAdd.miLoopPos1 = miNPrePrin;
            vFormatLinAdd.miLoopPos2 = miNPrePrin + 1;


            // The loop runs when the type's start index lies within the element count, or for info
            // with the matrix and at least one element.
            if (vLinAddType.miFrom <= kTotal || (eAddType == gM.nAddType.Inf && vLinAddType.mbUseMatrix && kTotal > 0))
            {
                vLinAddType.SetLoopMinMax(kTotal);
                vLinAddType.miILoop = vLinAddType.miLoopMin;
                while (vLinAddType.miILoop <= vLinAddType.miLoopMax)
                {
                    // Matrix codes: 0 hides, 1 shows only the info symbol, 2 keeps the place as a
                    // hidden symbol and text, 3 shows text and media.
                    cVAddElem VAddElem = VAddType.mElems[vLinAddType.miILoop - 1];
                    bThisAddIsShown = false;
                    char cMX = '0';
                    if (vLinAddType.mbUseMatrix)
                    {
                        cMX = vIVAdds.msInfoMx[vLinAddType.miILoop - 1]; //index starts at 0
                    }
                    else
                    {
                        cMX = maINFO_MX_3_SHOW;
                    }
                    // Every code except leave-space counts as shown.
                    if (cMX != maINFO_MX_2_LEAVE_SPACE)
                    {
                        bThisAddIsShown = true;
                        vAnyAddShown.mbValue = true;
                    }
                    cVBits VBitsSep = new cVBits();
                    cVBits VBitsAdd = null;
                    switch (cMX)
                    {
                        // Only leave-space and show take the element's separator and content.
                        case maINFO_MX_2_LEAVE_SPACE:
                        case maINFO_MX_3_SHOW:
                            if (VAddType.ElemCount >= vLinAddType.miILoop)
                            {
                                VBitsSep = VAddElem.mSep;
                                VBitsAdd = VAddElem.mCont;
                            }
                            break;
                        case maINFO_MX_0_HIDE:
                        case maINFO_MX_1_SYMBOL:
                            break;
                    }
                    // Leave-space writes the separator hidden so it still takes room.
                    bool bVisibleSep = cMX != maINFO_MX_2_LEAVE_SPACE;
                    ComposeSep(vFormat, VBitsSep, vLinAddType, vFillIns, veStyAdd0, veStyAdd1, cVP.nStyAdd.Sep, vParCol, cVP.nField.Add, vVLin, vVGap, VAddElem, null, gM.nMTView.Unknown, viFillIn, bVisibleSep, vbLeaveEmptySpace);
                    if (vLinAddType.miILoop == vLinAddType.miLoopMin)
                    {
                        vFormatLinAdd.miLoopPos2 = miNPrePrin + 1;
                    }
                    // Media are written only for the show code.
                    if (vFormat.mbMedShow && cMX == maINFO_MX_3_SHOW)
                    {
                        ComposeMed(vFormat, true, vFillIns, veStyAdd0, veStyAdd1, vParCol, veBlock, cVP.nField.Add, vVLin, vVGap, VAddElem, viFillIn, bVisibleSep, vbLeaveEmptySpace);
                    }
                    // Symbol and leave-space codes add an info symbol.
                    if (cMX == maINFO_MX_1_SYMBOL || cMX == maINFO_MX_2_LEAVE_SPACE)
                    {
                        ComposeEnterNewPrePrin(
                            new cPrePrin(
                                "",
                                "",
                                0,
                                veStyAdd0,
                                veStyAdd1,
                                eStyAdd2,
                                vParCol.mjPar,
                                vParCol.mjCol,
                                cVP.nCont.SymbolInf,
                                cVP.nField.Add,
                                vVLin,
                                vVGap,
                                VAddElem,
                                null,
                                gM.nMTView.Unknown,
                                -1,
                                true,
                                vbLeaveEmptySpace
                            )
                        );
                    }
                    // Content is written for show and leave-space; hide has no content to write.
                    if (cMX != maINFO_MX_1_SYMBOL && VBitsAdd != null)
                    {
                        ComposeTextBits(
                            vFormat,
                            vFillIns,
                            VBitsAdd,
                            -1,
                            -1,
                            "",
                            veStyAdd0,
                            veStyAdd1,
                            eStyAdd2,
                            vParCol,
                            cVP.nCont.Text,
                            cVP.nField.Add,
                            vVLin,
                            vVGap,
                            VAddElem,
                            null,
                            gM.nMTView.Unknown,
                            viFillIn,
                            bVisibleSep,
                            vbLeaveEmptySpace
                        );
                    }
                    if (vFormat.mbMedShow && cMX == maINFO_MX_3_SHOW)
                    {
                        ComposeMed(vFormat, false, vFillIns, veStyAdd0, veStyAdd1, vParCol, veBlock, cVP.nField.Add, vVLin, vVGap, VAddElem, viFillIn, bVisibleSep, vbLeaveEmptySpace);
                    }
                    vLinAddType.miILoop++;
                }
            }
            // An enforced type writes its prefix even when it added nothing.
            if (vLinAddType.mbEnforce && miNPrePrin < vFormatLinAdd.miLoopPos2)
            {
                if (!vLinAddType.mPre.IsEmpty)
                {
                    ComposeTextBits(
                        vFormat,
                        vFillIns,
                        vLinAddType.mPre,
                        -1,
                        -1,
                        "",
                        veStyAdd0,
                        veStyAdd1,
                        cVP.nStyAdd.Sep,
                        vParCol,
                        cVP.nCont.TextSep,
                        cVP.nField.Add,
                        vVLin,
                        vVGap,
                        null,
                        null,
                        gM.nMTView.Unknown,
                        viFillIn,
                        bThisAddIsShown,
                        vbLeaveEmptySpace
                    );
                }
            }
            // The suffix follows only when the type added pieces.
            if (miNPrePrin >= vFormatLinAdd.miLoopPos2)
            {
                if (!vLinAddType.mPost.IsEmpty)
                {
                    ComposeTextBits(
                        vFormat,
                        vFillIns,
                        vLinAddType.mPost,
                        -1,
                        -1,
                        "",
                        veStyAdd0,
                        veStyAdd1,
                        cVP.nStyAdd.Sep,
                        vParCol,
                        cVP.nCont.TextSep,
                        cVP.nField.Add,
                        vVLin,
                        vVGap,
                        null,
                        null,
                        gM.nMTView.Unknown,
                        viFillIn,
                        bThisAddIsShown,
                        vbLeaveEmptySpace
                    );
                }
            }
        }

        /// <summary>
        /// Reverses the red-mark string inside each run of bits whose style is reversed, so the
        /// marks line up with the reversed text.
        /// </summary>
        private string ComposeLinTurnRed(cVBits vCont, string vsRed)
        {
            if (vCont.IsEmpty)
            {
                return vsRed;
            }
            if (!mStys.HasReverse)
            {
                return vsRed;
            }
            if (!gV.StrHasContent(vsRed.Trim()))
            {
                return vsRed;
            }
            // Example: bits "ab" normal, "cde" reversed and "f" normal reverse the marks at
            // positions 2 to 4.
            bool bReverseActive = false;
            int kStart = 0;
            int iLength = 0;
            foreach (cVBit VBit in vCont.mVBits)
            {
                cSty SyVBit = mStys.StyOfShortcut(VBit.msStySC, false);
                // Bits with an unknown style shortcut do not change the reversed state.
                if (SyVBit != null)
                {
                    if (SyVBit.mbReverse != bReverseActive)
                    {
                        if (bReverseActive)
                        {
                            vsRed = ComposeLinTurnRed(vsRed, kStart, iLength);
                        }
                        bReverseActive = !bReverseActive;
                        kStart += iLength;
                        iLength = 0;
                    }
                }
                iLength += VBit.msText.Length;
            }
            // A reversed run reaching the end is turned as well.
            if (bReverseActive)
            {
                vsRed = ComposeLinTurnRed(vsRed, kStart, iLength);
            }
            return vsRed;
        }
        private string ComposeLinTurnRed(string vsRed, int vkSectStart, int viSectLength)
        {
            // Empty sections leave the marks unchanged.
            if (viSectLength <= 0)
            {
                return vsRed;
            }
            return gV.StrRevers(vsRed, vkSectStart, viSectLength);
        }

        /// <summary>
        /// Collects during FillInForTranslation: the group counter for right answers, the solution
        /// bits and the given text.
        /// </summary>
        class cFillInForTranslationArgs
        {
            internal int miNGroup;
            internal cVBits mSolution;
            internal cVBits mGiven;

            internal cFillInForTranslationArgs()
            {
                miNGroup = 0;
                mSolution = new cVBits();
                mGiven = new cVBits();
            }
        }

        /// <summary>
        /// Builds the single translation fill-in: every line marked ASK, and forms marked SHOW, are
        /// added as right answers. SHOW forms count as right but not as part of the solution.
        /// Matching entries found in the index for the question text add more right answers. The
        /// solution is the asked lines with leading breaks and gaps removed.
        /// </summary>
        internal void FillInForTranslation(
                    int viILang,
                    gM.nBlock veBlock,
                    string vsTransMx,
                    cVF vVF,
                    cTrainOpt vTrainOpt,
                    int viVocID = 0,
                    int viLangQU = 0,
                    cIndex vIndex = null,
                    string vsIndexPth = "",
                    cVEntry vVEntryQU = null,
                    string vsTransMxQU = ""
                    )
        {
            // Rights, choices and fill-ins are cleared; exactly one translation fill-in is built
            // at the end.
            mFillIns.mFillIns.Clear();
            mFillIns.mFillRights.Clear();
            mFillIns.mFillChoices.Clear();

            cFillInForTranslationArgs Args = new cFillInForTranslationArgs();

            for (int y = 0; y < vsTransMx.Length; y++)
            {
                char MX = vsTransMx[y];

                switch (MX)
                {
                    case cVP.maMX_2_SHOW:
                        // SHOW lines count only for word blocks, with form input on, and only for
                        // word lines.
                        if (veBlock != gM.nBlock.Wrd || !vTrainOpt.mbInputForms || y >= mVEntry.miWrdCount)
                        {
                            continue;
                        }
                        FillInForTranslationAddVLin(mVEntry.mVLins[y], Args, false, false, true);
                        break;

                    case cVP.maMX_3_ASK:
                        FillInForTranslationAddVLin(mVEntry.mVLins[y], Args, false, false, false);
                        break;

                    default:
                        continue;
                }
            }

            // try to substitute ASKs by external results
            try
            {
                if (vIndex != null && gV.StrHasContent(vsTransMxQU))
                {
                    // Searches other entries only when the question matrix has an ASK. It compares
                    // the captions of all non-hidden lines of the same kind as the first asked
                    // line.
                    int ix = vsTransMxQU.IndexOf(maMX_3_ASK);

                    if (ix >= 0)
                    {
                        // Only lines of the same kind, phrase or word, as the first asked line are
                        // compared.
                        bool bIsPhr = vVEntryQU.mVLins[ix].IsPhr;
                        StringBuilder Sum = new StringBuilder();
                        string sWanted = "";
                        for (int y = 0; y < vsTransMxQU.Length; y++)
                        {
                            char MX = vsTransMxQU[y];
                            if (MX.ToString() != maMX_0_HIDE.ToString())
                            {
                                cVLin VLin = vVEntryQU.mVLins[y];
                                if (VLin.IsPhr == bIsPhr)
                                {
                                    // Captions are built in the target language's ISO code without
                                    // media.
                                    string sV = vVF.Stys.VocCapt(VLin.mCont, VLin.mVMeds, vVF.Lang(viILang).IsoLang, gV.nTriState.False, true);
                                    if (MX.ToString() == maMX_3_ASK.ToString() && string.IsNullOrEmpty(sWanted))
                                    {
                                        sWanted = sV;
                                    }
                                    Sum.AppendLine(sV);
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(sWanted))
                        {
                            string sTextSum = Sum.ToString();

                            cDictSearchResults iResults = new cDictSearchResults();

                            // The index is searched in the other language: language 1 searches 2,
                            // any other searches 1.
                            vIndex.FindEntry(vsIndexPth, viILang == 1 ? 2 : 1, sWanted, true, iResults);

                            // Results are used only when the search found a precise match.
                            if (iResults.HasPreciseMatch)
                            {
                                foreach (cDictSearchResult iResult in iResults.Results)
                                {
                                    FillInForTranslationTreatResult(viILang, vVF, viVocID, bIsPhr, iResult, sTextSum, Args);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in the index search are reported and the fill-in is still built from the
                // entry itself.
                gM.ErrorMsgDev(ex);
            }

            cVBits OneEmptyRight = null;

            for (int i = 0; i < mFillIns.mFillRights.Count; i++)
            {
                gV.Confirm(false);

                cFillRight FillRight1 = mFillIns.mFillRights[i];
                // Each right answer has its gaps removed and is stored back as text.
                cVBits FillRight1CVBits = cVBits.FromVText(FillRight1.msVTextCont);
                FillRight1CVBits.RemoveGaps();
                FillRight1.msVTextCont = FillRight1CVBits.ToStringV(null);
                if (i == 0)
                {
                    // The first right answer gives the style for an empty given text.
                    OneEmptyRight = new cVBits("", FillRight1CVBits.FirstStyleSc);
                }
                // When the last right answer is in group 1, all of them fall back to group 0.
                if (mFillIns.mFillRights[mFillIns.mFillRights.Count - 1].miGroup == 1)
                {
                    FillRight1.miGroup = 0;
                }
            }

            gV.Confirm(false);

            cVBits vGiven = Args.mGiven;

            vGiven.RemoveGaps();
            // With no given text, an empty bits object carries the first right answer's style, or
            // else the default style for the block.
            if (vGiven.IsEmpty)
            {
                if (mFillIns.mFillRights.Count > 0 && OneEmptyRight != null)
                {
                    vGiven = OneEmptyRight;
                }
                else if (veBlock == gM.nBlock.Phr)
                {
                    vGiven = new cVBits("", vVF.DefStySC(viILang, gM.nDefStyContext.Phr));
                }
                else
                {
                    vGiven = new cVBits("", vVF.DefStySC(viILang, gM.nDefStyContext.Wrd));
                }
            }

            cVBits vSolution = Args.mSolution;

            // Leading paragraph, line feed and tab bits are removed from the solution.
            while (vSolution.FirstBit != null && vSolution.FirstBit.IsParLfTab)
            {
                vSolution.RemoveBit(0);
            }

            vSolution.RemoveGaps();
            vSolution.RemoveEmptyBits();

            mFillIns.AddFillIn(viILang, cFillIn.nType.Undefined);
            cFillIn FillIn = mFillIns.FirstFillIn;
            FillIn.meType = cFillIn.nType.Translation;
            FillIn.msVTextGiven = vGiven.ToStringV(null);
            FillIn.msVTextCurrent = FillIn.msVTextGiven;
            // Empty right or choice lists give a minimum of −1 and a maximum of −1.
            FillIn.mjRightMin = (mFillIns.mFillRights.Count == 0) ? -1 : 0;
            FillIn.mjRightMax = mFillIns.mFillRights.Count - 1;
            FillIn.mjChoiceMin = (mFillIns.mFillChoices.Count == 0) ? -1 : 0;
            FillIn.mjChoiceMax = mFillIns.mFillChoices.Count - 1;
            // Scale = font size index of the RTF input minus that of style 0.
            FillIn.CT(gM.nCT.QU).miScaleAdd = gM.mFontSizes.IndexOfSize(vTrainOpt.mfRtfInputFontSize) - gM.mFontSizes.IndexOfSize(vVF.Stys.mSty[0].mfSize);
            FillIn.mjIVLin = -1;
            // −1 marks that no percentage has been worked out yet.
            FillIn.miPerc = -1;
            FillIn.mbPercByHapi = false;
            FillIn.miLang = viILang;
            FillIn.miFate = 0;
            FillIn.msVTextSolve = vSolution.ToStringV(null);
        }

        /// <summary>
        /// Adds the answers of another entry only when its question-language lines match the
        /// caption sum exactly. For phrases one line with the same caption is wanted, for words all
        /// word lines. The current entry itself is skipped.
        /// </summary>
        private void FillInForTranslationTreatResult(int viILang, cVF vVF, int viVocID, bool vbIsPhr, cDictSearchResult vIResult, string vsTextSumQU, cFillInForTranslationArgs vArgs)
        {
            // The entry being asked is not used as its own alternative.
            if (vIResult.miVocID == viVocID) return;

            cVoc Voc = vVF.VocOfID(vIResult.miVocID);
            if (Voc == null) return;

            cVEntry VEntry = new cVEntry(vIResult.miLang, Voc.VEntry(vIResult.miLang), true, false, false, false, vVF);

            bool bFound = false;
            int iNumOfLinFr = 0;
            // For phrases, one phrase line's caption plus CRLF has to equal the whole caption sum.
            // Example: sum "house\r\n" matches a phrase captioned "house".
            if (vbIsPhr)
            {
                for (int i = VEntry.miWrdCount; i < VEntry.LinCount; i++)
                {
                    cVLin VLin = VEntry.mVLins[i];
                    if (vVF.Stys.VocCapt(VLin.mCont, VLin.mVMeds, vVF.Lang(viILang).IsoLang, gV.nTriState.False, true) + "\r\n" == vsTextSumQU)
                    {
                        iNumOfLinFr = VLin.Num;
                        bFound = true;
                        break;
                    }
                }
            }
            else
            {
                // For words the captions of all word lines, each with CRLF, have to equal the sum.
                StringBuilder WResult = new StringBuilder();
                for (int i = 0; i < VEntry.miWrdCount; i++)
                {
                    cVLin VLin = VEntry.mVLins[i];
                    string sCapt = vVF.Stys.VocCapt(VLin.mCont, VLin.mVMeds, vVF.Lang(viILang).IsoLang, gV.nTriState.False, true);
                    WResult.Append(sCapt);
                    WResult.Append("\r\n");
                }

                bFound = vsTextSumQU == WResult.ToString();
            }

            // The entry built for comparison is disposed before the answer-language entry is
            // built.
            VEntry.Dispose();
            if (!bFound) return;

            VEntry = new cVEntry(vIResult.miLang, Voc.VEntry(viILang), true, false, false, false, vVF);

            if (vbIsPhr)
            {
                for (int i = VEntry.miWrdCount; i < VEntry.LinCount; i++)
                {
                    if (VEntry.mVLins[i].Num == iNumOfLinFr)
                    {
                        // Answers from another entry avoid duplicates and are marked as external.
                        FillInForTranslationAddVLin(VEntry.mVLins[i], vArgs, true, true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < VEntry.miWrdCount; i++)
                {
                    FillInForTranslationAddVLin(VEntry.mVLins[i], vArgs, true, true);
                }
            }
            VEntry.Dispose();
        }

        /// <summary>
        /// Each call opens a new group. Right alternatives share it. Given text is taken only from
        /// the first right answer. Wrong choices are added only for lines that are not passively
        /// visible.
        /// </summary>
        private void FillInForTranslationAddVLin(cVLin vVLin, cFillInForTranslationArgs vArgs, bool vbAvoidTwins, bool vbFromExternalEntry,
                                                 bool vbIsPassivelyVisibleForm = false)
        {
            vArgs.miNGroup++;
            // Each line opens a new group; the right answer keeps the media signature.
            mFillIns.AddFillRight(new cFillRight(vVLin.mCont.ToStringV(null), vVLin.mVMeds.Signature, vArgs.miNGroup, vbFromExternalEntry), vbAvoidTwins);

            if (!vbIsPassivelyVisibleForm)
            {
                // Passively visible forms are not part of the solution.
                vArgs.mSolution.Append(vVLin.mSep);
                vArgs.mSolution.Append(vVLin.mCont);
            }

            cVAdds VAddStore = vVLin.mVAdds;

            // The given text is taken only while this is the first right answer.
            if (!vbIsPassivelyVisibleForm && VAddStore.HasGiv && mFillIns.mFillRights.Count == 1)
            {
                vArgs.mGiven = new cVBits(VAddStore.TypeGiv.FirstElem.mCont);
            }
            if (VAddStore.HasRig)
            {
                // Alternative right answers share the line's group.
                foreach (cVAddElem VAddElem in VAddStore.TypeRig.mElems)
                {
                    mFillIns.AddFillRight(new cFillRight(VAddElem.mCont.ToStringV(null), VAddElem.mVMeds.Signature, vArgs.miNGroup, vbFromExternalEntry), vbAvoidTwins);
                }
            }
            if (!vbIsPassivelyVisibleForm && VAddStore.HasWro)
            {
                // Wrong answers become choices, except for passively visible forms.
                foreach (cVAddElem VAddElem in VAddStore.TypeWro.mElems)
                {
                    mFillIns.AddFillChoice(new cFillChoice(VAddElem.mCont.ToStringV(null), VAddElem.mVMeds.Signature));
                }
            }
        }

        /// <summary>
        /// Scrollbar settings worked out by MakeVscText.
        /// </summary>
        public class cVscValues
        {
            public bool mbShowVsc;
            public int miMinimum;
            public int miMaximum;
            public int miLargeChange;
            public int miSmallChange;
            public bool mbSetSmallChange;
            public int miValue;
        }
        //Only used for scrollbar!
        internal cVscValues MakeVscText(float vfPosQuot)
        {
            cVscValues MakeVsc = new cVscValues();
            MakeVsc.mbShowVsc = mbUseVsc && mPrins.Count > 0;

            if (MakeVsc.mbShowVsc)
            {
                // Hidden height relative to the visible height. Example: total 1500 and visible
                // 500 give 2; total 750 gives 0.5.
                double fVisibleQuot = System.Math.Max(miTotalHeight / (double)miPicHeight - 1, 0.000001);
                int miMaxWithoutLargeChange = 0;
                if (fVisibleQuot > 1)
                {
                    miMaxWithoutLargeChange = 1000000;
                }
                else
                {
                    // The scroll range is 1,000,000 for content at least twice the visible height,
                    // otherwise that scaled by the hidden share.
                    miMaxWithoutLargeChange = Convert.ToInt32(1000000 * fVisibleQuot);
                }

                MakeVsc.miMinimum = 0;
                if (fVisibleQuot > 1)
                {
                    // Example: quotient 2 gives a large change of 500,000, so the maximum is
                    // 1,499,999.
                    MakeVsc.miLargeChange = Convert.ToInt32(1000000 / fVisibleQuot);
                }
                else
                {
                    MakeVsc.miLargeChange = 1000000;
                }
                
                MakeVsc.miMaximum = miMaxWithoutLargeChange + MakeVsc.miLargeChange - 1;
                
                if (miTotalHeight != 0 && mPrinLins.Count > 0)
                {
                    // A small change is one line's share of the scroll range. Example: total 1500,
                    // visible 500 and 30 lines give 1,000,000 / 20 = 50,000.
                    double fChangeFactor = miMaxWithoutLargeChange / (double)((miTotalHeight - miPicHeight) / (double)miTotalHeight * mPrinLins.Count);
                    MakeVsc.miSmallChange = Convert.ToInt32(gV.MinMaxDbl(fChangeFactor, 1, 1000000));
                    MakeVsc.mbSetSmallChange = true;
                }

                // The value follows the given position quotient within the range.
                MakeVsc.miValue = gV.MinMaxInt(Convert.ToInt32(vfPosQuot * miMaxWithoutLargeChange), MakeVsc.miMinimum, miMaxWithoutLargeChange);
            }

            // The scroll top restarts at 0 and the scrollbar counts as made.
            miCurTop = 0;
            mbVscMade = true;
            return MakeVsc;
        }

        /// <summary>
        /// Setting an entry clears all earlier results, and Compose must run again before Layout
        /// and Paint.
        /// </summary>
        internal cVEntry VEntry
        {
            get { return mVEntry; }
            set
            {
                // An entry set before Initialize reaches UnexpectedCase; the assignment still goes
                // on.
                if (!mbAllowSetEntry)
                {
                    gM.UnexpectedCase("");
                }

                // Clearing drops the old entry, fill-ins, pieces and images before the new entry
                // is stored.
                Clear();
                mVEntry = value;
                mbAllowCompose = true;
            }
        }

        internal cFillIns FillIns
        {
            get { return mFillIns; }
            // Setting replaces the reference without disposing the old object.
            set { mFillIns = value; }
        }

        internal void CreateNewFillIns()
        {
            // The new fill-ins are bound to this view.
            mFillIns = new cFillIns(this);
        }

        internal cPrin PrinOfMouseDownPos(int viX, int viY, cVPLayoutArgs vVPLayoutArgs)
        {
            // Hit tests need a finished layout.
            if (!mbAllowPaint)
            {
                return null;
            }

            if (mPrins.Count == 0)
            {
                return null;
            }

            // The mouse point is moved into layout coordinates as in CursorOfPoint.
            viX -= vVPLayoutArgs.miInsetX_Px;
            viY += miCurTop - vVPLayoutArgs.miInsetY_Px;

            foreach (cPrin SingleCPrin in mPrins)
            {
                // The first visible Prin containing the point is returned.
                if (SingleCPrin.mbVisible && SingleCPrin.Contains(viX, viY))
                {
                    return SingleCPrin;
                }
            }

            return null;
        }

        // Synchronizes the lines of two or three entries vertically to each other
        internal static void AdjustPhrYPos(cVP vVP1, cVP vVP2, cVP vVP3 = null)
        {
            // Both required views need a finished layout; otherwise nothing moves.
            if (!vVP1.mbAllowPaint || !vVP2.mbAllowPaint)
            {
                return;
            }

            // The array is used from index 1.
            cVPAdjust[] Adjusts = new cVPAdjust[3 + 1];
            Adjusts[1] = new cVPAdjust(vVP1);
            Adjusts[2] = new cVPAdjust(vVP2);

            int iVPCount = 0;
            // The third view is used only when given and laid out.
            if (vVP3 == null || !vVP3.mbAllowPaint)
            {
                iVPCount = 2;
            }
            else
            {
                Adjusts[3] = new cVPAdjust(vVP3);
                iVPCount = 3;
            }

            int iMaxLinNum = 0;
            // The largest line number among the views sets the number of line slots.
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                iMaxLinNum = System.Math.Max(iMaxLinNum, Adjusts[jVP].MaxLinNum());
            }

            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                Adjusts[jVP].Init(iMaxLinNum);
            }

            int iVPVisible = 0;
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                if (!Adjusts[jVP].mbIgnoreMe)
                {
                    iVPVisible++;
                }
            }
            // At least two views that are not ignored are needed.
            if (iVPVisible < 2)
            {
                return;
            }

            // The highest first line among visible views becomes the common top.
            int iTopPos = int.MaxValue;
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                if (!Adjusts[jVP].mbIgnoreMe)
                {
                    iTopPos = System.Math.Min(iTopPos, Adjusts[jVP].miFirstYPos);
                }
            }
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                Adjusts[jVP].SetTopPos(iTopPos);
            }

            // Each line slot takes the greatest height any view has for it.
            for (int jLin = 0; jLin < iMaxLinNum; jLin++)
            {
                int iHeightSup = 0;
                for (int jVP = 1; jVP <= iVPCount; jVP++)
                {
                    iHeightSup = System.Math.Max(iHeightSup, Adjusts[jVP].miHeight[jLin]);
                }
                for (int jVP = 1; jVP <= iVPCount; jVP++)
                {
                    Adjusts[jVP].SetMaxHeight(jLin, iHeightSup);
                }
            }

            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                Adjusts[jVP].SetMaxHeightDone();
            }

            // The smallest area height and the lowest last line among visible views set the common
            // block.
            int iPicHeight = int.MaxValue;
            int iLastYEnd = 0;
            int iFirstYPos = 0;
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                cVPAdjust Adjust = Adjusts[jVP];
                if (!Adjust.mbIgnoreMe)
                {
                    iPicHeight = System.Math.Min(iPicHeight, Adjust.mVP.miPicHeight);
                    iLastYEnd = System.Math.Max(iLastYEnd, Adjust.miLastYEnd);
                    iFirstYPos = Adjust.miFirstYPos;
                }
            }
            iLastYEnd -= iFirstYPos;
            int iDY = -iFirstYPos;
            // A block shorter than the area is aligned as the first view's vertical alignment
            // says.
            if (iLastYEnd < iPicHeight)
            {
                switch (vVP1.meYAlign)
                {
                    case cVP.nYAlign.Top:
                        break;

                    case cVP.nYAlign.Bottom:
                        iDY += iPicHeight - iLastYEnd;
                        break;

                    case cVP.nYAlign.Mid:
                        iDY += gV.HalfFloor(iPicHeight - iLastYEnd);
                        break;
                }
            }

            // The whole block is moved first, then each view places its own lines.
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                Adjusts[jVP].MoveAll(iDY);
            }
            for (int jVP = 1; jVP <= iVPCount; jVP++)
            {
                Adjusts[jVP].MoveIndividual();
            }
        }

        internal System.Drawing.Image MedTypeInf
        {
            get
            {
                cVP.nAddInfSymbol Sym = nAddInfSymbol.Normal;

                if (mVEntry != null)
                {
                    // The symbol kind is chosen by the entry's language.
                    Sym = meAddInfSymbol[mVEntry.miILang];
                }
                else
                {
                    Sym = nAddInfSymbol.Normal;
                }

                return gM.OS.ImageOfAddInf(Sym);
            }
        }

        internal int ReadingTimeCharCount
        {
            get
            {
                int iCharCount = 0;
                for (int iPrePrin = 1; iPrePrin <= miNPrePrin; iPrePrin++)
                {
                    cPrePrin PrePrin = mPrePrin[iPrePrin];
                    // Counts visible main-field text characters, leaving out additions, separators
                    // and symbols.
                    if ((PrePrin.meCont == nCont.Text) && (PrePrin.meField != nField.Add) && (PrePrin.mbVisible) && (!string.IsNullOrEmpty(PrePrin.msText)))
                    {
                        iCharCount += PrePrin.msText.Length;
                    }
                }
                return iCharCount;
            }
        }

        internal bool ContainsAudElem
        {
            get
            {
                bool bContains = false;

                for (int iPrePrin = 1; iPrePrin <= miNPrePrin; iPrePrin++)
                {
                    cPrePrin PrePrin = mPrePrin[iPrePrin];
                    // True at the first PrePrin with audio element text.
                    if (gV.StrHasContent(PrePrin.VMedsAudElemText))
                    {
                        bContains = true;
                        break;
                    }
                }
                return bContains;
            }
        }
    }
}
