/*
 * Holds the ordered set of text styles used to render vocabulary entries, with the paragraph
 * factors, picture styles and compose formats that belong to them. The styles are split in two:
 * main styles sit at indices below miStyAdd1, and add styles run from there up to miStyCount.
 * Preset sets are built by the SetPrefs family and kept in static fields, which the upgrade steps
 * compare against. Load, LoadVT1, LoadVT2 and LoadVT4 read several file and table layouts and then
 * run the UpgradeTo steps in version order, while Save writes the current binary layout. The
 * rendering side turns styled bits into plain Unicode captions, converting text in legacy
 * non-Unicode fonts by font name, and maps styles to Font objects through a stepped size table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Online.Wiki;
using Vok.Core.UI;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.VEntry.Sty
{
    /// <summary>
    /// Invariant kept by NewSty, DeleteSty and the loaders: 0 &lt;= miStyAdd1 &lt;= miStyCount
    /// &lt;= mSty.Length. Slots past miStyCount hold spare cSty objects that are not part of the
    /// set. Index 0 is the standard style, used as the fallback by StyOfShortcut, StyOfType,
    /// ValidSty and UnicodeOfVBits.
    /// </summary>
    public class cStys
    {
        public string Description { get { return msDescription; } }

        /// <summary>
        /// Font names come in display-case and lower-case pairs. UnicodeOfVBit and
        /// RequiredWikiExportOptType switch on the lower-cased msFontName, so their case labels
        /// must be the lower-case forms. A font added to either switch needs its lower-case
        /// constant.
        /// </summary>
        internal const string msFONT_GRC_BWGRKL = "Bwgrkl";
        internal const string msFONT_GRC_BWGRKL_LCASE = "bwgrkl";
        internal const string msFONT_GRC_BWGRKI = "Bwgrki";
        internal const string msFONT_GRC_BWGRKI_LCASE = "bwgrki";
        internal const string msFONT_GRC_SGREEK = "Sgreek";
        internal const string msFONT_GRC_SGREEK_LCASE = "sgreek";
        internal const string msFONT_GRC_GREEK = "Greek";
        internal const string msFONT_GRC_GREEK_LCASE = "greek";
        internal const string msFONT_GRC_GRIECH2 = "Griech2";
        internal const string msFONT_GRC_GRIECH2_LCASE = "griech2";
        internal const string msFONT_HBO_BWHEBB = "Bwhebb";
        internal const string msFONT_HBO_BWHEBB_LCASE = "bwhebb";
        internal const string msFONT_HBO_BWHEBL = "Bwhebl";
        internal const string msFONT_HBO_BWHEBL_LCASE = "bwhebl";
        internal const string msFONT_HBO_SHEBREW = "Shebrew";
        internal const string msFONT_HBO_SHEBREW_LCASE = "shebrew";
        internal const string msFONT_HBO_SHALOM_OLD_STYLE = "Shalom Old Style";
        internal const string msFONT_HBO_SHALOM_OLD_STYLE_LCASE = "shalom old style";
        /// <summary>
        /// Only a lower-case form exists for this name; it appears in msFONTS_HBO and as a case in
        /// UnicodeOfVBit that leaves the text unchanged.
        /// </summary>
        private const string msFONT_HBO_DAVID = "david";
        private const string msFONT_EPO_ARIEL_SUDEURO_LCASE = "ariel sudeuro";
        private const string msFONT_EPO_PUBLIKA_LCASE = "publika";
        private const string msFONT_EPO_TIMES_SUDEURO_LCASE = "times sudeuro";
        internal const string msFONT_ZHO_4KEY_COURIER = "4KeyCourier";
        internal const string msFONT_ZHO_4KEY_COURIER_LCASE = "4keycourier";
        internal const string msFONT_ZHO_4KEY_TIMES_ROMAN = "4-KeyTimesRoman";
        internal const string msFONT_ZHO_4KEY_TIMES_ROMAN_LCASE = "4-keytimesroman";
        internal const string msFONT_ZHO_PINYIN_OKAY = "Pinyin Okay";
        internal const string msFONT_ZHO_PINYIN_OKAY_LCASE = "pinyin okay";
        internal const string msFONT_ARA_COURIER_BEYRUT = "Courier Beyrut";
        internal const string msFONT_ARA_COURIER_BEYRUT_LCASE = "courier beyrut";
        internal const string msFONT_ARA_OI_BEYRUT = "OI-Beyrut";
        internal const string msFONT_ARA_OI_BEYRUT_LCASE = "oi-beyrut";
        internal const string msFONT_ARA_TIMES_BEYRUT_ROMAN = "Times Beyrut Roman";
        internal const string msFONT_ARA_TIMES_BEYRUT_ROMAN_LCASE = "times beyrut roman";
        /// <summary>
        /// Names of the add styles that the SetPrefs methods and UpgradeToV3 create. OverlayProps
        /// and both props-only loaders match styles by shortcut and name together. Every add style
        /// has the shortcut "+", so these names are what tells the add styles apart, and renaming
        /// one stops saved settings from being matched to it.
        /// </summary>
        internal const string msSTYADD_NAME_WRD = "* Vokabeln";
        internal const string msSTYADD_NAME_PHR = "* Sätze";
        internal const string msSTYADD_NAME_GAP = "* Lücken";
        internal const string msSTYADD_NAME_GIV = "* Vorgegeben";
        internal const string msSTYADD_NAME_RIG = "* Richtig";
        internal const string msSTYADD_NAME_WRO = "* Falsch";
        internal const string msSTYADD_NAME_INF = "* Info";
        internal const string msSTYADD_NAME_PUZ = "* Rätsel";
        internal const string msSTYADD_NAME_SEP = "* Zwischentexte";
        internal const string msSTYADD_NAME_MED = "* Media-Pfade";
        internal const string msSTYADD_NAME_IPA = "* Lautschrift";

        /// <summary>
        /// Per-language lists of non-Unicode font names. NonUnicodeFonts returns them, and
        /// RequiredWikiExportOptType looks a style's font name up in them.
        /// </summary>
        private static string[] msFONTS_GRC = new string[] { msFONT_GRC_BWGRKL_LCASE, msFONT_GRC_BWGRKI_LCASE, msFONT_GRC_SGREEK_LCASE, msFONT_GRC_GREEK_LCASE, msFONT_GRC_GRIECH2_LCASE };
        private static string[] msFONTS_HBO = new string[] { msFONT_HBO_BWHEBB_LCASE, msFONT_HBO_BWHEBL_LCASE, msFONT_HBO_SHEBREW_LCASE, msFONT_HBO_SHALOM_OLD_STYLE_LCASE, msFONT_HBO_DAVID };
        private static string[] msFONTS_EPO = new string[] { msFONT_EPO_ARIEL_SUDEURO_LCASE, msFONT_EPO_PUBLIKA_LCASE, msFONT_EPO_TIMES_SUDEURO_LCASE };
        private static string[] msFONTS_ZHO = new string[] { msFONT_ZHO_4KEY_COURIER, msFONT_ZHO_4KEY_TIMES_ROMAN, msFONT_ZHO_PINYIN_OKAY };
        private static string[] msFONTS_ARA = new string[] { msFONT_ARA_COURIER_BEYRUT, msFONT_ARA_OI_BEYRUT, msFONT_ARA_TIMES_BEYRUT_ROMAN }; 

        private const string msVOC_CAPT_PAR    = " - "; 
        private const string msVOC_CAPT_TAB    = " - ";

        /// <summary>
        /// Shortcut that the VT2 presets give to style 0; UpgradeToV2 and UpgradeToV3 set it on
        /// style 0 again after converting older sets.
        /// </summary>
        private const string msSF_STY_0_VT2 = "0";

        /// <summary>
        /// Caches the indices of three often needed styles for one cStys; -1 marks an index that
        /// has not been resolved yet.
        /// </summary>
        internal class cStyIndInfo
        {
            internal int miStyIndTextNormal = -1, miStyIndTextBold = -1, miStyIndGrammarNormal = -1;
            /// <summary>
            /// Only fields that are still negative are filled, so a second call keeps earlier
            /// indices even if the style set has changed in between. A getter that finds nothing
            /// returns -1, which leaves that field open for the next call.
            /// </summary>
            internal void CalcIndices(cStys vStys)
            {
                if (miStyIndTextNormal < 0) miStyIndTextNormal = vStys.StyIndTextNormal;
                if (miStyIndTextBold < 0) miStyIndTextBold = vStys.StyIndTextBold;
                if (miStyIndGrammarNormal < 0) miStyIndGrammarNormal = vStys.StyIndGrammarNormal;
            }
        }

        /// <summary>
        /// Sets how VocCapt frames an info addition: Bracks and LfBracks wrap it in " (" and ")",
        /// and the other values put two spaces in front and add nothing after. Save writes the
        /// integer values and Load casts them back, so existing members must keep their numbers.
        /// </summary>
        public enum nComposeFormat
        {
            Unknown = -1,
            Bracks = 0,
            LfBracks,
            NoBracks,
            ParNoBracks
        }

        #region Fields
        /// <summary>
        /// Style slots. The array can be longer than miStyCount, because ReDimSty only grows it and
        /// DeleteSty puts a fresh cSty into the freed last slot.
        /// </summary>
        public cSty[] mSty;
        internal string msDescription = "";
        /// <summary>
        /// Number of slots in use, main and add styles together; loops over all styles stop here,
        /// not at mSty.Length.
        /// </summary>
        internal int    miStyCount;
        /// <summary>
        /// Index of the first add style, which is also the number of main styles. Main-only
        /// operations such as HasReverse, StyIndOfShortcut, FirstStyleMatch and ToCheckedLst loop
        /// below this value.
        /// </summary>
        public  int     miStyAdd1;
        /// <summary>
        /// Factor counts of older data. LoadVT2 reads seven factors. Files and tables before
        /// version 40020 also carry seven, with the eighth slot, SmartMobile, filled afterwards by
        /// UpgradeToV40020. The current layout has eight.
        /// </summary>
        private const int miN_PARA_FACT_V2 = 7;
        private const int miN_PARA_FACT_V40019 = 7;
        private const int miN_PARA_FACT = 8;
        /// <summary>
        /// Each value is both the index into mfParaFact and the position of that factor in saved
        /// data. Renumbering would make stored factors load into the wrong slots.
        /// </summary>
        public enum nParaFactType { Edit=1, Training, Connect, MemoCross, PrintCard, PrintList, PrintCross, SmartMobile } // don't change these constants
        /// <summary>
        /// One more slot than there are factors, so the enum values 1 to 8 can be used directly as
        /// indices; slot 0 is never read or written by the save and load code.
        /// </summary>
        private float[] mfParaFact = new float[miN_PARA_FACT + 1];
        /// <summary>
        /// Replaced with a new instance by Clear; CopyFrom and OverlayProps copy into the existing
        /// one.
        /// </summary>
        internal cPicStyles mPicStyles = new cPicStyles();
        /// <summary>
        /// Written by Save after the picture styles in this order, and read back by both Load
        /// methods in the same order.
        /// </summary>
        public nComposeFormat meComposeFormatWrdInf;
        public nComposeFormat meComposeFormatPhrInf;
        public nComposeFormat meComposeFormatWrdIpa;
        public nComposeFormat meComposeFormatPhrIpa;

        /// <summary>
        /// Required version that Save(string, cUI) writes into the file header. It is the largest
        /// listed number, 40102, which is also the file version from which Load reads picture
        /// styles in binary form.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 
            40102, 
            40102, 
            30000 });
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves mSty null and both counts zero. StyLength treats null as length 0, so Clear and
        /// Dispose work on such an instance, and Load or SetPrefs fill it afterwards.
        /// </summary>
        public cStys()
        {
        }

        internal enum nPrefs { VT2, VT2UpgradedToV3, VT3, VT3Greek, VT3Hebrew }
        /// <summary>
        /// Builds one of the preset sets held in the static fields below.
        /// </summary>
        private cStys( nPrefs vePrefs )
        {
            switch( vePrefs )
            {
                case nPrefs.VT2:
                    SetPrefsVT2();
                    break;
                // Passing false stops UpgradeToV3 from recognising the VT2 defaults and replacing
                // them wholesale through SetPrefs. Without it this preset would end up the same as
                // mStysPref_VT3 instead of the VT2 set with remapped colours.
                case nPrefs.VT2UpgradedToV3:
                    SetPrefsVT2();
                    UpgradeToV3( false );
                    break;
                case nPrefs.VT3:
                    SetPrefs();
                    break;
                case nPrefs.VT3Greek:
                    SetPrefsGreek();
                    break;
                case nPrefs.VT3Hebrew:
                    SetPrefsHebrew();
                    break;
                default:
                    gM.UnexpectedCase( "" );
                    break;
            }
        }

        #endregion

        #region Colors
        /// <summary>
        /// Current palette. The *_VT2 colours below are the old values; UpgradeToV3 compares stored
        /// colours with them by RGB and swaps in the current equivalents.
        /// </summary>
        internal static Color moCOL_BLACK = Color.FromArgb( 0, 0, 0 );
        private static Color moCOL_GRAMMAR = Color.FromArgb( 0, 87, 128 );
        internal static Color moCOL_RED = Color.FromArgb( 225, 40, 0 );
        internal static Color moCOL_BLUE = Color.FromArgb( 0, 115, 170 );
        internal static Color moCOL_DARK_BLUE = Color.FromArgb( 0, 64, 94 );
        /// <summary>
        /// These aliases are static fields copied when initialised, so they take whatever the
        /// referenced colours hold at that moment, and those are declared above them.
        /// </summary>
        private static Color moCOL_PHR = moCOL_BLUE;
        private static Color moCOL_RIG = Color.FromArgb( 105, 175, 70 );
        private static Color moCOL_WRO = moCOL_RED;
        private static Color moCOL_INF = moCOL_BLUE;
        private static Color moCOL_IPA = Color.FromArgb( 0, 70, 120 );
        private static Color moCOL_BIBLE_VERSE = Color.FromArgb( 0, 96, 0 );
        internal static Color moCOL_BLACK_VT2 = Color.FromArgb( 0, 0, 0 );
        internal static Color moCOL_RED_VT2 = Color.FromArgb( 255, 0, 0 );
        internal static Color moCOL_BLUE_VT2 = Color.FromArgb( 0, 0, 255 );
        internal static Color moCOL_DARK_BLUE_VT2 = Color.FromArgb( 0, 0, 96 );
        internal static Color moCOL_PHR_VT2 = Color.FromArgb( 0, 0, 128 );
        internal static Color moCOL_RIG_VT2 = Color.FromArgb( 0, 128, 0 );
        internal static Color moCOL_WRO_VT2 = Color.FromArgb( 255, 0, 0 );
        internal static Color moCOL_INF_VT2 = Color.FromArgb( 0, 0, 192 );
        internal static Color moCOL_BIBLE_VERSE_VT2 = Color.FromArgb( 0, 96, 0 );

        /// <summary>
        /// Static initialisers run in textual order, so these presets are built only after the
        /// colour fields that the SetPrefs methods read. Declared above the colours, they would be
        /// built with empty colours. They are shared instances: UpgradeToV2 and UpgradeToV3 read
        /// mStysPref_VT2, and changing any of them alters every later comparison and upgrade.
        /// </summary>
        internal static cStys mStysPref_VT2 = new cStys( nPrefs.VT2 );
        internal static cStys mStysPref_VT2NewColors = new cStys( nPrefs.VT2UpgradedToV3 );
        internal static cStys mStysPref_VT3 = new cStys( nPrefs.VT3 );
        internal static cStys mStysPrefGreek_VT3 = new cStys( nPrefs.VT3Greek );
        internal static cStys mStysPrefHebrew_VT3 = new cStys( nPrefs.VT3Hebrew );
        #endregion

        #region Clear, CopyFrom, Dispose
        /// <summary>
        /// Keeps the array and its slot objects but clears each one, including spare slots past
        /// miStyCount. It then resets both counts, zeroes every paragraph factor, replaces the
        /// picture styles and restores the default compose formats. The factors stay zero until
        /// SetPrefsParaFact, SetParaFact or a loader sets them.
        /// </summary>
        public void Clear()
        {
            msDescription = "";
            if ( StyLength > 0 )
            {
                for( int i = 0; i < StyLength; i++ )
                    mSty[ i ].Clear();
            }
            miStyCount = 0;
            miStyAdd1 = 0;
            for( int i = 0; i <= miN_PARA_FACT; i++ )
                mfParaFact[ i ] = 0;

            mPicStyles = new cPicStyles();
            SetPrefsComposeFormat();
        }

        /// <summary>
        /// Grows the array when the source has more styles and copies each style into this
        /// instance's own slot objects through cSty.CopyFrom. The two sets therefore share no cSty
        /// instances. Slots past the source count are left as they are.
        /// </summary>
        internal void CopyFrom( cStys vSource, cUI vUI )
        {
            msDescription = vSource.msDescription;
            ReDimSty( vSource.miStyCount );
            for( int i = 0; i < vSource.miStyCount; i++ )
                mSty[ i ].CopyFrom( vSource.mSty[ i ] );
            miStyCount = vSource.miStyCount;
            miStyAdd1 = vSource.miStyAdd1;
            for( int i = 0; i <= miN_PARA_FACT; i++ )
                mfParaFact[ i ] = vSource.mfParaFact[ i ];
            mPicStyles.CopyFrom( vSource.mPicStyles, vUI );
            meComposeFormatWrdInf = vSource.meComposeFormatWrdInf;
            meComposeFormatPhrInf = vSource.meComposeFormatPhrInf;
            meComposeFormatWrdIpa = vSource.meComposeFormatWrdIpa;
            meComposeFormatPhrIpa = vSource.meComposeFormatPhrIpa;
        }

        /// <summary>
        /// Disposes every slot up to the array length, spares included, and nulls it, so the set
        /// must not be used for rendering afterwards.
        /// </summary>
        public void Dispose()
        {
            if( StyLength > 0 )
            {
                for( int i = 0; i < StyLength; i++ )
                {
                    mSty[ i ].Dispose();
                    mSty[ i ] = null;
                }
            }
            mPicStyles.Dispose();
        }
        #endregion

        #region HasReverse, HasRightToLeft_UNUSED
        /// <summary>
        /// Only main styles are checked; a reversed add style does not count.
        /// </summary>
        public bool HasReverse
        {
            get
            {
                for( int j = 0; j < miStyAdd1; j++ )
                {
                    if( mSty[ j ].mbReverse ) return true;
                }
                return false;
            }
        }
        
        internal bool HasRightToLeft_UNUSED
        {
            get
            {
                for( int j = 0; j < miStyAdd1; j++ )
                {
                    if( mSty[ j ].mbRightToLeft ) return true;
                }
                return false;
            }
        }
        #endregion

        #region StyLength, ReDimSty
        /// <summary>
        /// Physical slot count, 0 while mSty is null; not the number of styles in use.
        /// </summary>
        private int StyLength
        {
            get
            {
                if( mSty != null ) return mSty.Length;
                else return 0;
            }
        }

        /// <summary>
        /// Only grows the array and fills the new slots with fresh cSty objects. For example,
        /// length 5 and a request for 8 adds slots 5, 6 and 7, while a request for 3 changes
        /// nothing.
        /// </summary>
        private void ReDimSty( int viNewDim )
        {
            int iOldDim = StyLength;
            if( viNewDim > iOldDim )
            {
                Array.Resize<cSty>( ref mSty, viNewDim );
                for( int i = iOldDim; i < viNewDim; i++ ) mSty[ i ] = new cSty();
            }
        }
        #endregion

        #region Check, Shortcut
        /// <summary>
        /// Collects the names of style fonts the system cannot supply, and among them those listed
        /// in vsInstalled. It then optionally shows a single warning built from resource texts.
        /// </summary>
        private void CheckFonts( string vsInstalled, bool vbShowFontMissingMsg, cUI vUI )
        {
            string sMissingFonts = "", sMissingFontsInstalled = "";
            for( int iSty = 0; iSty < miStyCount; iSty++ )
            {
                bool fontMissing = true;
                try
                {
                    // Asks for a 12-point font of the style's family. When the returned font
                    // reports a different name, the system substituted another family, and the
                    // flag is set to false. Only a false flag puts the name on the missing list.
                    Font font = gV.NewSecureFont(mSty[iSty].msFontName, (Single)12.0);
                    if(string.Compare(font.Name, mSty[iSty].msFontName,StringComparison.OrdinalIgnoreCase) != 0)
                        fontMissing = false;
                    font.Dispose();
                }
                catch
                {
                    // A failure to create the font counts as missing as well.
                    fontMissing = false;
                }
                
                // A name already contained in the joined list text is not added again, so a font
                // used by several styles is reported once.
                if(!fontMissing && !sMissingFonts.Contains(mSty[iSty].msFontName))
                {
                    if( gV.StrHasContent( sMissingFonts ) ) sMissingFonts += ", ";
                    sMissingFonts += mSty[ iSty ].msFontName;
                    // vsInstalled holds font names each wrapped in "###" markers. Both sides are
                    // lower-cased, so a missing font found there is also recorded as one shipped
                    // with the installation.
                    if( vsInstalled.ToLower().Contains( ( "###" + mSty[iSty].msFontName + "###" ).ToLower() ) )
                    {
                        if( gV.StrHasContent( sMissingFontsInstalled ) ) sMissingFontsInstalled += ", ";
                        sMissingFontsInstalled += mSty[ iSty ].msFontName;
                    }
                }
            }
            // Nothing is shown unless the caller asks for it and at least one font is missing.
            if( !vbShowFontMissingMsg || string.IsNullOrEmpty( sMissingFonts ) ) return;
            string sMissingMessage = null;
            // A comma in the joined list means more than one font, which selects the plural
            // resource text; ~1 receives the list.
            if( gV.StrContains( sMissingFonts, ',' ) )
                sMissingMessage = gV.Tx( vUI.Res( 5519, "Ihr System stellt die Schriftarten ~1 nicht zur Verfügung." )
                                                + " ", sMissingFonts );
            else
                sMissingMessage = gV.Tx( vUI.Res( 5520, "Ihr System stellt die Schriftart ~1 nicht zur Verfügung." )
                                                + " ", sMissingFonts );
            // When some missing fonts were shipped with the installation, the message names the
            // install directory. If that list equals the full missing list, the font names are
            // left out of this sentence. Otherwise only the shipped ones are named.
            if( gV.StrHasContent( sMissingFontsInstalled ) )
            {
                if( gV.StrContains( sMissingFontsInstalled, ',' ) )
                {
                    if (sMissingFonts != sMissingFontsInstalled)
                        sMissingMessage += gV.Tx( 
                            vUI.Res( 5521,"Die Schriftarten ~1 sind aber zusammen mit dem+V+trainer installiert worden und befinden sich im Verzeichnis '~2'.")
                            , sMissingFontsInstalled, gM.mInstallInfo.AppDiryLocal() ) + "\r\n\r\n";
                    else
                        sMissingMessage += gV.Tx(
                            vUI.Res(5522, "Die Schriftarten sind aber zusammen mit dem+V+trainer installiert worden und befinden sich im Verzeichnis '~1'.")
                            , gM.mInstallInfo.AppDiryLocal()) + "\r\n\r\n";
                    sMissingMessage += vUI.Res( 5523, "Bitte fügen Sie diese Schriftarten den Schriftarten Ihrer Systemsteuerung hinzu, da sie sonst nicht angezeigt oder gedruckt werden können." );
                }
                    
                else
                {
                    if(sMissingFonts != sMissingFontsInstalled)
                        sMissingMessage += gV.Tx( 
                            vUI.Res( 5524,"Die Schriftart ~1 ist aber zusammen mit dem+V+trainer installiert worden und befindet sich im Verzeichnis '~2'." )
                            , sMissingFontsInstalled, gM.mInstallInfo.AppDiryLocal() ) + "\r\n\r\n";
                    else
                        sMissingMessage += gV.Tx(
                            vUI.Res(5525, "Die Schriftart ist aber zusammen mit dem+V+trainer installiert worden und befindet sich im Verzeichnis '~1'.")
                            , gM.mInstallInfo.AppDiryLocal()) + "\r\n\r\n";
                    sMissingMessage += vUI.Res( 5526, "Bitte fügen Sie diese Schriftart den Schriftarten Ihrer Systemsteuerung hinzu, da sie sonst nicht angezeigt oder gedruckt werden kann." );
                }
            }
            else
            {
                // No missing font was found in the installed list, so only the generic request to
                // add the font is appended.
                sMissingMessage += vUI.Res( 5527, "Bitte fügen Sie diese Schriftart den Schriftarten Ihrer Systemsteuerung hinzu, da sie sonst nicht korrekt angezeigt oder gedruckt werden kann." );
            }
            gM.OS.MsgBox( sMissingMessage, vUI.Res( 5528, "Fehler{{error}}" ), cOS.MessageBoxIcon.Warning );
        }
        #endregion

        #region HasShortcut, HasFontName, StyOfFontName, StyOfShortcut

        /// <summary>
        /// Exact, case-sensitive comparison over all styles. Add styles all use "+", so "+" always
        /// counts as taken once any add style exists.
        /// </summary>
        internal bool HasShortcut( string vsIShortcut )
        {
            for( int j = 0; j < miStyCount; j++ )
            {
                if( mSty[ j ].msShortcut == vsIShortcut ) return true;
            }
            return false;
        }
        
        internal bool HasFontName( string vsFontName )
        {
            return StyOfFontName( vsFontName ) != null;
        }

        /// <summary>
        /// Case-insensitive match over all styles, main and add; the first style in index order
        /// wins, and null means no style uses the font.
        /// </summary>
        internal cSty StyOfFontName( string vsFontName )
        {
            cSty style = null;
            vsFontName = vsFontName.ToLower();
            for( int j = 0; j < miStyCount; j++ )
            {
                if( string.Compare(mSty[j].msFontName,vsFontName,StringComparison.OrdinalIgnoreCase) == 0  )
                {
                    style = mSty[ j ];
                    break;
                }
            }
            return style;
        }

        /// <summary>
        /// Tries the names in array order and returns the style of the first name that has one.
        /// Null or empty names are skipped, and null is returned for an empty or null array.
        /// </summary>
        internal cSty StyOfFontNames( string[] vsFontName )
        {
            if( vsFontName == null || vsFontName.Length == 0 ) return null;

            cSty style = null;
            foreach( string fn in vsFontName )
            {
                if( !string.IsNullOrEmpty( fn ) )
                {
                    style = StyOfFontName( fn );
                    if( style != null )
                        break;
                }
            }
            return style;
        }

        /// <summary>
        /// Searches main and add styles and returns the first exact match. When nothing matches, it
        /// returns style 0 if asked, otherwise null. UnicodeOfVBits relies on the fallback, so a
        /// bit with an unknown shortcut renders in the standard style.
        /// </summary>
        internal cSty StyOfShortcut( string vsIShortcut, bool vbReturnStandardStyIfNotFound = false )
        {
            cSty sty = null;
            for( int j = 0; j < miStyCount; j++ )
            {
                if( mSty[ j ].msShortcut == vsIShortcut )
                {
                    sty = mSty[ j ];
                    break;
                }
            }
            if( sty != null ) return sty;
            if( vbReturnStandardStyIfNotFound )
                return mSty[ 0 ];
            else
                return null;
        }

        /// <summary>
        /// The standard style is by convention always at index 0.
        /// </summary>
        internal static int StyIndOfStandardSty()
        {
            return 0;
        }

        /// <summary>
        /// Unlike StyOfShortcut this only searches main styles, so add-style shortcuts such as "+"
        /// give viErrorVal.
        /// </summary>
        internal int StyIndOfShortcut( string vsShort, int viErrorVal = -1 )
        {
            int iSty = viErrorVal;
            for( int j = 0; j < miStyAdd1; j++ )
            {
                if( mSty[ j ].msShortcut == vsShort )
                {
                    iSty = j;
                    break;
                }
            }
            return iSty;
        }

        /// <summary>
        /// Reference comparison limited to main styles, so a copy with equal content, or an add
        /// style, yields viErrorVal.
        /// </summary>
        internal int StyIndOfSty( cSty vSty, int viErrorVal = -1 )
        {
            int iSty = viErrorVal;
            for( int j = 0; j < miStyAdd1; j++ )
            {
                if( mSty[ j ] == vSty ) // Instance comparison 
                {
                    iSty = j;
                    break;
                }
            }
            return iSty;
        }

        /// <summary>
        /// Add styles are addressed by offset from miStyAdd1. With 11 main styles, an enum value of
        /// 2 gives index 13. This assumes the add styles sit in the order of nStyAdd's values,
        /// which the SetPrefs methods build by their call order.
        /// </summary>
        internal int StyAddIndex( cVP.nStyAdd veType )
        {
            return miStyAdd1 + (int)veType;
        }

        /// <summary>
        /// Indexes the array directly without a count check.
        /// </summary>
        internal cSty StyAdd( cVP.nStyAdd veType )
        {
            return mSty[ miStyAdd1 + (int)veType ];
        }

        /// <summary>
        /// Picks a one-character shortcut for a new style. It tries the suggestion itself if it is
        /// a single character, then each letter or digit in the suggestion, then a to z, then 0 to
        /// 9, and gives "?" when all are taken. For example, with "0", "f", "i" and "u" in use, the
        /// suggestion "Fett" skips "f" and returns "e".
        /// </summary>
        internal string NewShortcut( string vsSuggest, string vsAllow )
        {
            string sUsedShortcuts = "";
            for( int j = 0; j < miStyCount; j++ )
            {
                // Shortcuts contained in vsAllow are left out of the used list, so they may be
                // handed out again.
                if( !vsAllow.Contains( mSty[ j ].msShortcut ) )
                {
                    sUsedShortcuts += mSty[ j ].msShortcut;
                }
            }
            // The suggestion is checked in lower case but returned as given; characters such as
            // "+" are accepted only on this path.
            if( vsSuggest.Length == 1 && !sUsedShortcuts.Contains( vsSuggest.ToLower() ) )
            {
                return vsSuggest;
            }
            else
            {
                if( gV.StrHasContent( vsSuggest ) )
                {
                    for( int i = 0; i < vsSuggest.Length; i++ )
                    {
                        char c = char.ToLower(vsSuggest[i]);
                        // Only ASCII letters, after lower-casing, and digits are accepted from a
                        // longer suggestion; other characters are skipped.
                        if( c.CompareTo( 'a' ) >= 0 && c.CompareTo( 'z' ) <= 0 || c.CompareTo( '0' ) >= 0 && c.CompareTo( '9' ) <= 0 )
                        {
                            if( !gV.StrContains( sUsedShortcuts, c ) )
                            {
                                return c.ToString();
                            }
                        }
                    }
                }
                for( int c = 'a'; c <= 'z'; c++ )
                {
                    if( !gV.StrContains( sUsedShortcuts, (char)c ) )
                    {
                        return ((char)c).ToString();
                    }
                }
                for( int c = '0'; c <= '9'; c++ )
                {
                    if( !gV.StrContains( sUsedShortcuts, (char)c ) )
                    {
                        return ((char)c).ToString();
                    }
                }
                return "?";
            }
        }
        #endregion

        #region DeleteSty, NewSty
        /// <summary>
        /// Shifts the later slots down one and puts a fresh cSty into the freed last slot, so the
        /// array length stays the same. Both counters then drop by one. An index at or past the
        /// last used slot leaves the set unchanged.
        /// </summary>
        internal void DeleteSty( int vjSty )
        {
            if( vjSty < miStyCount - 1 )
            {
                cSty styDel = mSty[ vjSty ];
                for( int i = vjSty; i <= miStyCount - 2; i++ )
                    mSty[ i ] = mSty[ i + 1 ];
                styDel.Dispose();
                mSty[ miStyCount - 1 ] = new cSty();
                miStyCount--;
                miStyAdd1--;
            }
        }

        /// <summary>
        /// Inserts a new style as the last main style, at index miStyAdd1, and shifts the add
        /// styles up one. Both counters grow by one. Starting from an empty set, main and add
        /// counts stay equal, so the SetPrefs methods simply append and restore miStyAdd1 at the
        /// end. Example: with 11 main and 11 add styles the new style goes to index 11, and the old
        /// add styles move to 12 through 22.
        /// </summary>
        public cSty NewSty( cSty vCopyFromSty, string vsStyleName, string vsShortcut , bool vbCreateShortcut )
        {
            ReDimSty( miStyCount + 1 );
            // Moves add styles up from the top down, so no slot is overwritten before it has been
            // moved.
            for( int i = miStyCount - 1; i >= miStyAdd1; i-- )
                mSty[ i + 1 ] = mSty[ i ];
            miStyCount++;
            miStyAdd1++;
            cSty sty = new cSty();
            // The style is a new object in both branches, so the template passed in can be changed
            // and reused for the next call, as the SetPrefs methods do with sty0.
            if( vCopyFromSty != null )
            {
                sty.CopyFrom( vCopyFromSty );
            }
            else
            {
                sty.Clear();
            }
            sty.msStyleName = vsStyleName;
            // The shortcut is derived from the style name only when asked; otherwise vsShortcut is
            // used even when it is empty or already taken.
            sty.msShortcut = vbCreateShortcut ? NewShortcut( vsStyleName, "" ) : vsShortcut;
            mSty[ miStyAdd1 - 1 ] = sty;
            return sty;
        }
        #endregion

        #region StyInd, Sty
        /// <summary>
        /// Valid means inside the used slots, main and add styles together.
        /// </summary>
        internal bool IsValidStyInd( int vjSty )
        {
            return vjSty >= 0 && vjSty < miStyCount;
        }

        /// <summary>
        /// Maps any out-of-range index to 0, the standard style, and does not report an error.
        /// </summary>
        public int ValidStyInd( int vjSty )
        {
            if( !IsValidStyInd( vjSty ) ) return 0;
            else return vjSty;
        }

        internal cSty ValidSty( int vjSty )
        {
            return mSty[ ValidStyInd( vjSty ) ];
        }

        /// <summary>
        /// Valid here means a main-style index only, below miStyAdd1.
        /// </summary>
        internal bool IsValidStyMainInd( int vjSty )
        {
            return vjSty >= 0 && vjSty < miStyAdd1;
        }

        internal int ValidStyMainInd( int vjSty )
        {
            if( !IsValidStyMainInd( vjSty ) ) return 0;
            else return vjSty;
        }

        internal cSty ValidStyMain( int vjSty )
        {
            return mSty[ ValidStyMainInd( vjSty ) ];
        }
        #endregion

        #region StyToFont..., Ptr
        /// <summary>
        /// Integer overload: viIScaleAdd shifts the size by whole steps of the size table, as
        /// computed by the public StyToFontSize.
        /// </summary>
        public Font StyToFontForControl( int vjSty, int viIScaleAdd, bool vbTreatSuperSubScript, short vhCharSet = 0 )
        {
            return gV.NewSecureFont( mSty[ vjSty ].msFontName, (float)StyToFontSize( vjSty, viIScaleAdd, vbTreatSuperSubScript ), mSty[ vjSty ].ToFontStyle(), GraphicsUnit.Point, vhCharSet );
        }

        /// <summary>
        /// Float overload: takes the unscaled size of the style and multiplies it by vfSizeFac, so
        /// the result can fall between table steps. The literal 0 selects the integer StyToFontSize
        /// overload.
        /// </summary>
        internal Font StyToFontForControl( int vjSty, float vfSizeFac, bool vbTreatSuperSubScript, short vhCharSet = 0 )
        {
            return gV.NewSecureFont( mSty[ vjSty ].msFontName, (float)StyToFontSize( vjSty, 0, vbTreatSuperSubScript ) * vfSizeFac, mSty[ vjSty ].ToFontStyle(), GraphicsUnit.Point, vhCharSet );
        }

        internal Font StyToFontForControl_UNUSED( int vjSty, float vfBasicSize )
        {
            if( vjSty == 0 )
                return gV.NewSecureFont( mSty[ vjSty ].msFontName, vfBasicSize, mSty[ vjSty ].ToFontStyle() );
            else
                return gV.NewSecureFont( mSty[ vjSty ].msFontName, (float)StyToFontSize( vjSty, vfBasicSize, true ), mSty[ vjSty ].ToFontStyle() );
        }
        
        internal Font StyToFontForPaint_UNUSED( int vjSty, int viIScaleAdd, bool vbTreatSuperSubScript, short vhCharSet = 0 )
        {
            return gV.NewSecureFont( mSty[ vjSty ].msFontName, (float)StyToFontSize( vjSty, viIScaleAdd, vbTreatSuperSubScript ), mSty[ vjSty ].ToFontStyle(), GraphicsUnit.Point, vhCharSet );
        }

        internal Font StyToFontForPaint_UNUSED( int vjSty, float vfSizeFac, bool vbTreatSuperSubScript, short vhCharSet = 0 )
        {
            return gV.NewSecureFont( mSty[ vjSty ].msFontName, (float)StyToFontSize( vjSty, 0, vbTreatSuperSubScript ) * vfSizeFac, mSty[ vjSty ].ToFontStyle(), GraphicsUnit.Point, vhCharSet );
        }

        /// <summary>
        /// Style 0 gets vfBasicSize as its size unchanged. The other styles are placed relative to
        /// it by their step offset, and superscript or subscript is always shrunk here.
        /// </summary>
        internal Font StyToFontForPaint( int vjSty, float vfBasicSize )
        {
            if( vjSty == 0 )
                return gV.NewSecureFont( mSty[ vjSty ].msFontName, vfBasicSize, mSty[ vjSty ].ToFontStyle() );
            else
                return gV.NewSecureFont( mSty[ vjSty ].msFontName, (float)StyToFontSize( vjSty, vfBasicSize, true ), mSty[ vjSty ].ToFontStyle() );
        }

        /// <summary>
        /// Sizes are counted in steps of the size table. Style 0's mfSize is an absolute size;
        /// every other style's mfSize is a step offset from it, and viScaleAdd adds further steps.
        /// For example, if style 0's size sits at step 6, a style with mfSize -2 and a viScaleAdd
        /// of 1 ends at step 5.
        /// </summary>
        public float StyToFontSize( int vjSty, int viScaleAdd, bool vbTreatSuperSubScript )
        {
            int iSizeIndAdd = gM.mFontSizes.IndexOfSize(mSty[0].mfSize) + viScaleAdd;
            // Convert.ToInt32 rounds a fractional offset to the nearest step.
            if( vjSty > 0 ) iSizeIndAdd += Convert.ToInt32( mSty[ vjSty ].mfSize );
            if( vbTreatSuperSubScript )
            {
                if( mSty[ vjSty ].mbSuperScript || mSty[ vjSty ].mbSubScript )
                {
                    // Superscript and subscript take two thirds of the computed size, which
                    // SizeOfSize then maps back onto a size from the table.
                    return gM.mFontSizes.SizeOfSize(gM.mFontSizes.Size(iSizeIndAdd) * ( 2f / 3f ));
                }
            }
            return gM.mFontSizes.Size( iSizeIndAdd );
        }

        /// <summary>
        /// Same step arithmetic as above, but the base is the caller's vfBasicSize instead of style
        /// 0's size, and there is no extra scale step.
        /// </summary>
        private float StyToFontSize( int vjSty, float vfBasicSize, bool vbTreatSuperSubScript )
        {
            int iSizeIndAdd = gM.mFontSizes.IndexOfSize( vfBasicSize );
            if( vjSty > 0 ) iSizeIndAdd += Convert.ToInt32( mSty[ vjSty ].mfSize );
            if( vbTreatSuperSubScript )
            {
                if( mSty[ vjSty ].mbSuperScript || mSty[ vjSty ].mbSubScript )
                {
                    return gM.mFontSizes.SizeOfSize(gM.mFontSizes.Size( iSizeIndAdd ) * ( 2f / 3f ));
                }
            }
            return gM.mFontSizes.Size( iSizeIndAdd );
        }
        #endregion

        #region Save
        /// <summary>
        /// Layout: description, style count, miStyAdd1, the used styles, the factor count, factors
        /// 1 to 8, picture styles, then the four compose formats. Both Load methods depend on this
        /// order. Spare slots are not written.
        /// </summary>
        internal void Save( cDataWriter vDwr )
        {
            vDwr.Write( msDescription );
            vDwr.Write( miStyCount );
            vDwr.Write( miStyAdd1 );
            for( int i = 0; i < miStyCount; i++ )
            {
                mSty[ i ].Save( vDwr );
            }
            // The count is written so readers can skip any factors beyond their own slots.
            vDwr.Write( miN_PARA_FACT );
            for( int i = 1; i <= miN_PARA_FACT; i++ )
                vDwr.Write( mfParaFact[ i ] );

            mPicStyles.Save( vDwr );
            vDwr.Write( (int)meComposeFormatWrdInf );
            vDwr.Write( (int)meComposeFormatPhrInf );
            vDwr.Write( (int)meComposeFormatWrdIpa );
            vDwr.Write( (int)meComposeFormatPhrIpa );
        }
        #endregion

        #region Load
        /// <summary>
        /// Reads the layout that Save(cDataWriter) writes, with no version checks. Factors past the
        /// eighth are read and discarded, which keeps the reader positioned on the picture styles.
        /// </summary>
        internal void Load( cBinaryReader vBrd )
        {
            msDescription = vBrd.ReadString();
            miStyCount = vBrd.ReadInt32();
            miStyAdd1 = vBrd.ReadInt32();
            // The array is sized exactly to the count, so the set has no spare slots after
            // loading; the loop below then replaces every slot.
            mSty = new cSty[ miStyCount ];
            ReDimSty( miStyCount );
            for( int i = 0; i < miStyCount; i++ )
            {
                mSty[ i ] = new cSty( (cDataReader)vBrd );
            }
            int nParaFact = vBrd.ReadInt32();
            for( int i = 1; i <= nParaFact; i++ )
            {
                float fValue = vBrd.ReadSingle();
                if( i <= miN_PARA_FACT )
                    mfParaFact[ i ] = fValue;
            }
            mPicStyles.Load( (cDataReader)vBrd );
            // If reading the compose formats fails, for example because the data ends early, the
            // defaults are used instead of failing the load.
            try
            {
                meComposeFormatWrdInf = (nComposeFormat)vBrd.ReadInt32();
                meComposeFormatPhrInf = (nComposeFormat)vBrd.ReadInt32();
                meComposeFormatWrdIpa = (nComposeFormat)vBrd.ReadInt32();
                meComposeFormatPhrIpa = (nComposeFormat)vBrd.ReadInt32();
            }
            catch
            {
                SetPrefsComposeFormat();
            }
        }
        #endregion

        #region Save, Load
        /// <summary>
        /// Resolves the styles file for the given location and user, then saves to its path.
        /// </summary>
        internal int Save( cInstallInfo vInstallInfo, cFile.nLocation veLocation, cUI vUI, User.cUser vUser = null )
        {
            cFile fileUser = vInstallInfo.File( veLocation, cFile.nType.Stys, vUser, true );
            return Save( fileUser.Pth, vUI );
        }

        /// <summary>
        /// Writes through cSecureSave to its SavePth, and FinishAndDispose then completes or
        /// abandons the save according to any recorded exception. Returns 0 on success and -1 when
        /// writing threw. The writer is closed in finally before FinishAndDispose runs.
        /// </summary>
        internal int Save( string vsPth, cUI vUI )
        {
            int iErr = -1;
            cSecureSave secureSave = new cSecureSave( vsPth );
            cDataWriter dwr = null;
            try
            {
                dwr = gM.Data.CreateDataWriter( secureSave.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6 );
                Save( dwr );
                iErr = 0;
            }
            catch( Exception exc )
            {
                secureSave.Exception( exc );
            }
            finally
            {
                cData.SecureClose( dwr );
            }
            secureSave.FinishAndDispose( vUI, false );
            return iErr;
        }

        /// <summary>
        /// A found file is loaded. Without a file, the defaults are set when vbSetPrefsIfNotFound
        /// is true, and otherwise the set is emptied.
        /// </summary>
        internal void Load( cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, User.cUser vUser = null )
        {
            cFile file = vInstallInfo.File( cFile.nType.Stys, vUser );
            if( file.Found )
                Load( vInstallInfo.meVersion, vbSetPrefsIfNotFound, file.Pth, false, vUI );
            else if( vbSetPrefsIfNotFound )
                SetPrefs();
            else
                Clear();
        }

        /// <summary>
        /// Reads a VT2 styles file. With vbOnlyProps the stored styles only overwrite existing
        /// styles that have the same shortcut and name, and the header values are read just to move
        /// past them. Returns 0 on success and -1 on failure.
        /// </summary>
        internal int LoadVT2( string vsPth, bool vbOnlyProps )
        {
            if( !gM.AssertTrue( true ) ) return 0;
            int iErr = -1;
            cInput inp = null;
            try
            {
                if( !vbOnlyProps ) Clear();
                inp = gM.OS.CreateInput( vsPth );
                inp.ReadInt(); // vok version
                inp.ReadInt(); // vstyle version
                int iStyAdd1 = 0;
                int iStyCount = 0;
                if( vbOnlyProps )
                {
                    inp.ReadStrWithoutRestore();
                    int iStyCountTemp = inp.ReadInt();
                    inp.ReadSho(); // miStyAdd1
                    inp.ReadStrWithoutRestore();
                    iStyCount = iStyCountTemp;
                }
                else
                {
                    // The description string is read with ReadStrAndRestore, while the string
                    // after the counts goes through ReadStrWithoutRestore and is discarded.
                    msDescription = inp.ReadStrAndRestore();
                    int iStyCountTemp = inp.ReadInt();
                    iStyAdd1 = inp.ReadInt();
                    inp.ReadStrWithoutRestore();
                    iStyCount = iStyCountTemp;
                }
                // Styles are numbered from 1 in this format. In full mode each one is appended
                // through NewSty, so the set grows as it is read.
                for( int j = 1; j <= iStyCount; j++ )
                {
                    if( vbOnlyProps )
                    {
                        cSty sty = new cSty();
                        sty.LoadVT2( inp );
                        for( int j2 = 0; j2 < miStyCount; j2++ )
                        {
                            if( mSty[ j2 ].msShortcut == sty.msShortcut &&
                                    mSty[ j2 ].msStyleName == sty.msStyleName )
                            {
                                // The matched slot is replaced by the newly read object, not
                                // copied into, so references held elsewhere to the old style no
                                // longer point into the set.
                                mSty[ j2 ] = sty;
                                break;
                            }
                        }
                    }
                    else
                    {
                        cSty sty = NewSty( null, "", "", false );
                        sty.LoadVT2( inp );
                    }
                }
                // The file stores miStyAdd1 counted from 1; a stored 12 means 11 main styles.
                if( !vbOnlyProps ) miStyAdd1 = iStyAdd1 - 1;
                // VT2 files carry seven factors in slots 1 to 7, and the eighth is set by
                // UpgradeToV40020 in finally.
                for( short i = 1; i <= miN_PARA_FACT_V2; i++ )
                {
                    mfParaFact[ i ] = inp.ReadSng();
                }
                iErr = 0;
            }
            catch( Exception exc )
            {
                gM.ErrorMsg( gM.nErrorLevel.High, exc, vsPth, "" );
                iErr = -1;
            }
            finally
            {
                cInput.Close( inp );
                // The upgrade steps run in finally, so they also run after a failed read. In
                // props-only mode the V3 and 40011 steps are skipped, but 40020 and 40027 still
                // apply.
                if( !vbOnlyProps )
                {
                    UpgradeToV3();
                    UpgradeToV40011();
                }
                UpgradeToV40020();
                UpgradeToV40027();
            }
            return iErr;
        }

        /// <summary>
        /// Reads only the first string of a styles file, which Save writes as the description. V1
        /// and V2 files are rejected, and a missing file gives "" without an error message.
        /// </summary>
        internal static string LoadDescription( gM.nVersion veVersion, string vsPth, cUI vUI )
        {
            if( veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2 )
            {
                gM.UnexpectedCase( "" );
                return "";
            }
            if( !gIO.FileExists( vsPth ) ) return ""; // no need to report error, it's a different matter

            string sDescription = null;
            cDataReader dr = null;
            try
            {
                dr = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.InferFromVersion );
                // VersionError reports the problem itself; returning "" here still closes the
                // reader in finally.
                if( dr.VersionError( true, vUI ) ) return "";
                sDescription = dr.ReadString();
            }
            catch( Exception exc )
            {
                gM.ErrorMsg( gM.nErrorLevel.High, exc, vsPth, "" );
                sDescription = "";
            }
            finally
            {
                cData.SecureClose( dr );
            }
            return sDescription;
        }

        /// <summary>
        /// Copies each user style into the style of this set that has the same shortcut and name;
        /// user styles without a match are ignored and no style is added. The factors, picture
        /// styles and compose formats are taken from the user set unconditionally.
        /// </summary>
        internal void OverlayProps( cStys vStysUser, cUI vUI )
        {
            for( int j2 = 0; j2 < vStysUser.miStyCount; j2++ )
            {
                cSty styUser = vStysUser.mSty[ j2 ];
                for( int j = 0; j < miStyCount; j++ )
                {
                    if( mSty[ j ].msShortcut == styUser.msShortcut &&
                            mSty[ j ].msStyleName == styUser.msStyleName )
                    {
                        mSty[ j ].CopyFrom( styUser );
                        break;
                    }
                }
            }
            for( int i = 1; i <= miN_PARA_FACT; i++ )
                mfParaFact[ i ] = vStysUser.mfParaFact[ i ];

            mPicStyles.CopyFrom( vStysUser.mPicStyles, vUI );
            meComposeFormatWrdInf = vStysUser.meComposeFormatWrdInf;
            meComposeFormatPhrInf = vStysUser.meComposeFormatPhrInf;
            meComposeFormatWrdIpa = vStysUser.meComposeFormatWrdIpa;
            meComposeFormatPhrIpa = vStysUser.meComposeFormatPhrIpa;
        }

        /// <summary>
        /// Reads a binary styles file of any version from 3 on, branching on the file version for
        /// each part, and ends with the upgrade steps for older files. Returns 0 once the main
        /// parts have been read and -1 otherwise. A missing file with vbSetPrefsIfNotFound sets the
        /// defaults and still returns -1.
        /// </summary>
        internal int Load( gM.nVersion veVersion, bool vbSetPrefsIfNotFound, string vsPth, bool vbOnlyProps, cUI vUI )
        {
            int iErr = -1;
            if( vbSetPrefsIfNotFound && !gIO.FileExists( vsPth ) )
            {
                SetPrefs();
                return iErr;
            }
            // In props-only mode the current styles are kept, and matching styles from the file
            // replace them slot by slot as in LoadVT2.
            if( !vbOnlyProps ) Clear();
            cDataReader dr = null;
            try
            {
                dr = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.InferFromVersion );
                // A version problem was already reported by the reader; the set stays cleared, or
                // unchanged in props-only mode.
                if( dr.VersionError( true, vUI ) ) return iErr;
                int nStyCount = 0;
                int iStyAdd1 = 0;
                if( vbOnlyProps )
                {
                    dr.ReadString();
                    nStyCount = dr.ReadInt32();
                    dr.ReadInt32();
                }
                else
                {
                    msDescription = dr.ReadString();
                    nStyCount = dr.ReadInt32();
                    iStyAdd1 = dr.ReadInt32();
                }
                for( int j = 1; j <= nStyCount; j++ )
                {
                    if( vbOnlyProps )
                    {
                        cSty sty = new cSty();
                        sty.Load( dr );
                        for( int j2 = 0; j2 < miStyCount; j2++ )
                        {
                            if( mSty[ j2 ].msShortcut == sty.msShortcut &&
                                    mSty[ j2 ].msStyleName == sty.msStyleName )
                            {
                                mSty[ j2 ] = sty;
                                break;
                            }
                        }
                    }
                    else
                    {
                        NewSty( null, "", "", false ).Load( dr );
                    }
                }
                // Unlike the VT1 and VT2 formats, this format stores miStyAdd1 counted from 0.
                if( !vbOnlyProps ) miStyAdd1 = iStyAdd1;
                int nParaFact = 0;
                // Files before 40020 carry seven factors and no count; later files store the count
                // first, and factors past the eighth are read but dropped.
                if( dr.FileVersion < 40020 )
                    nParaFact = miN_PARA_FACT_V40019;
                else
                    nParaFact = dr.ReadInt32();

                for( int j = 1; j <= nParaFact; j++ )
                {
                    float fValue = dr.ReadSingle();
                    if( j <= miN_PARA_FACT )
                        mfParaFact[ j ] = fValue;
                }
                // Picture styles: defaults before 30020, a text form before 40102, the binary form
                // from 40102 on.
                if( dr.FileVersion < 30020 )
                    mPicStyles.SetPrefs();
                else if( dr.FileVersion < 40102 )
                    mPicStyles.FromStringV( veVersion, dr.ReadString(), vUI );
                else
                    mPicStyles.Load( dr );

                // Success is recorded before the optional compose-format block, so a failure in
                // there still returns 0.
                iErr = 0;
                // Files before 40011 have no compose formats, and the defaults are set instead;
                // newer files fall back to the defaults if reading fails.
                if( dr.FileVersion < 40011 )
                    UpgradeToV40011();
                else
                {
                    try
                    {
                        meComposeFormatWrdInf = (nComposeFormat)dr.ReadInt32();
                        meComposeFormatPhrInf = (nComposeFormat)dr.ReadInt32();
                        meComposeFormatWrdIpa = (nComposeFormat)dr.ReadInt32();
                        meComposeFormatPhrIpa = (nComposeFormat)dr.ReadInt32();
                    }
                    catch
                    {
                        SetPrefsComposeFormat();
                    }
                }
                // Each later upgrade runs only for files older than the version that introduced
                // it.
                if( dr.FileVersion < 40020 )
                    UpgradeToV40020();
                if( dr.FileVersion < 40027 )
                    UpgradeToV40027();
            }
            catch( Exception exc )
            {
                gM.ErrorMsg( gM.nErrorLevel.High, exc, vsPth, "" );
            }
            finally
            {
                cData.SecureClose( dr );
            }
            return iErr;
        }

        /// <summary>
        /// Reads the VT1 layout into a cleared set and runs every upgrade step from V2 on in order.
        /// CheckFonts is called with the message turned off.
        /// </summary>
        internal void LoadVT1( cInput vInput, cUI vUI )
        {
            if( !gM.AssertTrue( true ) ) return;
            Clear();
            int nStyCount = vInput.ReadInt();
            int iStyAdd1 = vInput.ReadInt();
            for( int j = 0; j < nStyCount; j++ )
            {
                NewSty( null, "", "", false ).LoadVT1( vInput );
            }
            // miStyAdd1 is counted from 1 in this format as well.
            miStyAdd1 = iStyAdd1 - 1;
            // Order matters: UpgradeToV2 turns absolute sizes into step offsets and appends the
            // VT2 add styles, and UpgradeToV3 then remaps their colours and appends the IPA style.
            UpgradeToV2();
            UpgradeToV3();
            UpgradeToV40011();
            UpgradeToV40020();
            UpgradeToV40027();
            CheckFonts( gM.mInstallInfo.msInstFonts, false, vUI );
        }

        /// <summary>
        /// Fills the set from VT2 table rows. The counts come from the caller, with miStyAdd1
        /// counted from 1, and the factors come from a string. If anything throws, the error is
        /// shown and the user's stored styles are loaded in place of the table, falling back to the
        /// defaults when the user has none.
        /// </summary>
        internal void LoadVT2( DataTable vdtabStys, int viNSty, int viStyAdd1, string vsParaFact, User.cUser vUser, cUI vUI )
        {
            if( !gM.AssertTrue( true ) ) return;
            try
            {
                Clear();
                foreach( DataRow dr in vdtabStys.Rows )
                {
                    NewSty( null, "", "", false ).LoadVT2( dr );
                }
                // The caller's count replaces the number of rows actually appended.
                miStyCount = viNSty;
                miStyAdd1 = viStyAdd1 - 1;
                CheckFonts( gM.mInstallInfo.msInstFonts, false, vUI );
                // Seven factors are parsed one after another out of vsParaFact.
                cBoxedString str = new cBoxedString( vsParaFact );
                for( short j = 1; j <= miN_PARA_FACT_V2; j++ )
                    mfParaFact[j] = gV2.NextValSngVT2( str );
                UpgradeToV3();
                UpgradeToV40011();
                UpgradeToV40020();
                UpgradeToV40027();
            }
            catch( Exception exc )
            {
                gM.ErrorMsg( gM.nErrorLevel.High, exc, "", "" );
                Load( vUI, gM.mInstallInfo, true, vUser );
            }
        }

        /// <summary>
        /// Fills the set from VT4 table rows and a factor string, then applies the upgrades for the
        /// given file version. A failure falls back to the user's stored styles, as in LoadVT2. The
        /// compose formats are passed in, not read from the rows.
        /// </summary>
        internal void LoadVT4( gM.nVersion veVersion, DataTable vdtabStys, int viNSty, int viStyAdd1, string vsParaFact, 
            string vsPicStyles, nComposeFormat veComposeFormatWrdInf, nComposeFormat veComposeFormatPhrInf, 
            nComposeFormat veComposeFormatWrdIpa, nComposeFormat veComposeFormatPhrIpa, bool vbShowFontMissingMsg, int viFileVersion, User.cUser vUser, cUI vUI )
        {
            try
            {
                Clear();
                foreach( DataRow dr in vdtabStys.Rows )
                {
                    NewSty( null, "", "", false ).LoadVT4( veVersion, dr, viFileVersion );
                }
                miStyCount = viNSty;
                // Counted from 0 here, unlike the VT2 table form.
                miStyAdd1 = viStyAdd1;
                CheckFonts( gM.mInstallInfo.msInstFonts, vbShowFontMissingMsg, vUI );
                int nParaFact = 0;
                if( viFileVersion < 40020 )
                    nParaFact = miN_PARA_FACT_V40019;
                else
                    nParaFact = miN_PARA_FACT;

                // The factor string is split on '/', the same separator that ParaFactSum writes;
                // seven values are read before version 40020 and eight from then on.
                gV.cSplit splParaFact = new gV.cSplit( vsParaFact, '/' );
                for( int j = 1; j <= nParaFact; j++ )
                    mfParaFact[ j ] = splParaFact.NextDataSng();
                cSty.UpdateColumns( vdtabStys, viFileVersion );
                if( viFileVersion < 30020 )
                    mPicStyles.SetPrefs();
                else
                    mPicStyles.FromStringV( veVersion, vsPicStyles, vUI );
                // This path expects data older than 40102, from which the binary layout is used.
                gM.AssertTrue( viFileVersion < 40102 );
                meComposeFormatWrdInf = veComposeFormatWrdInf;
                meComposeFormatPhrInf = veComposeFormatPhrInf;
                meComposeFormatWrdIpa = veComposeFormatWrdIpa;
                meComposeFormatPhrIpa = veComposeFormatPhrIpa;
                if( viFileVersion < 40020 )
                    UpgradeToV40020();
                if( viFileVersion < 40027 )
                    UpgradeToV40027();
            }
            catch( Exception exc )
            {
                gM.ErrorMsg( gM.nErrorLevel.High, exc, "", "" );
                Load( vUI, gM.mInstallInfo, true, vUser );
            }
        }
        #endregion

        #region ParaFactSum
        /// <summary>
        /// Joins factors 1 to 8, each followed by '/', so the text ends with a trailing slash and
        /// holds eight separators in all.
        /// </summary>
        internal string ParaFactSum
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for( short j = 1; j <= miN_PARA_FACT; j++ )
                {
                    sb.Append( gV.DataStr( mfParaFact[ j ] ) ).Append( '/' );
                }
                return sb.ToString();
            }
        }
        #endregion

        #region VocEntryOfVocCapt
        /// <summary>
        /// Wraps a caption in a one-line entry, with all text in the given style's shortcut, and
        /// returns the entry's text serialisation. The temporary entry is disposed before
        /// returning.
        /// </summary>
        internal string VocEntryOfVocCapt( string vsCapt, int viDefaultSty )
        {
            cVEntry ve = new cVEntry( 1 );
            cVBits vBits = new cVBits( vsCapt, mSty[ viDefaultSty ].msShortcut );
            ve.BuildAddWrd( cVLin.nType.Normal, null, vBits );
            string s = ve.ToStringV( true );
            ve.Dispose();
            return s;
        }
        #endregion

        #region ..VocCapt
        /// <summary>
        /// Caption for a single bit sequence, including its media paths when it has no bits, with
        /// no line hiding and no info additions.
        /// </summary>
        public string VocCapt( cVBits vVBits, cVMeds vVMeds, cIsoLang vIsoLang = null, gV.nTriState vtriStartFromSort = gV.nTriState.UseDefault, bool vbAllowOldGreekAccents = true )
        {
            string s = UnicodeOfVBits( vIsoLang, vVBits, vVMeds, vtriStartFromSort, true, null, false, false );
            return VocCaptResult( s, vIsoLang, vbAllowOldGreekAccents );
        }

        /// <summary>
        /// Builds a one-line caption for a whole entry. Each line is shown or hidden according to
        /// its type and the vVocCapt options. Separators between lines and the line contents are
        /// converted to Unicode, and info additions are appended in the compose format that belongs
        /// to the line. An empty entry gives "", whereas an entry whose lines are all hidden gives
        /// ten dashes through VocCaptResult.
        /// </summary>
        internal string VocCapt( cVEntry vVEntry, cIsoLang vIsoLang, cVocCapt vVocCapt, gV.nTriState vtriStartFromSort = gV.nTriState.UseDefault, bool vbAllowOldGreekAccents = true )
        {
            if( vVEntry.IsEmpty ) return "";
            StringBuilder ret = new StringBuilder();
            cBoxedBoolean bFirstIsPhr = new cBoxedBoolean( false );
            foreach( cVLin vLin in vVEntry.mVLins )
            {
                bool bHideLin = false;
                // Normal lines always show. Form lines hide only with nForm.Hide. Comment lines
                // show only with ShowAll, and general comments hide only with nComment.Hide.
                switch( vLin.meType )
                {
                    case cVLin.nType.Normal:
                        break;
                    case cVLin.nType.Form:
                        bHideLin = ( vVocCapt.meForm == cVocCapt.nForm.Hide );
                        break;
                    case cVLin.nType.Comment:
                        bHideLin = vVocCapt.meComment != cVocCapt.nComment.ShowAll;
                        break;
                    case cVLin.nType.GeneralComment:
                        bHideLin = ( vVocCapt.meComment == cVocCapt.nComment.Hide );
                        break;
                    default:
                        gM.UnexpectedCase( "" );
                        break;
                }
                if( !bHideLin )
                {
                    // Once some text exists, a phrase line ends the caption when there are no
                    // caption options or phrases are hidden; a phrase line as the very first
                    // content is still shown.
                    if( vLin.IsPhr && ret.Length > 0 )
                    {
                        if( vVocCapt == null ) break;
                        else if( vVocCapt.mePhr == cVocCapt.nPhr.Hide ) break;
                    }
                    bool bIsFirstVLin = vLin == vVEntry.FirstVLin;
                    // Nothing has been produced yet, so separators at the start are dropped
                    // instead of yielding a caption that begins with " - ".
                    bool bIgnoreLeadingPar = ret.Length == 0;
                    bool bIgnoreLeadingTab = ret.Length == 0;
                    // The first line has no separator before it; every later shown line is
                    // preceded by its own separator bits.
                    if( !bIsFirstVLin )
                        ret.Append( UnicodeOfVBits( vIsoLang, vLin.mSep, null, vtriStartFromSort, bIsFirstVLin, vVocCapt, bIgnoreLeadingPar, bIgnoreLeadingTab ) );
                    ret.Append( UnicodeOfVBits( vIsoLang, vLin.mCont, vLin.mVMeds, vtriStartFromSort, bIsFirstVLin, vVocCapt, bIgnoreLeadingPar, bIgnoreLeadingTab ) );
                    if( vVocCapt.meAddInf != cVocCapt.nAddInf.Hide && vLin.mVAdds.HasInf )
                    {
                        cStys.nComposeFormat eFormat = ComposeFormatInf( vLin.IsPhr );
                        string sOpen = null, sClose = null;
                        // Bracks and LfBracks wrap the info in " (...)"; any other format puts two
                        // spaces before it and nothing after.
                        if( eFormat == cStys.nComposeFormat.Bracks || eFormat == cStys.nComposeFormat.LfBracks )
                        {
                            sOpen = " (";
                            sClose = ")";
                        }
                        else
                        {
                            sOpen = "  ";
                            sClose = "";
                        }
                        ret.Append( sOpen );
                        cVAddType addType = vLin.mVAdds.TypeInf;
                        foreach( cVAddElem addElem in addType.mElems )
                        {
                            // Between info elements the stored separator is used with its
                            // paragraph marks removed. If nothing is left, "; " in style "0" is
                            // used instead, so elements never run together.
                            if( addElem != addType.FirstElem )
                            {
                                cVBits vBits = new cVBits( addElem.mSep );
                                vBits.RemoveSpecials( cVBit.nSpecial.Par );
                                if( vBits.IsEmpty ) vBits.AddOrAppendText( "; ", "0", -1 );
                                ret.Append( UnicodeOfVBits( vIsoLang, vBits, null, gV.nTriState.False, false, vVocCapt, false, false ) );
                            }
                            ret.Append( UnicodeOfVBits( vIsoLang, addElem.mCont, addElem.mVMeds, gV.nTriState.False, false, vVocCapt, false, false ) );
                            // With ShowFirst only the first info element is shown.
                            if( vVocCapt.meAddInf == cVocCapt.nAddInf.ShowFirst ) break;
                        }
                        ret.Append( sClose );
                    }
                    // With phrases set to ShowFirst, the caption ends right after the first phrase
                    // line that has been added.
                    if( vVocCapt.mePhr == cVocCapt.nPhr.ShowFirst && vLin.IsPhr && ret.Length > 0 )
                        break;
                }
            }
            return VocCaptResult( ret.ToString(), vIsoLang, vbAllowOldGreekAccents );
        }

        /// <summary>
        /// Strips Greek accents when they are not allowed and either the language is old Greek or
        /// style 0 uses the font family IsBwGrk_ checks. An empty result becomes ten dashes, so
        /// callers never receive an empty caption.
        /// </summary>
        private string VocCaptResult( string vsCapt, cIsoLang vIsoLang, bool vbAllowOldGreekAccents )
        {
            if( !vbAllowOldGreekAccents && ( vIsoLang != null && vIsoLang.IsOldGreek || ( mSty[ 0 ] != null && mSty[ 0 ].IsBwGrk_ ) ) )
            {
                vsCapt = cTheoFonts.NoGreekAccents( vsCapt );
            }
            if( string.IsNullOrEmpty( vsCapt ) )
            {
                return new string( '-', 10 );
            }
            else return vsCapt;
        }
        #endregion

        #region ..UnicodeOfVBits
        /// <summary>
        /// Converts bits with no media, no line options and no leading-separator skipping, starting
        /// at the sort marker unless told otherwise.
        /// </summary>
        internal string UnicodeOfVBits( cIsoLang vIsoLang, cVBits vVBits, gV.nTriState vtriStartFromSort = gV.nTriState.UseDefault )
        {
            return UnicodeOfVBits( vIsoLang, vVBits, null, vtriStartFromSort, true, null, false, false );
        }

        /// <summary>
        /// Converts one bit sequence to plain Unicode text. Each bit takes its style from its
        /// shortcut, text is converted per style font, paragraph, line-feed and tab marks all
        /// become " - ", and hidden styles contribute nothing.
        /// </summary>
        private string UnicodeOfVBits( cIsoLang vIsoLang, cVBits vVBits, cVMeds vVMeds, gV.nTriState vtriStartFromSort, 
                                       bool vbIsFirstVLin, cVocCapt vVocCapt, bool vbIgnoreLeadingPar, bool vbIgnoreLeadingTab )
        {
            // Without bits the caption shows media paths. Only the first media type that has
            // elements, checked as picture, video, then text, is listed, for example "[a.jpg;
            // b.jpg]". Without media the result is "".
            if( vVBits.IsEmpty )
            {
                if( vVMeds == null ) return "";
                // display media file path names
                StringBuilder sb = new StringBuilder();
                foreach( gM.nMT nType in new gM.nMT[]{ gM.nMT.Pic, gM.nMT.Vid, gM.nMT.Txt } )
                {
                    if( !vVMeds.Type( nType ).IsEmpty )
                    {
                        if( sb.Length == 0 ) sb.Append( "[" );
                        cVMedType vType = vVMeds.Type( nType );
                        for( int j = 0; j < vType.ElemCount; j++ )
                        {
                            // Inside the brackets sb.Length exceeds 1 once the first path has been
                            // appended, so "; " only goes between paths.
                            if( sb.Length > 1 ) sb.Append( "; " );
                            sb.Append( vType.Elem( j ).msText );
                        }
                        break;
                    }
                }
                if( sb.Length > 0 ) sb.Append( "]" );
                return sb.ToString();
            }
            StringBuilder ret = new StringBuilder();
            int i = 0;
            // For the first line, unless told not to, output begins at the first sort marker. When
            // there is none, IndexOfFirst gives a negative value and Math.Max turns it into 0, the
            // start of the bits.
            if( vbIsFirstVLin && ( vtriStartFromSort == gV.nTriState.True || vtriStartFromSort == gV.nTriState.UseDefault ) )
            {
                i = Math.Max( vVBits.IndexOfFirst( cVBit.nSpecial.Sort ), 0 );
            }
            for( int k = i; k < vVBits.BitCount; k++ )
            {
                cVBit bit = vVBits.mVBits[ k ];
                cSty sty = StyOfShortcut( bit.msStySC, true );
                // The hidden check comes before the switch, so separators carrying a hidden style
                // are dropped as well.
                if( sty.mbHidden ) continue;
                switch( bit.meSpecial )
                {
                    case cVBit.nSpecial.Sort:
                        continue;
                    case cVBit.nSpecial.None:
                        ret.Append( UnicodeOfVBit( vIsoLang, sty, bit.msText ) );
                        break;
                    case cVBit.nSpecial.Par:
                    case cVBit.nSpecial.Lf:
                        // A leading paragraph or line-feed mark is skipped only while nothing has
                        // been written; later marks become " - ".
                        if( vbIgnoreLeadingPar && ret.Length == 0 ) continue;
                        ret.Append( " - " );
                        break;
                    case cVBit.nSpecial.Tab:
                        if( vbIgnoreLeadingTab && ret.Length == 0 ) continue;
                        ret.Append( " - " );
                        break;
                    default:
                        gM.UnexpectedCase( "" );
                        break;
                }
            }
            return ret.ToString();
        }
        #endregion

        #region UnicodeOfVBit
        /// <summary>
        /// Converts text written in a legacy non-Unicode font to Unicode, chosen by the style's
        /// lower-cased font name. Chinese tone markers become digits, Esperanto replacements apply
        /// only to Esperanto text, and Greek and Hebrew go through the converters in cTheoFonts.
        /// Fonts not listed, and the Arabic ones, pass through unchanged.
        /// </summary>
        internal string UnicodeOfVBit( cIsoLang vIsoLang, cSty vLastSty, string vsICapt )
        {
            string sFontName = vLastSty.msFontName.ToLower();
            switch (sFontName)
            {
                // Chinese
                case msFONT_ZHO_4KEY_COURIER_LCASE:
                case msFONT_ZHO_4KEY_TIMES_ROMAN_LCASE:
                    vsICapt = UnicodeOfVBitTreatPinyin( vsICapt );
                    break;

                // Esperanto
                case msFONT_EPO_ARIEL_SUDEURO_LCASE:
                case msFONT_EPO_PUBLIKA_LCASE:
                case msFONT_EPO_TIMES_SUDEURO_LCASE:
                    // These fonts are converted only when the language is known to be Esperanto;
                    // otherwise the text is kept as typed.
                    if( vIsoLang == null || !vIsoLang.IsEsperanto ) break;
                    string sSrch = "æÆøØ¶¦¼¬þÞýÝ";
                    vsICapt = UnicodeOfVBitReplace2( vsICapt, sSrch,
                        "cxCxgxGxhxHxjxJxsxSxuxUx" );
                    break;

                // Greek
                case msFONT_GRC_BWGRKL_LCASE:
                case msFONT_GRC_BWGRKI_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfBwGrk( vsICapt );
                    break;
                case msFONT_GRC_SGREEK_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfSGreek( vsICapt );
                    break;
                case msFONT_GRC_GRIECH2_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfGriech2( vsICapt );
                    break;
                case msFONT_GRC_GREEK_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfGreek( vsICapt );
                    break;

                // Hebrew
                case msFONT_HBO_BWHEBB_LCASE:
                case msFONT_HBO_BWHEBL_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfBwHeb( vsICapt );
                    break;
                case msFONT_HBO_SHEBREW_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfSHebrew( vsICapt );
                    break;
                case msFONT_HBO_SHALOM_OLD_STYLE_LCASE:
                    vsICapt = cTheoFonts.UnicodeOfShalomOldStyle(vsICapt);
                    break;

                // Arabic
                case msFONT_ARA_COURIER_BEYRUT_LCASE:
                    break;
                case msFONT_ARA_OI_BEYRUT_LCASE:
                    break;
                case msFONT_ARA_TIMES_BEYRUT_ROMAN_LCASE:
                    break;

                case msFONT_HBO_DAVID:
                    break;

            }
            return vsICapt;
        }

        /// <summary>
        /// Rewrites tone markers in space-separated tokens as trailing digits: '&lt;' becomes 1,
        /// '&gt;' 2, '[' 3 and ']' 4, and the last marker in a token wins. Markers are removed from
        /// the text. The digit is kept only when the vowel count, with markers that follow an odd
        /// count also counted, is at most two.
        /// </summary>
        private static string UnicodeOfVBitTreatPinyin( string vsPinyin )
        {
            string[] r = vsPinyin.Split(new char[]{' '});
            if ( r == null || r.Length == 0 ) return "";

            StringBuilder sb = new StringBuilder();
            foreach( string s in r )
            {
                int vowelCount = 0;
                string digit = "";
                StringBuilder sbSyll = new StringBuilder();
                foreach( char c in s )
                {
                    // Example: "ma<" counts a as 1, then '<' counts after an odd total, giving 2,
                    // so the result is "ma1". "ni<hao<" reaches 4 and becomes "nihao" with no
                    // digit. "hao<" stays at 2, because the '<' follows an even count, and gives
                    // "hao1".
                    if( vowelCount % 2 == 0 ) // vowel count before '<>[]'
                    {
                        if( gV.StrContains( "aeiouü", char.ToLower( c ) ) )
                            vowelCount++;
                    }
                    else
                    {
                        if( gV.StrContains( "aeiouü<>[]", char.ToLower( c ) ) )
                            vowelCount++;
                    }
                    switch( c )
                    {
                        case '<':
                            digit = "1";
                            break;
                        case '>':
                            digit = "2";
                            break;
                        case '[':
                            digit = "3";
                            break;
                        case ']':
                            digit = "4";
                            break;
                        default:
                            sbSyll.Append( c );
                            break;
                    }
                }
                // Empty tokens from repeated spaces produce no text, so the output never holds
                // double spaces.
                if( sbSyll.Length > 0 )
                {
                    if( sb.Length > 0 ) sb.Append( " " );
                    sb.Append( sbSyll.ToString() );
                    if( vowelCount <= 2 ) sb.Append( digit ); // single syllables and diphthongs 
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces each character found in vsFind with the character at the same position in
        /// vsReplace, one for one; vsReplace must be at least as long as vsFind.
        /// </summary>
        private static string UnicodeOfVBitReplace1( string vsICapt, string vsFind, string vsReplace )
        {
            StringBuilder ret = new StringBuilder();
            string sCaptSour = vsICapt;
            for( int i = 0; i < sCaptSour.Length; i++ )
            {
                char c = sCaptSour[ i ];
                int iInd = vsFind.IndexOf( c );
                if( iInd >= 0 )
                    ret.Append( vsReplace[ iInd ] );
                else
                    ret.Append( c );
            }
            return ret.ToString();
        }

        /// <summary>
        /// Replaces each character found in vsSrchEsp with the two-character slot at twice its
        /// position in vsReplEsp, trimmed. For example, search "ab" with slots "x y " maps 'a' to
        /// "x" and 'b' to "y", so a slot padded with a space gives a single character.
        /// </summary>
        private static string UnicodeOfVBitReplace2( string vsICapt, string vsSrchEsp, string vsReplEsp )
        {
            StringBuilder ret = new StringBuilder();
            string sCaptSour = vsICapt;
            for( int i = 0; i < sCaptSour.Length; i++ )
            {
                char c = sCaptSour[ i ];
                int iInd = vsSrchEsp.IndexOf( c );
                if( iInd >= 0 )
                    ret.Append( vsReplEsp.Substring( iInd * 2, 2 ).Trim() );
                else
                    ret.Append( c );
            }
            return ret.ToString();
        }
        #endregion

        #region NonUnicodeFonts
        /// <summary>
        /// Returns the legacy font list for the language, checked in the order old Greek, old
        /// Hebrew, Esperanto, Chinese, Arabic, and null for any other language. vIsoLang must not
        /// be null.
        /// </summary>
        internal static string[] NonUnicodeFonts( cIsoLang vIsoLang )
        {
            if( vIsoLang.IsOldGreek ) return msFONTS_GRC;
            if( vIsoLang.IsOldHebrew ) return msFONTS_HBO;
            if( vIsoLang.IsEsperanto ) return msFONTS_EPO;
            if( vIsoLang.IsChinese ) return msFONTS_ZHO;
            if( vIsoLang.IsArabic ) return msFONTS_ARA;
            return null;
        }
        #endregion

        #region UpgradeToV..
        /// <summary>
        /// Converts a VT1 set to VT2. All seven factors become 1 and style 0 gets the VT2 shortcut.
        /// The absolute sizes of the other styles turn into step offsets from style 0, and the old
        /// add styles are dropped in favour of copies of the VT2 preset's add styles.
        /// </summary>
        private void UpgradeToV2()
        {
            for( int i = 1; i <= miN_PARA_FACT_V2; i++ ) mfParaFact[ i ] = 1;
            mSty[ 0 ].msShortcut = msSF_STY_0_VT2;
            if( miStyCount > 1)
            {
                for( int iSty = 1; iSty < miStyCount; iSty++ )
                {
                    // For example, if style 0 is at step 6 and a style's size is at step 4, that
                    // style's mfSize becomes -2, the offset StyToFontSize expects.
                    mSty[ iSty ].mfSize = ( gM.mFontSizes.IndexOfSize( mSty[ iSty ].mfSize ) - gM.mFontSizes.IndexOfSize( mSty[ 0 ].mfSize ) );
                }
            }
            // Cutting the count to the main count drops the old add styles. NewSty then appends
            // each preset add style after the main styles, because both counters are equal, and
            // the saved miStyAdd1 is restored afterwards.
            miStyCount = miStyAdd1;
            int iStyAdd1 = miStyAdd1;
            cStys stys = mStysPref_VT2;
            for( int iSty = 0; iSty < stys.miStyCount; iSty++ )
            {
                if( iSty >= stys.miStyAdd1 )
                {
                    cSty styAdd = stys.mSty[ iSty ];
                    NewSty( styAdd, styAdd.msStyleName, styAdd.msShortcut, false );
                }
            }
            miStyAdd1 = iStyAdd1;
        }

        /// <summary>
        /// Brings a VT2 set to V3. A set that is the unchanged VT2 preset, or made only of styles
        /// from it, is replaced by the current defaults. Otherwise old palette colours are
        /// remapped, the auto-delete flags are derived from italics, an IPA style is appended, the
        /// picture styles are reset, and right-to-left is copied from reverse.
        /// </summary>
        private void UpgradeToV3( bool vbAllowSetPrefs = true )
        {
            if( vbAllowSetPrefs )
            {
                // Both comparisons limit themselves to VT2 members of each style, so values added
                // later do not prevent the match.
                if( IsEqualTo( cStys.mStysPref_VT2, true ) )
                {
                    SetPrefs();
                    return;
                }
                else if( IsEqualToSubsetOf( cStys.mStysPref_VT2, true ) )
                {
                    SetPrefs();
                    return;
                }
            }
            for( int j = 0; j < miStyCount; j++ )
            {
                Color col = mSty[ j ].moColor;
                // Main and add styles have different colour tables; a colour not in the table
                // concerned keeps its value.
                if( j < miStyAdd1 )
                {
                    if( cColors.RGBIsEqual( col, cStys.moCOL_RED_VT2 ) )
                    {
                        col = cStys.moCOL_RED;
                    }
                    else if( cColors.RGBIsEqual( col, cStys.moCOL_BLUE_VT2 ) )
                    {
                        col = cStys.moCOL_BLUE;
                    }
                    else if( cColors.RGBIsEqual( col, cStys.moCOL_DARK_BLUE_VT2 ) )
                    {
                        col = cStys.moCOL_DARK_BLUE;
                    }
                }
                else
                {
                    if( cColors.RGBIsEqual( col, cStys.moCOL_PHR_VT2 ) )
                    {
                        col = cStys.moCOL_PHR;
                    }
                    else if( cColors.RGBIsEqual( col, cStys.moCOL_RIG_VT2 ) )
                    {
                        col = cStys.moCOL_RIG;
                    }
                    else if( cColors.RGBIsEqual( col, cStys.moCOL_WRO_VT2 ) )
                    {
                        col = cStys.moCOL_WRO;
                    }
                    else if( cColors.RGBIsEqual( col, cStys.moCOL_INF_VT2 ) )
                    {
                        col = cStys.moCOL_INF;
                    }
                }
                mSty[ j ].moColor = col;
            }
            mSty[ 0 ].msShortcut = msSF_STY_0_VT2;

            // Derives the four auto-delete flags from italics only when the main styles mix italic
            // and non-italic. If all or none are italic the flags are left alone, since italics
            // tell nothing apart in that case.
            bool bItalicFound = false, bItalicNotFound = false;
            for( int iSty = 0; iSty < miStyAdd1; iSty++ )
            {
                if( mSty[ iSty ].mbItalic )
                {
                    bItalicFound = true;
                }
                else
                {
                    bItalicNotFound = true;
                }
            }
            if( bItalicFound && bItalicNotFound )
            {
                for( int iSty = 0; iSty < miStyAdd1; iSty++ )
                {
                    cSty sty = mSty[ iSty ];
                    bool bTemp = sty.mbItalic;
                    sty.mbAutoRigDel = bTemp;
                    sty.mbAutoPuzDel = bTemp;
                    sty.mbAutoAudDel = bTemp;
                    sty.mbAutoPhoDel = bTemp;
                }
            }
            // The IPA style goes to index miStyCount, after the existing add styles and outside
            // the main range, so miStyAdd1 stays unchanged.
            ReDimSty( miStyCount + 1 );
            cSty styIpa = new cSty();
            styIpa.Clear();
            styIpa.msStyleName = msSTYADD_NAME_IPA;
            styIpa.msShortcut = "+";
            styIpa.msFontName = "Arial";
            styIpa.mfSize = 0;
            styIpa.moColor = moCOL_IPA;
            styIpa.SetFixStyle( cSty.nFixStyleType.Color, true );
            mSty[ miStyCount ] = styIpa;
            miStyCount++;
            mPicStyles.SetPrefs();
            for( int j = 0; j < miStyAdd1; j++ )
            {
                mSty[ j ].mbRightToLeft = mSty[ j ].mbReverse;
            }
        }

        /// <summary>
        /// Files before 40011 had no compose formats, so the defaults are set.
        /// </summary>
        private void UpgradeToV40011()
        {
            SetPrefsComposeFormat();
        }

        /// <summary>
        /// Fills the eighth factor that older data lacks with the same value the presets use.
        /// </summary>
        private void UpgradeToV40020()
        {
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );
        }

        /// <summary>
        /// Adjusts the media-path add style only while it still has exactly the old preset values:
        /// size -2 not fixed, a clear colour that is fixed, and the media colour type. It then
        /// fixes the size and unfixes the colour; a style the user has changed is left alone.
        /// </summary>
        private void UpgradeToV40027()
        {
            cSty styMed = StyAdd( cVP.nStyAdd.MedFile );
            if( styMed == null )
                gM.UnexpectedCase( "" );
            else
            {
                if( styMed.mfSize == -2 &&
                    !styMed.GetFixStyle( cSty.nFixStyleType.Size ) &&
                    styMed.moColor == cColors.ClearColor() &&
                    styMed.GetFixStyle( cSty.nFixStyleType.Color ) &&
                    styMed.meColorType == cSty.nColorType.AddMed )
                {
                    styMed.SetFixStyle( cSty.nFixStyleType.Size, true );
                    styMed.SetFixStyle( cSty.nFixStyleType.Color, false );
                }
            }
        }
        #endregion

        #region SetAutoText
        /// <summary>
        /// Only main styles are found by shortcut here; an unknown shortcut is ignored.
        /// </summary>
        internal void SetAutoText( string vsShortcut, bool vbAutoRigDel, bool vbAutoPuzDel, bool vbAutoAudDel, bool vbAutoPhoDel )
        {
            int iSty = StyIndOfShortcut( vsShortcut, -1 );
            if( iSty >= 0 )
            {
                mSty[ iSty ].SetAutoText( vbAutoRigDel, vbAutoPuzDel, vbAutoAudDel, vbAutoPhoDel );
            }
        }
        #endregion

        #region SetPrefs..
        /// <summary>
        /// Builds the current default set: 11 main styles and 11 add styles, with the factors,
        /// picture styles and compose formats reset to their defaults. The order of the add styles
        /// must match the nStyAdd offsets used by StyAdd.
        /// </summary>
        public void SetPrefs()
        {
            Clear();
            msDescription = "Standard-Einstellung: Schriftstile für Arial fett, kursiv, unterstrichen, rot und blau. Sätze sind blau und etwas kleiner als Vokabeln.";
            cSty sty0 = new cSty();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            sty0.moColor = moCOL_BLACK;
            sty0.mbBold = false;
            sty0.mbItalic = false;
            sty0.mbUnderline = false;
            sty0.mbStrikeOut = false;
            sty0.mbSuperScript = false;
            sty0.mbSubScript = false;
            sty0.mbHidden = false;
            sty0.mbReverse = false;
            sty0.SetAutoText( false, false, false, false );
            sty0.mbRightToLeft = false;
            sty0.ClearFixStyle();

            // normal style
            cSty styT = NewSty( sty0, "Text normal", "0", false );
            styT.mfSize = 14;
            styT.meColorType = cSty.nColorType.TextNormal;
            // text with various special style attributes
            cSty styF = NewSty( sty0, "Text fett", "f", false );
            styF.mbBold = true;
            styF.meColorType = cSty.nColorType.TextBold;
            cSty styI = NewSty( sty0, "Text kursiv", "i", false );
            styI.mbItalic = true;
            styI.meColorType = cSty.nColorType.TextItalic;
            cSty styU = NewSty( sty0, "Text unterstrichen", "u", false );
            styU.mbUnderline = true;
            styU.meColorType = cSty.nColorType.TextUnderline;
            cSty styG = NewSty( sty0, "Grammatik normal", "k", false );
            styG.mbItalic = true;
            styG.moColor = moCOL_GRAMMAR;
            styG.meColorType = cSty.nColorType.GrammarNormal;
            styG.SetAutoText( true, true, true, true );
            cSty styB = NewSty( sty0, "Grammatik fett", "g", false );
            styB.mbItalic = true;
            styB.mbBold = true;
            styB.moColor = moCOL_GRAMMAR;
            styB.meColorType = cSty.nColorType.GrammarBold;
            styB.SetAutoText( true, true, true, true );
            cSty styN = NewSty( sty0, "Grammatik unterstrichen", "v", false );
            styN.mbItalic = true;
            styN.mbUnderline = true;
            styN.moColor = moCOL_GRAMMAR;
            styN.meColorType = cSty.nColorType.GrammarUnderline;
            styN.SetAutoText( true, true, true, true );

            cSty styR = NewSty( sty0, "Text rot", "r", false );
            styR.moColor = moCOL_RED;
            styR.meColorType = cSty.nColorType.TextRed;
            cSty styL = NewSty( sty0, "Text blau", "b", false );
            styL.moColor = moCOL_BLUE;
            styL.meColorType = cSty.nColorType.TextBlue;
            cSty sty2 = NewSty( sty0, "Text blau fett", "c", false );
            sty2.moColor = moCOL_BLUE;
            sty2.meColorType = cSty.nColorType.TextBlue;
            sty2.mbBold = true;
            cSty sty3 = NewSty( sty0, "Text blau unterstrichen", "d", false );
            sty3.moColor = moCOL_BLUE;
            sty3.meColorType = cSty.nColorType.TextBlue;
            sty3.mbUnderline = true;
            // Remembered after the last main style: with 11 main styles this is 10, and the final
            // assignment below restores miStyAdd1 to 11 after the add styles were appended.
            int iStyAdd1 = miStyCount - 1;
            // The template is cleared before the add styles, so none of the text attributes above
            // carry over; only font and size are set again.
            sty0.Clear();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            // Every add style gets the shortcut "+", so lookups by shortcut cannot tell them
            // apart; StyAdd addresses them by position instead.
            NewSty( sty0, msSTYADD_NAME_WRD, "+", false ).meColorType = cSty.nColorType.AddWrd;
            cSty stySen = NewSty( sty0, msSTYADD_NAME_PHR, "+", false );
            stySen.mfSize = -2;
            stySen.SetFixStyle( cSty.nFixStyleType.Size, true );
            stySen.moColor = moCOL_PHR;
            stySen.meColorType = cSty.nColorType.AddPhr;
            stySen.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styLcn = NewSty( sty0, msSTYADD_NAME_GAP, "+", false );
            styLcn.meColorType = cSty.nColorType.AddGap;
            NewSty( sty0, msSTYADD_NAME_GIV, "+", false ).meColorType = cSty.nColorType.AddGiv;
            cSty styCor = NewSty( sty0, msSTYADD_NAME_RIG, "+", false );
            styCor.meColorType = cSty.nColorType.AddRig;
            styCor.moColor = moCOL_RIG;
            styCor.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styWro = NewSty( sty0, msSTYADD_NAME_WRO, "+", false );
            styWro.meColorType = cSty.nColorType.AddWro;
            styWro.moColor = moCOL_WRO;
            styWro.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styInf = NewSty( sty0, msSTYADD_NAME_INF, "+", false );
            styInf.meColorType = cSty.nColorType.AddInf;
            styInf.moColor = moCOL_INF;
            styInf.SetFixStyle( cSty.nFixStyleType.Color, true );
            NewSty( sty0, msSTYADD_NAME_PUZ, "+", false ).meColorType = cSty.nColorType.AddPuz;
            NewSty( sty0, msSTYADD_NAME_SEP, "+", false ).meColorType = cSty.nColorType.AddSep;
            cSty sty7 = NewSty( sty0, msSTYADD_NAME_MED, "+", false ); 
            sty7.meColorType = cSty.nColorType.AddMed;
            sty7.mfSize = -2;
            sty7.SetFixStyle( cSty.nFixStyleType.Size, true );
            cSty styIpa = NewSty( sty0, msSTYADD_NAME_IPA, "+", false );
            styIpa.moColor = moCOL_IPA;
            styIpa.meColorType = cSty.nColorType.AddIpa;
            styIpa.SetFixStyle( cSty.nFixStyleType.Color, true );
            miStyAdd1 = iStyAdd1 + 1;

            SetPrefsParaFact( false );
            SetPrefsPicStyles();
            SetPrefsComposeFormat();
        }

        /// <summary>
        /// Default set for old Greek material: ten main styles and the eleven add styles. The Greek
        /// styles use a legacy Greek font one size step above style 0, and all factors except
        /// training are set to 1.3.
        /// </summary>
        internal void SetPrefsGreek()
        {
            Clear();
            msDescription = "";
            cSty sty0 = new cSty();
            sty0.Clear();
            sty0.msStyleName = "";
            sty0.msShortcut = "";
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            sty0.moColor = moCOL_BLACK;
            sty0.mbBold = false;
            sty0.mbItalic = false;
            sty0.mbUnderline = false;
            sty0.mbStrikeOut = false;
            sty0.mbSuperScript = false;
            sty0.mbSubScript = false;
            sty0.mbHidden = false;
            sty0.mbReverse = false;
            sty0.SetAutoText( false, false, false, false );
            sty0.mbRightToLeft = false;
            sty0.ClearFixStyle();

            cSty styT = NewSty( sty0, "Deutsch: Stichwort", "0", false );
            styT.mfSize = 12;
            styT.mbBold = true;
            styT.meColorType = cSty.nColorType.TextNormal;
            cSty styG = NewSty( sty0, "Deutsch: Grammatik", "g", false );
            styG.mbItalic = true;
            styG.SetAutoText( true, true, true, true );
            styG.meColorType = cSty.nColorType.GrammarNormal;
            cSty styV = NewSty( sty0, "Deutsch: Vers", "x", false );
            styV.moColor = moCOL_DARK_BLUE;
            styV.meColorType = cSty.nColorType.TextDarkBlue;
            cSty styP = NewSty( sty0, "Deutsch: Vers +", "y", false );
            styP.moColor = moCOL_BLUE;
            styP.meColorType = cSty.nColorType.TextBlue;
            cSty styK = NewSty( sty0, "Deutsch: Vers kursiv", "k", false );
            styK.moColor = moCOL_DARK_BLUE;
            styK.meColorType = cSty.nColorType.TextDarkBlue;
            styK.mbItalic = true;
            cSty styJ = NewSty( sty0, "Deutsch: Vers kursiv +", "l", false );
            styJ.moColor = moCOL_BLUE;
            styJ.meColorType = cSty.nColorType.TextBlue;
            styJ.mbItalic = true;
            // Bible references sit one step smaller than style 0 and have all auto-delete flags
            // set.
            cSty styA = NewSty( sty0, "Bibelstelle", "b", false );
            styA.mfSize = -1;
            styA.moColor = moCOL_BIBLE_VERSE;
            styA.meColorType = cSty.nColorType.TextGreen;
            styA.SetAutoText( true, true, true, true );

            cSty sreg = NewSty(sty0, "Griechisch: Stichwort", "s", false);
            sreg.msFontName = msFONT_GRC_BWGRKL;
            sreg.mfSize = 1;
            sreg.mbBold = true;
            sreg.meColorType = cSty.nColorType.TextNormal;
            cSty sv = NewSty(sty0, "Griechisch: Vers", "v", false);
            sv.msFontName = msFONT_GRC_BWGRKL;
            sv.mfSize = 1;
            sv.moColor = moCOL_DARK_BLUE;
            sv.meColorType = cSty.nColorType.TextDarkBlue;
            cSty svp = NewSty(sty0, "Griechisch: Vers +", "w", false);
            svp.msFontName = msFONT_GRC_BWGRKL;
            svp.mfSize = 1;
            svp.moColor = moCOL_BLUE;
            svp.meColorType = cSty.nColorType.TextBlue;

            int iStyAdd1 = miStyCount - 1;
            sty0.Clear();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            NewSty(sty0, msSTYADD_NAME_WRD, "+", false).meColorType = cSty.nColorType.AddWrd;
            NewSty(sty0, msSTYADD_NAME_PHR, "+", false).meColorType = cSty.nColorType.AddPhr;
            NewSty(sty0, msSTYADD_NAME_GAP, "+", false).meColorType = cSty.nColorType.AddGap;
            NewSty(sty0, msSTYADD_NAME_GIV, "+", false).meColorType = cSty.nColorType.AddGiv;
            cSty styCor = NewSty(sty0, msSTYADD_NAME_RIG, "+", false);
            styCor.meColorType = cSty.nColorType.AddRig;
            styCor.moColor = moCOL_RIG;
            styCor.SetFixStyle(cSty.nFixStyleType.Color, true);
            cSty styWro = NewSty(sty0, msSTYADD_NAME_WRO, "+", false);
            styWro.meColorType = cSty.nColorType.AddWro;
            styWro.moColor = moCOL_WRO;
            styWro.SetFixStyle(cSty.nFixStyleType.Color, true);
            cSty styInf = NewSty(sty0, msSTYADD_NAME_INF, "+", false);
            styInf.meColorType = cSty.nColorType.AddInf;
            styInf.moColor = moCOL_INF;
            styInf.SetFixStyle(cSty.nFixStyleType.Color, true);
            styInf.mbBold = false;
            styInf.SetFixStyle(cSty.nFixStyleType.Bold, true);
            NewSty(sty0, msSTYADD_NAME_PUZ, "+", false).meColorType = cSty.nColorType.AddPuz;
            NewSty(sty0, msSTYADD_NAME_SEP, "+", false).meColorType = cSty.nColorType.AddSep;
            cSty sty7 = NewSty(sty0, msSTYADD_NAME_MED, "+", false);
            sty7.meColorType = cSty.nColorType.AddMed;
            sty7.mfSize = -2;
            sty7.SetFixStyle(cSty.nFixStyleType.Size, true);
            cSty styIpa = NewSty(sty0, msSTYADD_NAME_IPA, "+", false);
            styIpa.meColorType = cSty.nColorType.AddIpa;
            styIpa.moColor = moCOL_IPA;
            styIpa.SetFixStyle(cSty.nFixStyleType.Color, true);
            miStyAdd1 = iStyAdd1 + 1;

            SetParaFact( cStys.nParaFactType.Edit, 1.3f );
            SetParaFact( cStys.nParaFactType.Training, 2f );
            SetParaFact( cStys.nParaFactType.Connect, 1.3f );
            SetParaFact( cStys.nParaFactType.MemoCross, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCard, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintList, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCross, 1.3f );
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );

            SetPrefsComposeFormat();
        }

        /// <summary>
        /// Default set for old Hebrew material, built like the Greek set. Its Hebrew styles use a
        /// legacy Hebrew font four steps larger, and both reverse and right-to-left are set.
        /// </summary>
        internal void SetPrefsHebrew()
        {
            cSty sty0 = new cSty();
            Clear();
            msDescription = "";
            sty0.Clear();
            sty0.msStyleName = "";
            sty0.msShortcut = "";
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            sty0.moColor = moCOL_BLACK;
            sty0.mbBold = false;
            sty0.mbItalic = false;
            sty0.mbUnderline = false;
            sty0.mbStrikeOut = false;
            sty0.mbSuperScript = false;
            sty0.mbSubScript = false;
            sty0.mbHidden = false;
            sty0.mbReverse = false;
            sty0.SetAutoText( false, false, false, false );
            sty0.mbRightToLeft = false;
            sty0.ClearFixStyle();

            cSty styT = NewSty( sty0, "Deutsch: Stichwort", "0", false );
            styT.mfSize = 12;
            styT.mbBold = true;
            styT.meColorType = cSty.nColorType.TextNormal;
            cSty styG = NewSty( sty0, "Deutsch: Grammatik", "g", false );
            styG.mbItalic = true;
            styG.SetAutoText( true, true, true, true );
            styG.meColorType = cSty.nColorType.GrammarNormal;
            cSty styV = NewSty( sty0, "Deutsch: Vers", "x", false );
            styV.moColor = moCOL_DARK_BLUE;
            styV.meColorType = cSty.nColorType.TextDarkBlue;
            cSty styP = NewSty( sty0, "Deutsch: Vers +", "y", false );
            styP.moColor = moCOL_BLUE;
            styP.meColorType = cSty.nColorType.TextBlue;
            cSty styK = NewSty( sty0, "Deutsch: Vers kursiv", "k", false );
            styK.moColor = moCOL_DARK_BLUE;
            styK.meColorType = cSty.nColorType.TextDarkBlue;
            styK.mbItalic = true;
            cSty styJ = NewSty( sty0, "Deutsch: Vers kursiv +", "l", false );
            styJ.moColor = moCOL_BLUE;
            styJ.meColorType = cSty.nColorType.TextBlue;
            styJ.mbItalic = true;
            cSty styA = NewSty( sty0, "Bibelstelle", "b", false );
            styA.mfSize = -1;
            styA.moColor = moCOL_BIBLE_VERSE;
            styA.meColorType = cSty.nColorType.TextGreen;
            styA.SetAutoText( true, true, true, true );

            cSty sreg = NewSty( sty0, "Hebräisch: Stichwort", "s", false );
            sreg.meColorType = cSty.nColorType.TextNormal;
            sreg.msFontName = msFONT_HBO_BWHEBB;
            sreg.mfSize = 4;
            sreg.mbReverse = true;
            sreg.mbRightToLeft = true;
            cSty sv = NewSty( sty0, "Hebräisch: Vers", "v", false );
            sv.msFontName = msFONT_HBO_BWHEBB;
            sv.mfSize = 4;
            sv.moColor = moCOL_DARK_BLUE;
            sv.meColorType = cSty.nColorType.TextDarkBlue;
            sv.mbReverse = true;
            sv.mbRightToLeft = true;
            cSty svp = NewSty( sty0, "Hebräisch: Vers +", "w", false );
            svp.msFontName = msFONT_HBO_BWHEBB;
            svp.mfSize = 4;
            svp.moColor = moCOL_BLUE;
            svp.meColorType = cSty.nColorType.TextBlue;
            svp.mbReverse = true;
            svp.mbRightToLeft = true;

            int iStyAdd1 = miStyCount - 1;
            sty0.Clear();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            NewSty( sty0, msSTYADD_NAME_WRD, "+", false ).meColorType = cSty.nColorType.AddWrd;
            NewSty( sty0, msSTYADD_NAME_PHR, "+", false ).meColorType = cSty.nColorType.AddPhr;
            NewSty( sty0, msSTYADD_NAME_GAP, "+", false ).meColorType = cSty.nColorType.AddGap;
            NewSty( sty0, msSTYADD_NAME_GIV, "+", false ).meColorType = cSty.nColorType.AddGiv;
            cSty styCor = NewSty( sty0, msSTYADD_NAME_RIG, "+", false );
            styCor.meColorType = cSty.nColorType.AddRig;
            styCor.moColor = moCOL_RIG;
            styCor.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styWro = NewSty( sty0, msSTYADD_NAME_WRO, "+", false );
            styWro.meColorType = cSty.nColorType.AddWro;
            styWro.moColor = moCOL_WRO;
            styWro.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styInf = NewSty( sty0, msSTYADD_NAME_INF, "+", false );
            styInf.meColorType = cSty.nColorType.AddInf;
            styInf.moColor = moCOL_INF;
            styInf.SetFixStyle( cSty.nFixStyleType.Color, true );
            styInf.mbBold = false;
            styInf.SetFixStyle( cSty.nFixStyleType.Bold, true );
            NewSty( sty0, msSTYADD_NAME_PUZ, "+", false ).meColorType = cSty.nColorType.AddPuz;
            NewSty( sty0, msSTYADD_NAME_SEP, "+", false ).meColorType = cSty.nColorType.AddSep;
            cSty sty7 = NewSty( sty0, msSTYADD_NAME_MED, "+", false );
            sty7.meColorType = cSty.nColorType.AddMed;
            sty7.mfSize = -2;
            sty7.SetFixStyle( cSty.nFixStyleType.Size, true );
            cSty sty8 = NewSty( sty0, msSTYADD_NAME_IPA, "+", false );
            sty8.meColorType = cSty.nColorType.AddIpa;
            sty8.moColor = moCOL_IPA;
            sty8.SetFixStyle( cSty.nFixStyleType.Color, true );
            miStyAdd1 = iStyAdd1 + 1;

            SetParaFact( cStys.nParaFactType.Edit, 1.3f );
            SetParaFact( cStys.nParaFactType.Training, 2f );
            SetParaFact( cStys.nParaFactType.Connect, 1.3f );
            SetParaFact( cStys.nParaFactType.MemoCross, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCard, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintList, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCross, 1.3f );
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );

            SetPrefsComposeFormat();
        }

        /// <summary>
        /// The narrow variant lowers the edit, training and print-card factors from 2 to 1.5; the
        /// others keep their values.
        /// </summary>
        internal void SetPrefsParaFact( bool vbNarrow )
        {
            SetParaFact( cStys.nParaFactType.Edit, vbNarrow ? 1.5f : 2f );
            SetParaFact( cStys.nParaFactType.Training, vbNarrow ? 1.5f : 2f );
            SetParaFact( cStys.nParaFactType.Connect, 1.1f );
            SetParaFact( cStys.nParaFactType.MemoCross, 1.1f );
            SetParaFact( cStys.nParaFactType.PrintCard, vbNarrow ? 1.5f : 2f );
            SetParaFact( cStys.nParaFactType.PrintList, 1f );
            SetParaFact( cStys.nParaFactType.PrintCross, 1f );
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );
        }

        private void SetPrefsPicStyles()
        {
            mPicStyles.SetPrefs();
        }

        /// <summary>
        /// Defaults used by Clear, the SetPrefs methods and the upgrade and load fallbacks; only
        /// phrase IPA uses LfBracks.
        /// </summary>
        private void SetPrefsComposeFormat()
        {
            meComposeFormatWrdInf = nComposeFormat.Bracks;
            meComposeFormatPhrInf = nComposeFormat.Bracks;
            meComposeFormatWrdIpa = nComposeFormat.Bracks;
            meComposeFormatPhrIpa = nComposeFormat.LfBracks;
        }

        /// <summary>
        /// The VT2 preset, in the old palette and with ten add styles; it has no IPA style, which
        /// UpgradeToV3 appends. It is the reference that UpgradeToV3 compares loaded sets against,
        /// so changing it changes which old sets are replaced by the current defaults.
        /// </summary>
        internal void SetPrefsVT2()
        {
            Clear();
            msDescription = "Standard-Einstellung: Schriftstile für Arial fett, kursiv, unterstrichen, rot und blau. Sätze sind blau und etwas kleiner als Vokabeln.";
            cSty sty0 = new cSty();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            sty0.moColor = moCOL_BLACK_VT2;
            sty0.mbBold = false;
            sty0.mbItalic = false;
            sty0.mbUnderline = false;
            sty0.mbStrikeOut = false;
            sty0.mbSuperScript = false;
            sty0.mbSubScript = false;
            sty0.mbHidden = false;
            sty0.mbReverse = false;
            sty0.SetAutoText( false, false, false, false );
            sty0.mbRightToLeft = false;
            sty0.ClearFixStyle();

            // normal style
            cSty styT = NewSty( sty0, "Standard", msSF_STY_0_VT2, false );
            styT.mfSize = 14;
            styT.meColorType = cSty.nColorType.TextNormal;
            // text with various special style attributes
            cSty styF = NewSty( sty0, "Arial fett", "f", false );
            styF.meColorType = cSty.nColorType.TextBold;
            styF.mbBold = true;
            cSty styG = NewSty( sty0, "Arial kursiv", "k", false );
            styG.meColorType = cSty.nColorType.GrammarNormal;
            styG.mbItalic = true;
            styG.mbAutoRigDel = true;
            styG.mbAutoPuzDel = true;
            styG.mbAutoAudDel = true;
            styG.mbAutoPhoDel = true;
            cSty styU = NewSty( sty0, "Arial unterstrichen", "u", false );
            styU.meColorType = cSty.nColorType.TextUnderline;
            styU.mbUnderline = true;
            cSty styR = NewSty( sty0, "Arial rot", "r", false );
            styR.meColorType = cSty.nColorType.TextRed;
            styR.moColor = moCOL_RED_VT2;
            cSty styL = NewSty( sty0, "Arial blau", "b", false );
            styL.meColorType = cSty.nColorType.TextBlue;
            styL.moColor = moCOL_BLUE_VT2;
            cSty sty2 = NewSty( sty0, "Arial blau fett", "c", false );
            sty2.meColorType = cSty.nColorType.TextBlue;
            sty2.moColor = moCOL_BLUE_VT2;
            sty2.mbBold = true;
            cSty sty3 = NewSty( sty0, "Arial blau unterstrichen", "d", false );
            sty3.meColorType = cSty.nColorType.TextBlue;
            sty3.moColor = moCOL_BLUE_VT2;
            sty3.mbUnderline = true;
            int iStyAdd1 = miStyCount - 1;
            sty0.Clear();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            NewSty( sty0, msSTYADD_NAME_WRD, "+", false ).meColorType = cSty.nColorType.AddWrd;
            cSty stySen = NewSty( sty0, msSTYADD_NAME_PHR, "+", false );
            stySen.meColorType = cSty.nColorType.AddPhr;
            stySen.mfSize = -2;
            stySen.SetFixStyle( cSty.nFixStyleType.Size, true );
            stySen.moColor = moCOL_PHR_VT2;
            stySen.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styLcn = NewSty( sty0, msSTYADD_NAME_GAP, "+", false );
            styLcn.meColorType = cSty.nColorType.AddGap;
            styLcn.mbUnderline = true;
            styLcn.SetFixStyle( cSty.nFixStyleType.Underline, true );
            NewSty( sty0, msSTYADD_NAME_GIV, "+", false ).meColorType = cSty.nColorType.AddGiv; 
            cSty styCor = NewSty( sty0, msSTYADD_NAME_RIG, "+", false );
            styCor.meColorType = cSty.nColorType.AddRig;
            styCor.moColor = moCOL_RIG_VT2;
            styCor.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styWro = NewSty( sty0, msSTYADD_NAME_WRO, "+", false );
            styWro.meColorType = cSty.nColorType.AddWro;
            styWro.moColor = moCOL_WRO_VT2;
            styWro.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styInf = NewSty( sty0, msSTYADD_NAME_INF, "+", false );
            styInf.meColorType = cSty.nColorType.AddInf;
            styInf.moColor = moCOL_INF_VT2;
            styInf.SetFixStyle( cSty.nFixStyleType.Color, true );
            NewSty( sty0, msSTYADD_NAME_PUZ, "+", false ).meColorType = cSty.nColorType.AddPuz;
            NewSty( sty0, msSTYADD_NAME_SEP, "+", false ).meColorType = cSty.nColorType.AddSep;
            cSty sty7 = NewSty( sty0, msSTYADD_NAME_MED, "+", false );
            sty7.meColorType = cSty.nColorType.AddMed;
            sty7.mfSize = -2;
            sty7.SetFixStyle( cSty.nFixStyleType.Size, true );
            miStyAdd1 = iStyAdd1 + 1;

            SetParaFact( cStys.nParaFactType.Edit, 2f );
            SetParaFact( cStys.nParaFactType.Training, 2f );
            SetParaFact( cStys.nParaFactType.Connect, 1.1f );
            SetParaFact( cStys.nParaFactType.MemoCross, 1.1f );
            SetParaFact( cStys.nParaFactType.PrintCard, 2f );
            SetParaFact( cStys.nParaFactType.PrintList, 1f );
            SetParaFact( cStys.nParaFactType.PrintCross, 1f );
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );

            SetPrefsComposeFormat();
        }

        /// <summary>
        /// Greek preset in the VT2 palette, without colour types and without an IPA style.
        /// </summary>
        internal void SetPrefsVT2Greek_DEV_UNUSED()
        {
            Clear();
            msDescription = "";
            cSty sty0 = new cSty();
            sty0.Clear();
            sty0.msStyleName = "";
            sty0.msShortcut = "";
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            sty0.moColor = moCOL_BLACK_VT2;
            sty0.mbBold = false;
            sty0.mbItalic = false;
            sty0.mbUnderline = false;
            sty0.mbStrikeOut = false;
            sty0.mbSuperScript = false;
            sty0.mbSubScript = false;
            sty0.mbHidden = false;
            sty0.mbReverse = false;
            sty0.SetAutoText( false, false, false, false );
            sty0.mbRightToLeft = false;
            sty0.ClearFixStyle();

            // normal style
            cSty styT = NewSty( sty0, "Deutsch: Stichwort", "0", false );
            styT.mfSize = 12;
            styT.mbBold = true;
            cSty styG = NewSty( sty0, "Deutsch: Grammatik", "g", false );
            styG.mbItalic = true;
            styG.SetAutoText( true, true, true, true );
            NewSty( sty0, "Deutsch: Vers", "x", false ).moColor = moCOL_DARK_BLUE_VT2; 
            NewSty( sty0, "Deutsch: Vers +", "y", false ).moColor = moCOL_BLUE_VT2;
            cSty styK = NewSty( sty0, "Deutsch: Vers kursiv", "k", false );
            styK.moColor = moCOL_DARK_BLUE_VT2;
            styK.mbItalic = true;
            cSty styJ = NewSty( sty0, "Deutsch: Vers kursiv +", "l", false );
            styJ.moColor = moCOL_BLUE_VT2;
            styJ.mbItalic = true;
            cSty styA = NewSty( sty0, "Bibelstelle", "b", false );
            styA.mfSize = -1;
            styA.moColor = moCOL_BIBLE_VERSE_VT2;
            styA.SetAutoText( true, true, true, true );

            cSty sreg = NewSty( sty0, "Griechisch: Stichwort", "s", false );
            sreg.msFontName = msFONT_GRC_BWGRKL;
            sreg.mfSize = 1;
            sreg.mbBold = true;
            cSty sv = NewSty( sty0, "Griechisch: Vers", "v", false );
            sv.msFontName = msFONT_GRC_BWGRKL;
            sv.mfSize = 1;
            sv.moColor = moCOL_DARK_BLUE_VT2;
            cSty svp = NewSty( sty0, "Griechisch: Vers +", "w", false );
            svp.msFontName = msFONT_GRC_BWGRKL;
            svp.mfSize = 1;
            svp.moColor = moCOL_BLUE_VT2;

            int iStyAdd1 = miStyCount - 1;
            sty0.Clear();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            NewSty( sty0, msSTYADD_NAME_WRD, "+", false );
            NewSty( sty0, msSTYADD_NAME_PHR, "+", false );
            NewSty( sty0, msSTYADD_NAME_GAP, "+", false );
            NewSty( sty0, msSTYADD_NAME_GIV, "+", false ); 
            cSty styCor = NewSty( sty0, msSTYADD_NAME_RIG, "+", false );
            styCor.moColor = moCOL_RIG_VT2;
            styCor.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styWro = NewSty( sty0, msSTYADD_NAME_WRO, "+", false );
            styWro.moColor = moCOL_WRO_VT2;
            styWro.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styInf = NewSty( sty0, msSTYADD_NAME_INF, "+", false );
            styInf.moColor = moCOL_INF_VT2;
            styInf.SetFixStyle( cSty.nFixStyleType.Color, true );
            styInf.mbBold = false;
            styInf.SetFixStyle( cSty.nFixStyleType.Bold, true );
            NewSty( sty0, msSTYADD_NAME_PUZ, "+", false );
            NewSty( sty0, msSTYADD_NAME_SEP, "+", false );
            cSty sty7 = NewSty( sty0, msSTYADD_NAME_MED, "+", false );
            sty7.mfSize = -2;
            sty7.SetFixStyle( cSty.nFixStyleType.Size, true );
            miStyAdd1 = iStyAdd1 + 1;

            SetParaFact( cStys.nParaFactType.Edit, 1.3f );
            SetParaFact( cStys.nParaFactType.Training, 2f );
            SetParaFact( cStys.nParaFactType.Connect, 1.3f );
            SetParaFact( cStys.nParaFactType.MemoCross, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCard, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintList, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCross, 1.3f );
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );

            SetPrefsComposeFormat();
        }

        /// <summary>
        /// Hebrew preset in the VT2 palette, without colour types and without an IPA style.
        /// </summary>
        internal void SetPrefsVT2Hebrew_DEV_UNUSED()
        {
            cSty sty0 = new cSty();
            Clear();
            msDescription = "";
            sty0.Clear();
            sty0.msStyleName = "";
            sty0.msShortcut = "";
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            sty0.moColor = moCOL_BLACK_VT2;
            sty0.mbBold = false;
            sty0.mbItalic = false;
            sty0.mbUnderline = false;
            sty0.mbStrikeOut = false;
            sty0.mbSuperScript = false;
            sty0.mbSubScript = false;
            sty0.mbHidden = false;
            sty0.mbReverse = false;
            sty0.SetAutoText( false, false, false, false );
            sty0.mbRightToLeft = false;
            sty0.ClearFixStyle();

            // normal style
            cSty styT = NewSty( sty0, "Deutsch: Stichwort", "0", false );
            styT.mfSize = 12;
            styT.mbBold = true;
            cSty styG = NewSty( sty0, "Deutsch: Grammatik", "g", false );
            styG.mbItalic = true;
            styG.SetAutoText( true, true, true, true );
            NewSty( sty0, "Deutsch: Vers", "x", false ).moColor = moCOL_DARK_BLUE_VT2;
            NewSty( sty0, "Deutsch: Vers +", "y", false ).moColor = moCOL_BLUE_VT2;
            cSty styK = NewSty( sty0, "Deutsch: Vers kursiv", "k", false );
            styK.moColor = moCOL_DARK_BLUE_VT2;
            styK.mbItalic = true;
            cSty styJ = NewSty( sty0, "Deutsch: Vers kursiv +", "l", false );
            styJ.moColor = moCOL_BLUE_VT2;
            styJ.mbItalic = true;
            cSty styA = NewSty( sty0, "Bibelstelle", "b", false );
            styA.mfSize = -1;
            styA.moColor = moCOL_BIBLE_VERSE_VT2;
            styA.SetAutoText( true, true, true, true );

            cSty sreg = NewSty( sty0, "Hebräisch: Stichwort", "s", false );
            sreg.msFontName = msFONT_HBO_BWHEBB;
            sreg.mfSize = 4;
            sreg.mbReverse = true;
            sreg.mbRightToLeft = true;
            cSty sv = NewSty( sty0, "Hebräisch: Vers", "v", false );
            sv.msFontName = msFONT_HBO_BWHEBB;
            sv.mfSize = 4;
            sv.moColor = moCOL_DARK_BLUE_VT2;
            sv.mbReverse = true;
            sv.mbRightToLeft = true;
            cSty svp = NewSty( sty0, "Hebräisch: Vers +", "w", false );
            svp.msFontName = msFONT_HBO_BWHEBB;
            svp.mfSize = 4;
            svp.moColor = moCOL_BLUE_VT2;
            svp.mbReverse = true;
            svp.mbRightToLeft = true;

            int iStyAdd1 = miStyCount - 1;
            sty0.Clear();
            sty0.msFontName = "Arial";
            sty0.mfSize = 0;
            NewSty( sty0, msSTYADD_NAME_WRD, "+", false );
            NewSty( sty0, msSTYADD_NAME_PHR, "+", false );
            NewSty( sty0, msSTYADD_NAME_GAP, "+", false );
            NewSty( sty0, msSTYADD_NAME_GIV, "+", false ); 
            cSty styCor = NewSty( sty0, msSTYADD_NAME_RIG, "+", false );
            styCor.moColor = moCOL_RIG_VT2;
            styCor.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styWro = NewSty( sty0, msSTYADD_NAME_WRO, "+", false );
            styWro.moColor = moCOL_WRO_VT2;
            styWro.SetFixStyle( cSty.nFixStyleType.Color, true );
            cSty styInf = NewSty( sty0, msSTYADD_NAME_INF, "+", false );
            styInf.moColor = moCOL_INF_VT2;
            styInf.SetFixStyle( cSty.nFixStyleType.Color, true );
            styInf.mbBold = false;
            styInf.SetFixStyle( cSty.nFixStyleType.Bold, true );
            NewSty( sty0, msSTYADD_NAME_PUZ, "+", false );
            NewSty( sty0, msSTYADD_NAME_SEP, "+", false );
            cSty sty7 = NewSty( sty0, msSTYADD_NAME_MED, "+", false );
            sty7.mfSize = -2;
            sty7.SetFixStyle( cSty.nFixStyleType.Size, true );

            miStyAdd1 = iStyAdd1 + 1;

            SetParaFact( cStys.nParaFactType.Edit, 1.3f );
            SetParaFact( cStys.nParaFactType.Training, 2f );
            SetParaFact( cStys.nParaFactType.Connect, 1.3f );
            SetParaFact( cStys.nParaFactType.MemoCross, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCard, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintList, 1.3f );
            SetParaFact( cStys.nParaFactType.PrintCross, 1.3f );
            SetParaFact( cStys.nParaFactType.SmartMobile, 1.3f );

            SetPrefsComposeFormat();
        }
        #endregion

        #region IsEqualTo, IsEqualToSubsetOf
        /// <summary>
        /// Compares position by position: both counts, all eight factors, each style through
        /// cSty.IsEqualTo and the four compose formats. Picture styles are compared only on
        /// request, and the same styles in a different order are unequal.
        /// </summary>
        public bool IsEqualTo( cStys vSource, bool vbOnlyCompareVT2Members = false, bool vbComparePicStyles = false)
        {
            if( miStyCount != vSource.miStyCount || miStyAdd1 != vSource.miStyAdd1 )
            {
                return false;
            }
            for( short i = 1; i <= miN_PARA_FACT; i++ )
                if( mfParaFact[ i ] != vSource.mfParaFact[ i ] ) return false;
            for( int iSty = 0; iSty < miStyCount; iSty++ )
            {
                if (!mSty[iSty].IsEqualTo(vSource.mSty[iSty], vbOnlyCompareVT2Members, false)) return false;
            }
            if( meComposeFormatWrdInf != vSource.meComposeFormatWrdInf ) return false;
            if( meComposeFormatPhrInf != vSource.meComposeFormatPhrInf ) return false;
            if( meComposeFormatWrdIpa != vSource.meComposeFormatWrdIpa ) return false;    
            if( meComposeFormatPhrIpa != vSource.meComposeFormatPhrIpa ) return false;

            if( vbComparePicStyles && !mPicStyles.IsEqualTo( vSource.mPicStyles ) ) return false;

            return true;
        }

        /// <summary>
        /// True when this set has no more styles than the source, all factors match, and each style
        /// equals some source style at any position. miStyAdd1 and the compose formats are not
        /// compared. A VT2 preset with some styles deleted therefore still counts as a subset.
        /// </summary>
        internal bool IsEqualToSubsetOf( cStys vSource, bool vbOnlyCompareVT2Members = false )
        {
            if( miStyCount > vSource.miStyCount )
            {
                return false;
            }
            for( short i = 1; i <= miN_PARA_FACT; i++ )
                if( mfParaFact[ i ] != vSource.mfParaFact[ i ] ) return false;
            for( int iSty = 0; iSty < miStyCount; iSty++ )
            {
                bool bTemp = false;
                for( int jStySource = 0; jStySource < vSource.miStyCount; jStySource++ )
                {
                    if( mSty[ iSty ].IsEqualTo( vSource.mSty[ jStySource ], vbOnlyCompareVT2Members, false ) )
                    {
                        bTemp = true;
                        break;
                    }
                }
                if( !bTemp ) return false;
            }
            return true;
        }
        #endregion

        #region TextWithoutStyle
        /// <summary>
        /// Joins the text of all non-special bits without styling. Runs of text in reversed styles
        /// are collected and written in reverse when the next non-reversed text arrives, or at the
        /// end. Bits "ab" normal, "xy" and "zw" reversed, then "c" normal give "abwzyxc". The flag
        /// is True when all text was reversed, False when none was, and UseDefault for a mix.
        /// </summary>
        internal cStyStringRev TextWithoutStyle( cVBits vVBits, bool vbMakeStyStr = false )
        {
            if( vVBits.IsEmpty ) return new cStyStringRev( "", "", gV.nTriState.False );
            StringBuilder sbText = new StringBuilder();
            StringBuilder sbStyStr = new StringBuilder();
            StringBuilder sbTextBiDi = new StringBuilder();
            StringBuilder sbStyStrBiDi = new StringBuilder();
            bool bFoundNonReverse = false;
            bool bFoundReverse = false;
            foreach( cVBit vBit in vVBits.mVBits )
            {
                if( !vBit.IsSpecial )
                {
                    string sText = vBit.msText;
                    // Only main styles are looked up; an add-style or unknown shortcut is treated
                    // as style 0, which is not reversed.
                    int iStySC = StyIndOfShortcut( vBit.msStySC, 0 );
                    if( !string.IsNullOrEmpty( sText ) )
                    {
                        if( mSty[ iStySC ].mbReverse )
                        {
                            bFoundReverse = true;
                            sbTextBiDi.Append( sText );
                            if( vbMakeStyStr )
                                sbStyStrBiDi.Append( new string( (char)iStySC, sText.Length ) );
                        }
                        else
                        {
                            bFoundNonReverse = true;
                            sbText.Append( gV.StrRevers( sbTextBiDi.ToString() ) );
                            sbText.Append( sText );
                            sbTextBiDi = new StringBuilder();
                            if( vbMakeStyStr )
                            {
                                sbStyStr.Append( gV.StrRevers( sbStyStrBiDi.ToString() ) );
                                sbStyStr.Append( new string( (char)iStySC, sText.Length ) );
                                sbStyStrBiDi = new StringBuilder();
                            }
                        }
                    }
                }
            }
            sbText.Append( gV.StrRevers( sbTextBiDi.ToString() ) );
            if( vbMakeStyStr )
                sbStyStr.Append( gV.StrRevers( sbStyStrBiDi.ToString() ) );

            gV.nTriState triReverse;
            if( bFoundNonReverse && bFoundReverse ) triReverse = gV.nTriState.UseDefault;
            else if( bFoundReverse ) triReverse = gV.nTriState.True;
            else triReverse = gV.nTriState.False;

            return new cStyStringRev( sbText.ToString(), sbStyStr.ToString(), triReverse );
        }
        #endregion

        #region ComposeFormatInf
        /// <summary>
        /// Chooses between the phrase and word info formats; the IPA formats are not consulted
        /// here.
        /// </summary>
        internal nComposeFormat ComposeFormatInf( bool vbForPhr )
        {
            if( vbForPhr ) return meComposeFormatPhrInf;
            else return meComposeFormatWrdInf;
        }
        #endregion

        #region ParaFact
        /// <summary>
        /// The enum value is the array index, so Edit reads slot 1 and SmartMobile slot 8; slot 0
        /// is never addressed.
        /// </summary>
        public float GetParaFact( cStys.nParaFactType veType )
        {
            return mfParaFact[ (int)veType ];
        }

        internal void SetParaFact( cStys.nParaFactType veType, float vfValue )
        {
            mfParaFact[ (int)veType ] = vfValue;
        }
        #endregion

        #region FirstStyleMatch
        /// <summary>
        /// Returns the index of the first main style whose Matches accepts the given flags, or
        /// viNotFoundVal.
        /// </summary>
        internal int FirstStyleMatch( gV.nTriState vtriBold = gV.nTriState.UseDefault, gV.nTriState vtriItalic = gV.nTriState.UseDefault,
                                             gV.nTriState vtriUnderline = gV.nTriState.UseDefault, gV.nTriState vtriAutoRigDel = gV.nTriState.UseDefault,
                                             gV.nTriState vtriAutoAudDel = gV.nTriState.UseDefault, int viNotFoundVal = -1 )
        {
            for( int j = 0; j < miStyAdd1; j++ )
            {
                if( mSty[ j ].Matches( vtriBold, vtriItalic, vtriUnderline, vtriAutoRigDel, vtriAutoAudDel ) )
                    return j;
            }
            return viNotFoundVal;
        }
        #endregion

        #region Some StyInd-getters
        /// <summary>
        /// The style with the given shortcut wins if it exists and matches the flags; otherwise the
        /// first matching main style in index order. An add style found by shortcut yields -1 from
        /// StyIndOfSty.
        /// </summary>
        private int StyIndOfShortcutOrSettings( string vsShortcutToTestFirst, gV.nTriState vtriBold, 
                                                gV.nTriState vtriItalic, gV.nTriState vtriUnderline, 
                                                gV.nTriState vtriAutoRigDel, gV.nTriState vtriAutoAudDel )
        {
            if( gV.StrHasContent( vsShortcutToTestFirst ) )
            {
                cSty style = StyOfShortcut( vsShortcutToTestFirst, false );
                if( style != null && style.Matches( vtriBold, vtriItalic, vtriUnderline, vtriAutoRigDel, vtriAutoAudDel ) )
                    return StyIndOfSty( style );
            }
            return FirstStyleMatch( vtriBold, vtriItalic, vtriUnderline, vtriAutoRigDel, vtriAutoAudDel );
        }

        /// <summary>
        /// All three grammar getters test shortcut "k" first. Where "k" lacks the requested
        /// attributes, for example the bold variant in the default set, the result comes from the
        /// scan in index order instead.
        /// </summary>
        internal int StyIndGrammarNormal
        {
            get { return StyIndOfShortcutOrSettings( "k", gV.nTriState.False, gV.nTriState.True, gV.nTriState.False, gV.nTriState.True, gV.nTriState.True ); }
        }
        
        internal int StyIndGrammarBold
        {
            get { return StyIndOfShortcutOrSettings( "k", gV.nTriState.True, gV.nTriState.True, gV.nTriState.False, gV.nTriState.True, gV.nTriState.True ); }
        }

        internal int StyIndGrammarUnderline
        {
            get { return StyIndOfShortcutOrSettings("k", gV.nTriState.False, gV.nTriState.True, gV.nTriState.True, gV.nTriState.True, gV.nTriState.True ); }
        }
        
        internal int StyIndTextNormal
        {
            get { return StyIndOfShortcutOrSettings("0", gV.nTriState.False, gV.nTriState.False, gV.nTriState.False, gV.nTriState.False, gV.nTriState.False ); }
        }

        internal int StyIndTextBold
        {
            get { return StyIndOfShortcutOrSettings("f", gV.nTriState.True, gV.nTriState.False, gV.nTriState.False, gV.nTriState.False, gV.nTriState.False ); }
        }

        internal int StyIndTextItalic
        {
            get { return StyIndOfShortcutOrSettings("i", gV.nTriState.False, gV.nTriState.True, gV.nTriState.False, gV.nTriState.False, gV.nTriState.False ); }
        }

        internal int StyIndTextUnderline
        {
            get { return StyIndOfShortcutOrSettings("u", gV.nTriState.False, gV.nTriState.False, gV.nTriState.True, gV.nTriState.False, gV.nTriState.False ); }
        }
        #endregion

        #region StyOfType
        /// <summary>
        /// Returns style 0 when the style type is not found, unless vbStandardStyIfNotFound is
        /// false. An unexpected type keeps index 0 after the UnexpectedCase call and thus also
        /// returns style 0.
        /// </summary>
        internal cSty StyOfType( cSty.nType veType, bool vbStandardStyIfNotFound = true )
        {
            int iSty = 0;
            switch( veType )
            {
                case cSty.nType.TextNormal:
                    iSty = StyIndTextNormal;
                    break;
                case cSty.nType.TextBold:
                    iSty = StyIndTextBold;
                    break;
                case cSty.nType.TextItalic:
                    iSty = StyIndTextItalic;
                    break;
                case cSty.nType.TextUnderline:
                    iSty = StyIndTextUnderline;
                    break;
                case cSty.nType.GrammarNormal:
                    iSty = StyIndGrammarNormal;
                    break;
                case cSty.nType.GrammarBold:
                    iSty = StyIndGrammarBold;
                    break;
                case cSty.nType.GrammarUnderline:
                    iSty = StyIndGrammarUnderline;
                    break;
                default:
                    gM.UnexpectedCase( "" );
                    break;
            }
            if( iSty >= 0 ) return mSty[ iSty ];
            if( vbStandardStyIfNotFound ) 
                return mSty[ 0 ];
            else 
                return null;
        }
        #endregion

        #region ShortcutSum_UNUSED
        /// <summary>
        /// Joins the main-style shortcuts in index order with the delimiter between them.
        /// </summary>
        internal string ShortcutSum_UNUSED( string vsDelimiter )
        {
            StringBuilder sb = new StringBuilder();
            for( int j = 0; j < miStyAdd1; j++ )
            {
                if( j > 0 ) sb.Append( vsDelimiter );
                sb.Append( mSty[ j ].msShortcut );
            }
            return sb.ToString();
        }
        #endregion

        #region ToCheckedLst
        /// <summary>
        /// Lists every main style once: first those named in vsShortcutOrder, in that order, then
        /// the rest in index order. A style is checked when its shortcut appears in
        /// vsCheckedShortcuts; a null or empty checked list checks all.
        /// </summary>
        public cCheckedList<cStyItem> ToCheckedLst( string[] vsCheckedShortcuts, string[] vsShortcutOrder, cUI vUI )
        {
            cCheckedList<cStyItem> lst = new cCheckedList<cStyItem>( miStyAdd1 );
            bool[] bEnabled = new bool[ miStyAdd1 ];
            bool[] bDone = new bool[ miStyAdd1 ];

            for( int j = 0; j < miStyAdd1; j++ )
            {
                cSty sty = mSty[ j ];
                if( vsCheckedShortcuts != null && vsCheckedShortcuts.Length > 0 )
                {
                    foreach( string sSC in vsCheckedShortcuts )
                    {
                        if( !string.IsNullOrEmpty( sSC ) && sSC == sty.msShortcut )
                            bEnabled[ j ] = true;
                    }
                }
                else
                    bEnabled[ j ] = true;
            }

            // First set preferred ones
            if( vsShortcutOrder == null || vsShortcutOrder.Length == 0 )
            {
                // The default order consists of the text and grammar standard styles. StyOfType
                // falls back to style 0, so several entries can name the same style, and bDone
                // keeps it from being listed twice.
                vsShortcutOrder = new string[ 6 ];
                vsShortcutOrder[ 0 ] = StyOfType( cSty.nType.TextNormal ).msShortcut;
                vsShortcutOrder[ 1 ] = StyOfType( cSty.nType.TextBold ).msShortcut;
                vsShortcutOrder[ 2 ] = StyOfType( cSty.nType.TextUnderline ).msShortcut;
                vsShortcutOrder[ 3 ] = StyOfType( cSty.nType.GrammarNormal ).msShortcut;
                vsShortcutOrder[ 4 ] = StyOfType( cSty.nType.GrammarBold ).msShortcut;
                vsShortcutOrder[ 5 ] = StyOfType( cSty.nType.GrammarUnderline ).msShortcut;
            }
            if( vsShortcutOrder != null && vsShortcutOrder.Length > 0 )
            {
                foreach( string sPrefSC in vsShortcutOrder )
                {
                    // Unknown shortcuts, and shortcuts of add styles, give -1 and are skipped.
                    int iPref = StyIndOfShortcut( sPrefSC );
                    if( iPref >= 0 && !bDone[ iPref ] )
                    {
                        lst.AddItem( new cStyItem( mSty[ iPref ], vUI ), bEnabled[ iPref ] );
                        bDone[ iPref ] = true;
                    }
                }
            }
            for( int j = 0; j < miStyAdd1; j++ )
            {
                if( !bDone[ j ] ) lst.AddItem( new cStyItem( mSty[ j ], vUI ), bEnabled[ j ] );
            }
            return lst;
        }
        #endregion

        #region RequiredWikiExportOptType
        /// <summary>
        /// Raises the minimum export type for each main style. A font from the legacy lists, or
        /// from a fixed list of further special fonts, requires ComplexUseVocCapt. Superscript or
        /// subscript requires Complex, and hidden, reversed or right-to-left styles require
        /// ComplexUseVocCapt. MaxRequiredType keeps the stronger requirement, so the result never
        /// falls below veMinimumRequirement.
        /// </summary>
        internal cWikiExportOpt.nType RequiredWikiExportOptType( cWikiExportOpt.nType veMinimumRequirement )
        {
            cWikiExportOpt.nType noteType = veMinimumRequirement;
            for( int j = 0; j < miStyAdd1; j++ )
            {
                cSty sty = mSty[ j ];
                if( gV.StrArrayContains( msFONTS_GRC, sty.msFontName, false ) )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
                else if( gV.StrArrayContains( msFONTS_HBO, sty.msFontName, false ) )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
                else if( gV.StrArrayContains( msFONTS_EPO, sty.msFontName, false ) )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
                else if( gV.StrArrayContains( msFONTS_ZHO, sty.msFontName, false ) )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
                else if( gV.StrArrayContains( msFONTS_ARA, sty.msFontName, false ) )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
                else
                {
                    // Names in this switch count as special fonts; every case only breaks, and
                    // only the default clears the match flag.
                    bool bMatch = true;
                    switch (sty.msFontName.ToLower())
                    {
                        case "courier new": break;
                        case "xserif ce": break;
                        case "cyrillic": break;
                        case "times glas": break;
                        case "xserif cyr": break;
                        case "xserif old russian": break;
                        case "xserif trans rus-din": break;
                        case "xserif trans rus-lc": break;
                        case "xserif trans ua-din": break;
                        case "xserif trediakovskij": break;
                        case "elbiwin griechisch": break;
                        case "elbiwin umschrift": break;
                        case "greek tnk": break;
                        case "leedsbit eurosouth": break;
                        case "turkish arial": break;
                        case "turkish curier": break;
                        case "turkish courier new": break;
                        case "turkish tms roman": break;
                        case "turkish times new roman":break;
                        case "bwtransh": break;
                        case msFONT_ARA_COURIER_BEYRUT_LCASE: break;
                        case msFONT_ARA_OI_BEYRUT_LCASE: break;
                        case msFONT_ARA_TIMES_BEYRUT_ROMAN_LCASE: break;
                        case "xserif baltic": break;
                        case msFONT_ZHO_4KEY_COURIER_LCASE:
                        case msFONT_ZHO_4KEY_TIMES_ROMAN_LCASE:
                        case msFONT_ZHO_PINYIN_OKAY_LCASE: break;
                        case "coptic":
                        case "deities":
                        case "egypt0":
                        case "glyphbasic1":
                        case "glyphbasic2":
                        case "glyphbasic3":
                        case "glyphbasic4":
                        case "gyptienne":
                        case "kingtut":
                        case "kingtut-too":
                        case "meroitic - hieroglyphics":
                        case "nahkt":
                        case "neferchichi sampler":
                        case "klingon":
                        case msFONT_EPO_ARIEL_SUDEURO_LCASE:
                        case "ariel sudeuro black":
                        case "caligula":
                        case "e arial":                             
                        case msFONT_EPO_PUBLIKA_LCASE:
                        case msFONT_EPO_TIMES_SUDEURO_LCASE:
                        case "kn-ttuma":
                        case "sd-ttsurekh":
                        case "shusha":
                        case "shusha05":
                        case "tl-tthemalatha":
                        case "tm-ttvalluvar":
                        case "sildoulosipa":
                        case "ipaphon":
                        case "lsphonetic":
                        case "arial overlined":
                        case "times nr phonetics":
                        case "times new roman phonetics":
                            break;
                        default:
                                bMatch = false;
                                break;
                    }
                    if( bMatch ) noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
                }
                // Superscript or subscript wins over the hidden, reverse and right-to-left checks,
                // which are only looked at when neither is set.
                if( sty.mbSuperScript || sty.mbSubScript )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.Complex );
                else if( sty.mbHidden || sty.mbReverse || sty.mbRightToLeft )
                    noteType = cWikiExportOpt.MaxRequiredType( noteType, cWikiExportOpt.nType.ComplexUseVocCapt );
            }
            return noteType;
        }
        #endregion

        #region StyleNames
        internal string[] StyleNames()
        {
            // Main style names in index order, or null when there are no main styles.
            if( miStyAdd1 == 0 ) return null;
            string[] sStyleNames = new string[ miStyAdd1 ];
            for( int j = 0; j < miStyAdd1; j++ )
            {
                sStyleNames[ j ] = mSty[ j ].msStyleName;
            }
            return sStyleNames;
        }
        #endregion

        #region Pic..
        /// <summary>
        /// Delegates to the picture style of the given type for its summary text.
        /// </summary>
        public string PicStyleSummary( cPicStyle.nType veType, cUI vUI )
        {
            return mPicStyles.PicStyle( veType ).Summary( vUI );
        }
        #endregion
    }
}
