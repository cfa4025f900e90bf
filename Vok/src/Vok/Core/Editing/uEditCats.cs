/*
 * Backs a category-editing dialog. PrepareShow must run first: it captures the active cAct and its
 * cVF, and loads the allowed name characters that the other members rely on. CmdAdd checks a
 * proposed name, may ask whether the table of contents should be structured by the new category,
 * then adds the category and saves both the file and its options. CmdDelete asks for confirmation
 * before removing and saving, and OK2 recalculates known fields and saves. The nested cShowArgs
 * carries the cAct in, and nAddResult tells the caller whether to refocus the name box, abandon,
 * or accept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.Core.Editing
{
	public class uEditCats
	{
		private cSession mSession;
		private cUI mUI;
		private cAct mAct;
		private cVF mVF;
		/// <summary>
		/// Lookup string of the characters a name may contain, read from resource 829 in
		/// PrepareShow; CharIsAllowedForName lowercases its input before comparing, so letters pass
		/// in either case.
		/// </summary>
		private string msAllowedCharsForName;
		private const string msFT_INFO_START = "  (";


		/// <summary>
		/// Only caches the session and its UI; the act- and file-dependent fields stay null until
		/// PrepareShow runs.
		/// </summary>
		public uEditCats( cSession vSession )
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}  // New


		public void New2()
		{
		}  // New2


		public void PrepareShow(cShowArgs vArgs)
		{
			mAct = vArgs.mAct;
			mVF = vArgs.mAct.mVF;
			msAllowedCharsForName = mUI.Res(829, "abcdefghijklmnopqrstuvwxyzäöüß0123456789_" );
		}  // PrepareShow


		/// <summary>
		/// Categories whose name has no content are skipped, so the array can be shorter than
		/// mVF.Cats; the order follows mVF.Cats.
		/// </summary>
		public string[] CatNames()
		{
			List<string> xCatNames = new List<string>();
			foreach ( cCat lCat in mVF.Cats )
				if ( gV.StrHasContent( lCat.msName ) )
					xCatNames.Add( lCat.msName );
			return xCatNames.ToArray();
		}  // CatNames


		public bool CharIsAllowedForName( char vaChar )
		{
			// Carriage return and backspace pass regardless of the allowed-character list.
			if ( vaChar == '\r' || vaChar == '\b' )
				return true;
			return gV.StrContains( msAllowedCharsForName, char.ToLower( vaChar ) );
		}  // CharIsAllowedForName


		/// <summary>
		/// Returns FocusName whenever the name is rejected, Cancelled only when the
		/// table-of-contents question is cancelled, and Added after the category has been created
		/// and saved.
		/// </summary>
		public nAddResult CmdAdd( string vsName, bool vbShowNow, bool vbAllowToc )
		{
			if ( string.IsNullOrEmpty( vsName ) ) {
				mUI.MsgBoxWithProgramTitle( mUI.Res( 838, "Bitte geben Sie einen Namen für die Kategorie ein!" ), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
				return nAddResult.FocusName;
			}
			// Checks run in the order empty, format, duplicate; each failure shows its own message
			// and returns, so at most one message appears.
			var lCheckCatNameResult = cVF.CheckCatName( vsName, mUI );
			if ( !lCheckCatNameResult.mbNameAllowed ) {
				mUI.MsgBoxWithProgramTitle( lCheckCatNameResult.msErrorMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
				return nAddResult.FocusName;
			}
			// A non-negative index means a category of that name already exists.
			if ( mVF.CatIndex( vsName ) >= 0 ) {
				mUI.MsgBoxWithProgramTitle( mUI.Res( 839, "Es gibt bereits eine Kategorie, die so heißt!" ),  cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
				return nAddResult.FocusName;
			}
			// lPreferredVis records the caller's wish (Show or MayShow) and is passed on alongside
			// lNewVis, the visibility actually applied; lNewVis stays Hide unless vbAllowToc is
			// true.
			var lPreferredVis = vbShowNow ? cVF.nCatVis.Show : cVF.nCatVis.MayShow;
			var lNewVis = cVF.nCatVis.Hide;
			if ( vbAllowToc ) {
				lNewVis = cVF.nCatVis.MayShow;
				var lDefault = cOS.MessageBoxDefaultButton.Button2;
				// No is the default unless the file's TOC is empty and the option TOC is either
				// empty or group-only; e.g. an empty file TOC plus a group-only option TOC makes
				// Yes (Button1) the default.
				if ( mVF.mFieldListsSet.mToc.IsEmpty )
					if ( mAct.mOpt.mFieldListsSet.mToc.IsEmpty )
						lDefault = cOS.MessageBoxDefaultButton.Button1;
					else if ( mAct.mOpt.mFieldListsSet.mToc.IsGroupOnly )
						lDefault = cOS.MessageBoxDefaultButton.Button1;
				var sMsg = mUI.Res( 840, "Möchten Sie, dass die V+datei bei der Kapitelauswahl nach dieser neuen Kategorie strukturiert wird?" ) + "\r\n\r\n" + mUI.Res( 841, "(Diese Einstellung kann jederzeit geändert werden, indem Sie oben in der Kapitelauswahl die 'Ebenen' des Inhaltsverzeichnisses einstellen.)" );
				var Result = gM.OS.MsgBox( sMsg, mUI.Res( 842, "Zusatzkategorie erstellen" ), cOS.MessageBoxButtons.YesNoCancel, lDefault );
				// Yes clears both TOC lists and shows the category, No keeps the TOC with
				// visibility MayShow, and Cancel returns before anything is changed.
				if ( Result != cOS.DialogResult.Cancel ) {
					if ( Result == cOS.DialogResult.Yes ) {	
						// The option set and the file's own field lists each get a new empty
						// cVFTableList, so both TOCs are reset together.
						mAct.mOpt.mFieldListsSet.mToc = new cVFTableList();
						mVF.mFieldListsSet.mToc = new cVFTableList();
						lNewVis = cVF.nCatVis.Show;
					}
				} else
					return nAddResult.Cancelled;
			} else
				lNewVis = cVF.nCatVis.Hide;
			// The hourglass covers the add and both saves; the file is saved with vbIfhw false and
			// the options with true, the same pairing used in CmdDelete and OK2.
			gM.OS.CursorSetHourglass();
			mVF.AddCat( new cCat( vsName ), lNewVis, lPreferredVis, mAct.mOpt );
			mAct.SaveVF( mUI,   /*vbIfhw=*/ false );
			mAct.SaveVFOpt( mUI,   /*vbIfhw=*/ true );
			gM.OS.CursorSetDefault();
			return nAddResult.Added;
		}  // CmdAdd


		public bool CmdDelete( string vsName )
		{
			// gV.Tx fills the ~1 placeholder of the resource text with vsName.
			var sMsg = gV.Tx( mUI.Res( 843, "Sind Sie sicher, dass Sie die Kategorie ~1 und die zugehörige Spalte in der Haupttabelle löschen möchten?" ), vsName ) + "\r\n\r\n";
			sMsg += mUI.Res( 844, "Dieser Vorgang kann nicht rückgängig gemacht werden!" );
			// Button2 (No) is the default, and any answer other than Yes returns false with
			// nothing deleted or saved.
			if ( gM.OS.MsgBox( sMsg, mUI.Res( 845, "Sicherheitsabfrage" ), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2 ) != cOS.DialogResult.Yes )
				return false;
			gM.OS.CursorSetHourglass();
			mVF.DeleteCat( vsName, mAct.mOpt );
			mAct.SaveVF( mUI,   /*vbIfhw=*/ false );
			mAct.SaveVFOpt( mUI,   /*vbIfhw=*/ true );
			gM.OS.CursorSetDefault();
			return true;
		}  // CmdDelete


		public void OK2()
		{
			gM.OS.CursorSetHourglass();
			// Known fields are recomputed before saving, so the saved file reflects them.
			mVF.CalcFieldsKnown();
			mAct.SaveVF( mUI,   /*vbIfhw=*/ false );
			mAct.SaveVFOpt( mUI,   /*vbIfhw=*/ true );
		}  // OK2


		public string[] TableNameSuggestions
		{
			get {
				// Suggestions come from one '#'-separated resource string; with the default text
				// the split yields ten entries.
				return mUI.Res( 814, "Kapitel#Lektion{{unit}}#Wortart#Wortschatz#Stichwort#Seitenzahl#Häufigkeit#Schwierigkeit#Thema#Bearbeiter" ).Split( '#' );
			}
		}  // TableNameSuggestions


		public string InfoText
		{
			get {
				// Three paragraphs are separated by blank lines, and the sentences within a
				// paragraph are joined by single spaces.
				var xResult = new StringBuilder();
				xResult.Append( mUI.Res( 9988, "Info: Mit Zusatzkategorien können Sie V+einträge nach Kapiteln, Lektionen, Themen, Wortarten, Schwierigkeitsgrad etc. ordnen." ) );
				xResult.Append( "\r\n\r\n" ).Append( mUI.Res( 9989, "In einer eigenen Tabelle listen Sie zunächst die verschiedenen Kapitelnamen, Themen, Wortarten usw. auf." ) ); 
				xResult.Append( " " ).Append( mUI.Res( 9990, "Geben Sie jedem Kapitel, jedem Thema etc. eine Nummer (z.B. 1, 2, 3, ... oder '5.1', '5.2', '5.2a', '5.2b', ...) oder ein Kürzel (z.B. 'mus' für das Thema 'Musik', 'wir' für das Thema 'Wirtschaft', 'pol' für das Thema 'Politik')." ) ); 
				xResult.Append( " " ).Append( mUI.Res( 9991, "Sie können dann einen V+eintrag mit einem oder mehreren Kapiteln verknüpfen, indem Sie in der V+tabelle z.B. den Verweis '1; 3; 5.2a' oder 'pol; wir' eingeben." ) ); 
				xResult.Append( " " ).Append( mUI.Res( 9992, "Bei der V+auswahl taucht dieser V+eintrag dann gleichzeitig unter mehreren Kapiteln bzw. Themen auf." ) ); 
				xResult.Append( "\r\n\r\n" ).Append( mUI.Res( 9993, "Sie können in einer Zusatzkategorie auch Zahlen- oder Textbereiche angeben (z.B. Seitenbereiche '10 -- 20', '21 -- 50' oder alphabetisch 'Aaa -- Bzz', 'Caa -- Dzz')." ) ); 
				xResult.Append( " " ).Append( mUI.Res( 9994, "In der V+tabelle geben Sie dann z.B. genaue Seitennummern ('14', '17', '32') ein, die innerhalb eines solchen Zahlen- oder Textbereichs liegen." ) ); 
				xResult.Append( " " ).Append( mUI.Res( 9995, "Im Kapitel '10 -- 20' werden dann z.B. die V+einträge mit den Seitennummern '14' und '17' zusammengefasst." ) ); 
				return xResult.ToString();
			}
		}  // InfoText


		/// <summary>
		/// Carries the cAct that PrepareShow binds to; mAct can only be set through the
		/// constructor.
		/// </summary>
		public class cShowArgs
		{
			internal cAct mAct { get; private set; }


			public cShowArgs(cAct vAct)
			{
				mAct = vAct;
			}  // New
		}  // cShowArgs


		public enum nAddResult
		{
			FocusName,
			Cancelled,
			Added,
		}  // nAddResult
	}  // uEditCats

}  // Vok.Core.Editing
