using Vok.Core.Med.Pic;
using Vok.Core.UI;
using System;
using System.Drawing;
using System.Reflection;

namespace Vok.Core.Info
	{
	/// <summary>
	/// Logic behind the program information window: title, version and copyright texts, and the
	/// Sierpinski triangle that is drawn step by step behind them, as uCredits draws its sponge.
	/// </summary>
	public class uPrgInfo
		{
		private const int miN_POINT = 40000;
		private cSession mSession;
		private cUI mUI;
		private cShowArgs mShowArgs;
		private bool mbDrawing;
		private cBitmap mBmpSierpinski;
		private PointF[] mptCorner;
		private Color[] moColCorner;
		private Color moColShadow;
		private PointF mptCur;
		private int miPoint;
		private Random mRnd = new Random();

		public uPrgInfo ( cSession vSession )
			{
			mSession = vSession;
			mUI = mSession.mUI;
			}

		public void PrepareShow ( cShowArgs vArgs )
			{
			mShowArgs = vArgs;
			}

		/// <summary>
		/// Four title lines; the window hides the empty ones.
		/// </summary>
		public string[] Title
			{
			get { return new string[] { gM.mInstallInfo.ProgramTitle( true, true, gM.mAccess, mUI ), "", "", "" }; }
			}

		public string Version
			{
			get { return gV.Tx( mUI.Res( 4036, "Version ~1 vom ~2" ), cInstallInfo.VersionString( gM.miCUR_VERSION, cInstallInfo.nVersionFormat.VersionSubBuild, 1 ), "07.06.2019" ); }
			}

		/// <summary>
		/// The copyright of the program's own assembly, as the splash screen shows it; empty when
		/// there is no entry assembly or it carries none.
		/// </summary>
		public string Copyright
			{
			get
				{
				Assembly lAsm = Assembly.GetEntryAssembly();
				if(lAsm == null)
					return "";
				AssemblyCopyrightAttribute lAttr = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute( lAsm, typeof( AssemblyCopyrightAttribute ), false );
				return lAttr == null ? "" : lAttr.Copyright;
				}
			}

		public bool PublisherIsFenraRel
			{
			get { return gM.mAccess.Publisher == gM.nPublisher.BrVR; }
			}

		/// <summary>
		/// Only this publisher has a details page (cUrl.PublisherDetails).
		/// </summary>
		public bool PublisherIsWELRONOR
			{
			get { return gM.mAccess.Publisher == gM.nPublisher.LKG; }
			}

		public void LblPublisherDetailsClick ()
			{
			Online.cUrl.Show( Online.cUrl.PublisherDetails() );
			}

		public uCredits.cShowArgs WCreditsShowArgs ()
			{
			return new uCredits.cShowArgs();
			}

		public void PicSierpinski_Paint ( Graphics g )
			{
			if(mBmpSierpinski != null)
				{
				g.DrawImage( mBmpSierpinski.ToBitmap(), 0, 0 );
				}
			}

		#region Sierpinski

		/// <summary>
		/// Starts a new drawing on a clear bitmap of the given size. The triangle is inscribed in
		/// the oval: its apex at the top, its two base corners viAngle degrees either side of the
		/// oval's lowest point (60 gives an equilateral triangle in a circle). The frame is
		/// outlined in black.
		/// </summary>
		public void SierpinskiRestart2 ( int viClientWidth, int viClientHeight, Rectangle vrcFrame, Rectangle vrcOval, int viAngle )
			{
			if(mBmpSierpinski != null)
				mBmpSierpinski.Dispose();
			mBmpSierpinski = new cBitmap( Math.Max( viClientWidth, 1 ), Math.Max( viClientHeight, 1 ), cBitmap.moDEFAULT_TRANSPARENT, true );
			float fCX = vrcOval.Left + vrcOval.Width / 2f;
			float fCY = vrcOval.Top + vrcOval.Height / 2f;
			double dAngle = viAngle * Math.PI / 180.0;
			mptCorner = new PointF[] {
				new PointF( fCX, vrcOval.Top ),
				new PointF( (float)(fCX - vrcOval.Width / 2.0 * Math.Sin( dAngle )), (float)(fCY + vrcOval.Height / 2.0 * Math.Cos( dAngle )) ),
				new PointF( (float)(fCX + vrcOval.Width / 2.0 * Math.Sin( dAngle )), (float)(fCY + vrcOval.Height / 2.0 * Math.Cos( dAngle )) ) };
			moColCorner = new Color[] { mSession.mColors.ColInfoSierpinski( 1 ), mSession.mColors.ColInfoSierpinski( 2 ), mSession.mColors.ColInfoSierpinski( 3 ) };
			moColShadow = mSession.mColors.Col( cColors.nType.InfoSierpinskiShadow );
			if(vrcFrame.Width > 0 && vrcFrame.Height > 0 && vrcFrame.Right <= viClientWidth && vrcFrame.Bottom <= viClientHeight && vrcFrame.Left >= 0 && vrcFrame.Top >= 0)
				mBmpSierpinski.DrawRectangle( vrcFrame.Left, vrcFrame.Right - 1, vrcFrame.Top, vrcFrame.Bottom - 1, mSession.mColors.Col( cColors.nType.InfoSierpinskiBlack ) );
			mptCur = mptCorner[0];
			miPoint = 0;
			mbDrawing = true;
			}

		/// <summary>
		/// Chaos game: each point lies halfway between the last one and a corner picked at random,
		/// and takes that corner's colour over a shadow one pixel down and right. Draws for about
		/// vdMilliSec per call and stops for good after miN_POINT points.
		/// </summary>
		public void SierpinskiDraw ( double vdMilliSec )
			{
			if(mbDrawing == false || mBmpSierpinski == null)
				return;
			DateTime dtStart = DateTime.Now;
			do
				{
				int jCorner = mRnd.Next( 3 );
				mptCur = new PointF( (mptCur.X + mptCorner[jCorner].X) / 2f, (mptCur.Y + mptCorner[jCorner].Y) / 2f );
				int x = (int)mptCur.X;
				int y = (int)mptCur.Y;
				if(mBmpSierpinski.IsValidPixel( x + 1, y + 1 ) && mBmpSierpinski.IsValidPixel( x, y ))
					{
					mBmpSierpinski.SetPixel( x + 1, y + 1, moColShadow );
					mBmpSierpinski.SetPixel( x, y, moColCorner[jCorner] );
					}
				miPoint++;
				if(miPoint >= miN_POINT)
					{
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
			public Color PicLogoBackColor { get; private set; }

			internal cShowArgs ( Color voPicLogoBackColor )
				{
				PicLogoBackColor = voPicLogoBackColor;
				}
			}

		#endregion
		}
	}
