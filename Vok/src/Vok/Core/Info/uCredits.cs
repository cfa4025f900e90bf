/*
 * Shows a credits view. People yields a name list chosen by publisher, while a timer draws a
 * Menger-sponge picture into an off-screen bitmap a slice at a time. MengerInit must run before
 * the first tick because it creates the bitmap and the digit arrays that MengerDraw steps through,
 * and PrepareShow arms drawing. Each TmrMenger_Tick draws for a share of its interval and reports
 * whether to keep ticking, hide or stop; PicMenger_Paint copies the bitmap drawn so far. CanHide
 * and the tick share two flags, so a hide request waits for the next tick.
 */
using Vok.Core.Med.Pic;
using Vok.Core.UI;
using System;
using System.Drawing;

namespace Vok.Core.Info
	{
	public class uCredits
		{
		private cSession mSession;
		private cUI mUI;
		private bool mbDrawing;
		/// <summary>
		/// Set by CanHide and consumed by the next tick.
		/// </summary>
		private bool mbCancelMenger;
		private cBitmap mBmpMenger;
		private int miNIter;
		/// <summary>
		/// Cube position on each axis, 0 to 80 for four levels, kept in step with the digit arrays.
		/// </summary>
		private int mjIX, mjIY, mjIZ;
		/// <summary>
		/// Base-3 digits of the x position: index 1 is the most significant, index miNIter the
		/// least, and index 0 is unused.
		/// </summary>
		private int[] miSx;
		private int[] miSy;
		private int[] miSz;
		private Color moColRight;
		private Color moColLeft;
		private Color moColTop;

		public uCredits ( cSession vSession )
			{
			mSession = vSession;
			mUI = mSession.mUI;
			}

		public void New2 ()
			{
			}

		public void PrepareShow ( cShowArgs vArgs )
			{
			mbCancelMenger = false;
			mbDrawing = true;
			}

		/// <summary>
		/// Names are separated and framed by '/', so the string begins and ends with a slash. BrVR
		/// and VR share one list, and an unknown publisher is reported and gets an empty string.
		/// </summary>
		public string People
			{
			get
				{
				switch(gM.mAccess.Publisher)
					{
					case gM.nPublisher.LKG:
						return
						"" +
"/Anton Adler" +
"/Bruno Baum" +
"/Clara Dorn" +
"/Daniel Eck" +
"/Emil Falk" +
"/Frieda Gans" +
"/Dr. Greta Hahn" +
"/Hugo Igel" +
"/Ida Jung" +
"/Jonas Kern" +
"/Kurt Lind" +
"/Dr. Lena Moor" +
"/Marta Nolte" +
"/Prof. Dr. Nora Ost" +
"/Otto Pohl" +
"/Paula Quast" +
"/Dr. Rolf Rieger" +
"/Sara Seel" +
"/Theo Tamm" +
"/Ute Ulm" +
"/Vera Vogt" +
"/Dr. Walter Wald" +
"/Dr. Xaver Zink" +
"/Yvonne Ahrens" +
"/Zoe Brandt" +
"/Agnes Cramer" +
"/Bernd Dietz" +
"/Carla Ebert" +
"/Dora Fink" +
"/";
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return
						"" +
"/Anton Adler" +
"/Bruno Baum" +
"/Clara Dorn" +
"/Emil Falk" +
"/Frieda Gans" +
"/Dr. Greta Hahn" +
"/Hugo Igel" +
"/Ida Jung" +
"/Kurt Lind" +
"/Elsa Grimm" +
"/Prof. Dr. Nora Ost" +
"/Otto Pohl" +
"/Paula Quast" +
"/Sara Seel" +
"/Theo Tamm" +
"/Ute Ulm" +
"/Vera Vogt" +
"/Dr. Walter Wald" +
"/Agnes Cramer" +
"/Dora Fink" +
"/";
					default:
						gM.UnexpectedCase( "" );
						return "";
					}
				}
			}

		/// <summary>
		/// While drawing is still running, this refuses the hide and flags a cancel, so the next
		/// TmrMenger_Tick returns Hide.
		/// </summary>
		public bool CanHide ()
			{
			if(mbDrawing)
				{
				mbCancelMenger = true;
				return false;
				}
			else
				{
				return true;
				}
			}

		public void PicMenger_Paint ( Graphics g )
			{
			if(mBmpMenger != null)
				{
				g.DrawImage( mBmpMenger.ToBitmap(), 0, 0 );
				}
			}

		public nTimerResult TmrMenger_Tick ( int viInterval_ms )
			{
			// Each tick draws for a fifth of its interval, for example 20 ms of a 100 ms tick.
			const double rdFracForOneCycle = 1 / 5.0;

			// Drawing runs before the cancel check, so a cancelled tick still draws one more
			// slice.
			MengerDraw( viInterval_ms * rdFracForOneCycle );
			if(mbCancelMenger)
				{
				mbCancelMenger = false;
				mbDrawing = false;
				return nTimerResult.Hide;
				}
			else if(mbDrawing)
				{
				return nTimerResult.Continue;
				}
			else
				{
				return nTimerResult.Done;
				}
			}

		#region Menger

		public void MengerInit ( int viClientWidth, int viClientHeight )
			{
			if(mBmpMenger != null)
				mBmpMenger.Dispose();
			//Antialiasing is really needed for good grafics with a "skeleton like" Graf
			mBmpMenger = new cBitmap( viClientWidth, viClientHeight, cBitmap.moDEFAULT_TRANSPARENT, true );
			// Four levels give 3^4 = 81 positions per axis, 531441 candidate cubes in all.
			miNIter = 4;
			miSx = new int[miNIter + 1];
			miSy = new int[miNIter + 1];
			miSz = new int[miNIter + 1];
			moColTop = mSession.mColors.ColInfoMenger( Convert.ToInt32( gV.RndInt( 1, 3 ) ) );
			moColRight = mSession.mColors.Col( cColors.nType.InfoMengerBlack );
			// Left faces take the colour halfway between the top and right colours.
			moColLeft = cColors.ColTransition( moColTop, moColRight, 0.5f );
			int i;
			for(i = 1;i <= miNIter;i++)
				{
				miSx[i] = 0;
				miSy[i] = 0;
				miSz[i] = 0;
				}
			mjIZ = 0;
			mjIY = 0;
			mjIX = 0;
			}

		private void MengerDraw ( double vdMilliSec )
			{
			if(mbDrawing == false)
				return;

			DateTime dtStart = DateTime.Now;

			int i, x, y;

			bool bOk;

			// Each pass handles one grid position and then advances the digits. A pass always runs
			// at least once, then repeats until the time budget is used.
			do
				{
				bOk = true;
				// A cube is left out when, at any level, two of its three base-3 digits are 1;
				// this carves the sponge's holes.
				for(i = 1;i <= miNIter;i++)
					{
					if(miSx[i] == 1)
						{
						if((miSy[i] == 1) || (miSz[i] == 1))
							{
							bOk = false;
							break;
							}
						}
					if((miSy[i] == 1) && (miSz[i] == 1))
						{
						bOk = false;
						break;
						}
					}

				if(bOk)
					{
					// Isometric projection: x steps right and down, z steps left and down, y steps
					// straight up. For example, (1,0,0) gives (232,281) and (0,1,0) gives
					// (230,277).
					x = 230 + 2 * mjIX - 2 * mjIZ;
					y = 280 + (mjIX - (3 * mjIY)) + mjIZ;
					// Each cube is a 4-pixel glyph: two left-colour columns, two right-colour
					// columns and a three-row top; later cubes draw over earlier ones.
					mBmpMenger.DrawVerticalLine( x, y, y + 2, moColLeft );
					mBmpMenger.DrawVerticalLine( x + 1, y + 1, y + 3, moColLeft );
					mBmpMenger.DrawVerticalLine( x + 2, y + 1, y + 3, moColRight );
					mBmpMenger.DrawVerticalLine( x + 3, y, y + 2, moColRight );
					mBmpMenger.DrawHorizontalLine( x + 1, x + 2, y, moColTop );
					mBmpMenger.DrawHorizontalLine( x, x + 3, y - 1, moColTop );
					mBmpMenger.DrawHorizontalLine( x + 1, x + 2, y - 2, moColTop );
					}

				// Odometer step: increment the last x digit and carry toward index 1. i ends at 0
				// only when every digit wrapped.
				mjIX++;
				i = miNIter;
				for(;i >= 1;i--)
					{
					miSx[i]++;
					if(miSx[i] != 3)
						{
						break;
						}
					miSx[i] = 0;
					}

				// When x wraps, y advances the same way, and z advances when y also wraps, so x is
				// the innermost axis and z the outermost.
				if(i == 0)
					{
					mjIX = 0;
					mjIY++;
					i = miNIter;
					for(;i >= 1;i--)
						{
						miSy[i]++;
						if(miSy[i] != 3)
							{
							break;
							}
						miSy[i] = 0;
						}
					if(i == 0)
						{
						mjIY = 0;
						mjIZ++;
						i = miNIter;
						for(;i >= 1;i--)
							{
							miSz[i]++;
							if(miSz[i] != 3)
								{
								break;
								}
							miSz[i] = 0;
							}
						}
					}

				// i is still 0 only when z also wrapped, meaning every position was visited; the
				// next tick then returns Done.
				if(i == 0)
					{
					mjIZ = 0;
					mbDrawing = false;
					return;
					}
				}
			while(((DateTime.Now) - dtStart).TotalMilliseconds <= vdMilliSec);
			}

		#endregion

		#region Inners

		// *** cShowArgs ***

		public class cShowArgs
			{
			internal cShowArgs ()
				{
				}
			}

		public enum nTimerResult
			{
			Hide,
			Continue,
			Done
			}

		#endregion
		}
	}
