/*
 * Models one card of the memory game. Its fixed data (grid position, item number, image index,
 * question-or-answer part, try count) is written by Save and read back by Load or LoadVT2. Its
 * on-screen data (state and the card and picture rectangles) is set at run time. Painting is
 * layered. The bool Paint overload fills the card for its state and returns true when nothing more
 * should be drawn. The two other Paint overloads then add either a diagonal hatch or the card's
 * image on top, but only for Normal and MouseMove cards.
 */
namespace Vok.Core.Training.Memo {
	using System;
	using System.Drawing;
	using Vok.Core.UI;
	using Vok.Core.Upgrade;

public class cMemoCard {
	internal const int miREQ_VERSION = 30000;
	//die fixen Daten jeder Karte
	internal int mjPosX;	//impl: neg, wenn Karte aus dem Spiel
	internal int mjPosY;
	internal int miAbfNum;
	/// <summary>
	/// Image index; -1 means no image, which is also what Clear restores.
	/// </summary>
	internal int mjWmfNum = -1;
	internal int mjPart;	//impl: 0=Frage, 1=Antwort
	//player status info for this card
	internal int miTry;
	//die laufend aktualisierten Daten jeder Karte
	internal nState meState;	//Karten auf Spielfeld
	/// <summary>
	/// The card rectangle, set by SetFPos; it is used for hit testing, fill, border and
	/// invalidation.
	/// </summary>
	internal int miFLeft;		//Kartenrechteck
	internal int miFTop;
	internal int miFWidth;
	internal int miFHeight;
	/// <summary>
	/// The picture rectangle, set by SetPPos; only the image Paint overload uses it.
	/// </summary>
	internal int miPLeft;		//Bildrechteck
	internal int miPTop;
	internal int miPWidth;
	internal int miPHeight;

	internal bool IsTextVisible {
		get {
			return meState == nState.Turned || meState == nState.TurnedAndRight;
			}
		}

	internal void SetFPos (int viFLeft, int viFTop, int viFWidth, int viFHeight) {
		miFLeft = viFLeft;
		miFTop = viFTop;
		miFWidth = viFWidth;
		miFHeight = viFHeight;
		}

	internal void SetPPos (int viPLeft, int viPTop, int viPWidth, int viPHeight) {
		miPLeft = viPLeft;
		miPTop = viPTop;
		miPWidth = viPWidth;
		miPHeight = viPHeight;
		}

	internal void Clear () {
		mjPosX = 0;
		mjPosY = 0;
		miAbfNum = 0;
		mjWmfNum = -1;
		mjPart = 0;	//impl
		miTry = 0;
		meState = nState.Invisible;
		miFLeft = 0;
		miFTop = 0;
		miFWidth = 0;
		miFHeight = 0;
		miPLeft = 0;
		miPTop = 0;
		miPWidth = 0;
		miPHeight = 0;
		}

	internal void Save (cDataWriter vDwr) {
		vDwr.Write(mjPosX);
		vDwr.Write(mjPosY);
		vDwr.Write(miAbfNum);
		// Stored shifted by one so that the -1 "no image" value is written as 0; Load reverses
		// this with Abs(...) - 1, e.g. -1 -> 0 -> -1 and 4 -> 5 -> 4.
		vDwr.Write((short)(mjWmfNum + 1));
		vDwr.Write((short)(mjPart));
		vDwr.Write(miTry);
		vDwr.Write((int)meState);
		}

	internal void LoadVT2 (cInput vInput) {
		if (!gM.AssertTrue(true)) return;
		Clear();
		mjPosX = vInput.ReadInt();
		mjPosY = vInput.ReadInt();
		miAbfNum = vInput.ReadInt();
		mjWmfNum = Math.Abs(vInput.ReadSho()) - 1;
		mjPart = vInput.ReadSho();
		miTry = vInput.ReadInt();
		// The state is not read here; it is derived from the sign of X, so an out-of-play card
		// starts Invisible and every other card starts Normal.
		meState = (mjPosX < 0 ? nState.Invisible : nState.Normal);
		}

	internal void Load (cDataReader vDrd) {
		Clear();
		mjPosX = vDrd.ReadInt32();
		mjPosY = vDrd.ReadInt32();
		miAbfNum = vDrd.ReadInt32();
		mjWmfNum = Math.Abs(vDrd.ReadInt16()) - 1;
		mjPart = vDrd.ReadInt16();
		miTry = vDrd.ReadInt32();
		int iState = vDrd.ReadInt32();
		try {
			nState eState = (nState) iState;
			// Only visibility survives a reload: cards that were Invisible or already matched
			// (TurnedAndRight) come back Invisible, and any other saved state, including Turned or
			// MouseMove, comes back Normal, face down.
			if (eState == nState.Invisible || eState == nState.TurnedAndRight)
				meState = nState.Invisible;  //ev. Schutz vor Konvertierungs-Ei, sicher erst aber beim 1. Spielstart
			else
				meState = nState.Normal;
			}
		catch {
			// If the stored number cannot be used as a state, the card is treated as removed.
			meState = nState.Invisible;
			}
		}

	internal bool ContainsPos (int vjX, int vjY) {
		//abs(mjPosX) == vjX wird nicht geprüft, denn verschwundene Karten sind nicht auszuwählen
		if (miAbfNum <= 0) return false;
		if (mjPosX < 0) return false;
		if (vjX < miFLeft || vjX > miFLeft + miFWidth) return false;
		if (vjY < miFTop || vjY > miFTop + miFHeight) return false;
		return true;
		}

