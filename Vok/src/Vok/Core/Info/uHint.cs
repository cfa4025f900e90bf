/*
 * Holds a hint panel's text. RefreshTitleAndHint splits the current help hint into a title and a
 * body and picks the help button caption, while CmdShowHelp counts how often help was opened.
 */
using System;

namespace Vok.Core.Info
	{
	public class uHint
		{
		private cSession mSession;
		private cUI mUI;

		public string Title { get; private set; }
		public string Hint { get; private set; }
		public string CmdShowHelpCaption { get; private set; }

		public uHint ( cSession vSession )
			{
			mSession = vSession;
			mUI = mSession.mUI;
			Title = "";
			Hint = "";
			CmdShowHelpCaption = "";
			}

		public void New2 ()
			{
			}

		public void PrepareShow ( cShowArgs vArgs )
			{
			}

		public void CmdShowHelp ()
			{
			if(mSession.mUser != null)
				{
				// Skipped when there is no user; the counter is increased without overflowing.
				mSession.mUser.miHelpOpen = gV.IncrWithoutOverflow( mSession.mUser.miHelpOpen );
				}
			}

		public void UIChanged2 ()
			{
			mUI = mSession.mUI;
			}

		/// <summary>
		/// Splits at the first '#', so "Save#Stores it" gives title "Save" and hint "Stores it".
		/// Without a '#', the title is empty.
		/// </summary>
		public void RefreshTitleAndHint ()
			{
			string sTitleAndHint, s;
			int i;

			sTitleAndHint = mSession.mHelp.CurHint( mSession );
			i = sTitleAndHint.IndexOf( '#' );
			if(i < 0)
				{
				Title = "";
				Hint = sTitleAndHint;
				}
			else
				{
				Title = sTitleAndHint.Substring( 0, i );
				Hint = sTitleAndHint.Substring( i + 1 );
				}
			s = mSession.mHelp.CurTopicIsFirstSteps() ? mUI.Res(1951,"&Einführung ins Programm anzeigen") : mUI.Res(1952,"Ausführliche &Hilfe zu diesem Kontext anzeigen");
			CmdShowHelpCaption = s;
			}

		#region Inners

		// *** cShowArgs ***

		public class cShowArgs
			{
			public cShowArgs ()
				{
				}
			}

		#endregion
		}
	}
