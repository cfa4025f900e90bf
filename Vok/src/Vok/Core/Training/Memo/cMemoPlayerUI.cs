/*
 * Abstract score panel for one memory-game player. A subclass supplies the real label, colour and
 * button properties, while this base keeps the name, pair count and points and pushes each into
 * its label text when set. FromPlayer copies a cMemoPlayer into the panel and ToPlayer copies it
 * back. Login and logout requests from the subclass go out through the delegates given at
 * construction.
 */
using System;
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Training.Memo
{
    public abstract class cMemoPlayerUI
	{
		public delegate void Login(cMemoPlayerUI vPlayerUI);
		public delegate void Logout(cMemoPlayerUI vPlayerUI);

		/// <summary>
		/// The index identifies the panel to its owner; either delegate may be null, in which case
		/// CallLogin or CallLogout does nothing.
		/// </summary>
		protected internal cMemoPlayerUI(
			int vjIndex,
			Login vdelLogin,
			Logout vdelLogout)
		{
			mjIndex = vjIndex;
			mdelLogin = vdelLogin;
			mdelLogout = vdelLogout;
		}

		internal int Index { get { return mjIndex; } }

		internal void FromPlayer(cMemoPlayer vPlayer)
		{
			Name = vPlayer.Name;
			PairsFound = vPlayer.PairsFound;
			Points = vPlayer.Points;
		}

		internal void ToPlayer(cMemoPlayer vPlayer)
		{
			vPlayer.Name = Name;
			vPlayer.PairsFound = PairsFound;
			vPlayer.Points = Points;
			// Only this direction carries the login button's visibility; FromPlayer leaves it to
			// ShowControls.
			vPlayer.mbCmdLoginVisible = CmdLoginVisible;
		}

		internal int PairsFound
		{
			get { return miPairsFound; }
			set
			{
				miPairsFound = value;

				// The label is reformatted with gV.CultStr on every set, so the text never lags
				// behind the stored count.
				LblFoundText = gV.CultStr(miPairsFound);
			}
		}

        internal int Points
        {
			get { return miPoints; }
			set
			{
				miPoints = value;

				LblPointsText = gV.CultStr(miPoints);
			}
		}

		internal string Name
		{
			get { return msName; }
			set
			{
				msName = value;

				LblNameText = value;
			}
		}

		internal void Highlight(bool vbHighlight, cColors vColors)
		{
			// Older skins use system highlight colours for both back and text; otherwise the back
			// switches between skin constants while the text stays black in both states.
			if (gM.Skin.V4To6)
			{
				LblNameBackColor = vbHighlight ? vColors.Col(cColors.nType.SystemHighlight) : vColors.Col(cColors.nType.SystemControl);
				LblNameForeColor = vbHighlight ? vColors.Col(cColors.nType.SystemHighlightText) : vColors.Col(cColors.nType.SystemControlText);
			}
			else {
				LblNameBackColor = vbHighlight ? cSkin.moHIGHLIGHT_BACKGROUND : cSkin.moCONTENT_BACK;
				LblNameForeColor = cSkin.moBLACK_TEXT;
			}
		}

		internal void ShowControls(bool vbVisible, bool vbAllowLogin)
		{
			ControlsVisible = vbVisible;
			CmdLoginVisible = vbAllowLogin;
		}

		/// <summary>
		/// Some of these are write-only because the base only pushes values into the controls.
		/// </summary>
		protected abstract bool ControlsVisible { set; }
		protected abstract bool CmdLoginVisible { get; set; }
		protected abstract string LblNameText { get; set; }
        protected abstract Color LblNameBackColor { set; }
        protected abstract Color LblNameForeColor { set; }
		protected abstract string LblFoundText { get; set; }
		protected abstract string LblPointsText { get; set; }
		public abstract Rectangle LblPointsTextBounds {get;}

		protected void CallLogin()
		{
			if (mdelLogin != null) mdelLogin(this);
		}

		protected void CallLogout()
		{
			if (mdelLogout != null) mdelLogout(this);
		}

		private int mjIndex;
		private int miPairsFound;
		private int miPoints;
		private string msName;
        private Login mdelLogin;
        private Logout mdelLogout;
	}
}