	#region public
	public Rectangle InvalidationRectangle () {
		return new Rectangle(miFLeft, miFTop, miFWidth, miFHeight);
		}

	public void Paint (cSession vSession, Graphics g, cColors vColors) {
		// The base overload returns true for Invisible, Turned and TurnedAndRight, so the hatch is
		// drawn only on face-down (Normal or MouseMove) cards.
		if (Paint(vSession, g, true, vColors)) return;
		try {
			int jMinX = miFLeft + cOS.Pix(1);
			int jMinY = miFTop + cOS.Pix(1);
			// The hatch area is inset by 1 pixel on the top and left, and shrunk by 3 in total, so
			// the lines stay inside the border.
			int jMaxX = jMinX + miFWidth - cOS.Pix(3);
			int jMaxY = jMinY + miFHeight - cOS.Pix(3);
			int j0 = jMinX;
			Pen penHatch = new Pen(vColors.Col(cColors.nType.MemoCardHatch));
			// Each pass draws one diagonal from upper right to lower left, with start points 3
			// pixels apart. The start point moves along the top edge and then down the right edge.
			// Example at 1 pixel per unit, with the area from 0 to 10 on both axes: j0=6 draws
			// (6,0)-(0,6); j0=12 starts at (10,2), delta=min(10,8)=8, and draws to (2,10); the
			// loop stops once the start Y passes the bottom.
			while (true) {
				int j1 = 0;
				int j2 = 0;
				if (j0 <= jMaxX) {
					j1 = j0;
					j2 = jMinY;
					}
				else {
					j1 = jMaxX;
					j2 = jMinY + (j0 - j1);
					if (j2 > jMaxY) break;
					}
				// The line stops at whichever comes first, the left edge or the bottom edge.
				int jDelta = Math.Min(j1 - jMinX, jMaxY - j2);
				int j3 = j1 - jDelta;
				int j4 = j2 + jDelta;
				g.DrawLine(penHatch, j1, j2, j3, j4);
				j0 += cOS.Pix(3);
				}
			penHatch.Dispose();
			}
		catch (Exception exc) {
			gM.ErrorMsgDev(exc, "", "");
			}
		}

	public void Paint (cSession vSession, Graphics g, cColors vColors, GetImage vdelGetImageForQ, GetImage vdelGetImageForA) {
		if (Paint(vSession, g, true, vColors)) return;
		try {
			Image img = null;
			// Only a question-part card that is still in play takes its image from the question
			// source; every other case, including an out-of-play question card, uses the answer
			// source with the same index.
			if (mjPart == 0 && mjPosX >= 0) img = vdelGetImageForQ(mjWmfNum);
			else img = vdelGetImageForA(mjWmfNum);
			// Drawing is skipped when there is no image or the picture rectangle is smaller than
			// one pixel in either direction.
			if (img != null)
				if (miPWidth >= cOS.Pix(1) && miPHeight >= cOS.Pix(1))
					g.DrawImage(img, miPLeft, miPTop, miPWidth, miPHeight);
			}
		catch (Exception exc) {
			gM.ErrorMsgDev(exc, "", "");
			}
		}

	public delegate Image GetImage (int viWmfNum);

	public bool Paint (cSession vSession, Graphics g, bool vbUseHatch, cColors vColors) {
		try {
			Color col = vColors.Col(cColors.nType.MemoCard1);
			// When hatching is requested, question cards get the second card colour, which tells
			// them apart from answer cards.
			if (vbUseHatch && mjPart == 0) col = vColors.Col(cColors.nType.MemoCard2);
			Color colBrush = Color.Empty;
			bool bBorder = false;
			switch (meState) {
				case nState.Invisible:
					colBrush = vColors.Col(cColors.nType.MemoDesk);
					bBorder = false;
					break;
				case nState.Normal:
					colBrush = col;
					bBorder = false;
					break;
				case nState.MouseMove:
					colBrush = col;
					bBorder = true;
					break;
				case nState.Turned:
					colBrush = col;
					bBorder = true;
					break;
				case nState.TurnedAndRight:
					colBrush = vColors.Col(cColors.nType.MemoCardRight);
					bBorder = true;
					break;
				}
			SolidBrush br = new SolidBrush(colBrush);
			g.FillRectangle(br, miFLeft, miFTop, miFWidth, miFHeight);
			br.Dispose();
			if (bBorder) {
				Pen pen = new Pen(vColors.Col(cColors.nType.MemoCardBorder));
				g.DrawRectangle(pen, miFLeft, miFTop, miFWidth - cOS.Pix(1), miFHeight - cOS.Pix(1));
				pen.Dispose();
				}
			// True means the caller must not paint over the card, because it is hidden or shows
			// its text face. False, also returned after an exception, lets the caller add the
			// hatch or image.
			switch (meState) {
				case nState.Invisible:
				case nState.Turned:
				case nState.TurnedAndRight:
					return true;
				case nState.Normal:
				case nState.MouseMove:
					return false;
				}
			}
		catch (Exception exc) {
			gM.ErrorMsgDev(exc, "", "");
			}
		return false;
		}
	#endregion public

	internal enum nState {Invisible, Normal, MouseMove, Turned, TurnedAndRight}
	}
}
