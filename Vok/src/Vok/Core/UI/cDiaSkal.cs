/*
 * Defines the axis scales for a diagram and the fixed ladders of them that a caller steps through.
 * Each scale holds a visible range Min..Max and the Skal1/SkalDif and Num1/NumDif pairs. X scales
 * also carry a symmetric blur band. cDiaSkals builds 32 Y scales and 10 X scales, each ladder
 * ordered by growing Max, and can optionally swap the two ladders. Callers then read a scale by
 * index through ValidSkalX/ValidSkalY or take the widest one through LastSkalX/LastSkalY.
 */
using System.Collections.Generic;
using Vok.Core;

namespace Vok.Core.UI {
	/// <summary>
	/// Holds one axis range together with its Skal1/SkalDif and Num1/NumDif pairs. All six values
	/// are set only in the constructors and are read-only afterwards.
	/// </summary>
	internal abstract class cDiaSkal {
		private float mfMin;
		private float mfMax;
		private float mfSkal1;
		private float mfSkalDif;
		private float mfNum1;
		private float mfNumDif;
		
		internal float Min { get { return mfMin; } }
		internal float Max { get { return mfMax; } }
		// cDiaSkalX and cDiaSkalY need the same:
		internal float Range { get { return mfMax - mfMin; } }
		internal float Skal1 { get { return mfSkal1; } }
		internal float SkalDif { get { return mfSkalDif; } }
		internal float Num1 { get { return mfNum1; } }
		internal float NumDif { get { return mfNumDif; } }

		/// <summary>
		/// Both ends count as visible. With Min -0.5 and Max 2.5, the values -0.5 and 2.5 return
		/// true and 2.6 returns false.
		/// </summary>
		internal bool IsDataXVisible( float vfValue ) {
			return vfValue >= mfMin && vfValue <= mfMax;
		}

		/// <summary>
		/// Accepts any cDiaSkal, so SwapSkalsXAndY and the derived copy constructors can carry
		/// values between the X and Y kinds.
		/// </summary>
		protected cDiaSkal( cDiaSkal vModel ) {
			// copy constructor:
			mfMin = vModel.mfMin;
			mfMax = vModel.mfMax;
			mfSkal1 = vModel.mfSkal1;
			mfSkalDif = vModel.mfSkalDif;
			mfNum1 = vModel.mfNum1;
			mfNumDif = vModel.mfNumDif;
		}

		internal cDiaSkal( float vfMin, float vfMax, float vfSkal1, float vfSkalDif, float vfNum1, float vfNumDif ) {
			mfMin = vfMin;
			mfMax = vfMax;
			mfSkal1 = vfSkal1;
			mfSkalDif = vfSkalDif;
			mfNum1 = vfNum1;
			mfNumDif = vfNumDif;
		}
	}

	/// <summary>
	/// Adds a blur band to the base scale. In every constructor BlurMin_1 is the negation of
	/// BlurMax_1: either both are 0, or a value b becomes -b..+b. The copy constructor does not
	/// take a blur from its model and always starts at 0.
	/// </summary>
	internal class cDiaSkalX : cDiaSkal {
		private double mdBlurMin_1;
		private double mdBlurMax_1;
		
		internal double BlurMin_1 { get { return mdBlurMin_1; } }
		internal double BlurMax_1 { get { return mdBlurMax_1; } }

		// cDiaSkalX needs these, cDiaSkalY does not:
		internal cDiaSkalX( cDiaSkal vModel ) : base( vModel ) {
			// copy constructor:
			mdBlurMin_1 = 0.0;
			mdBlurMax_1 = 0.0;
		}

		/// <summary>
		/// This is the shortest form: Min, Skal1 and Num1 are all 0, and there is no blur.
		/// </summary>
		internal cDiaSkalX(  float vfMax, float vfSkalDif, float vfNumDif ) : base( 0, vfMax, 0, vfSkalDif, 0, vfNumDif ) {
			mdBlurMin_1 = 0.0;
			mdBlurMax_1 = 0.0;
		}

		/// <summary>
		/// Skal1 and Num1 are 0 here. A blur of 0.04 becomes the band -0.04..+0.04.
		/// </summary>
		internal cDiaSkalX(  float vfMin, float vfMax, float vfSkalDif, float vfNumDif, double vdBlur_1 ) : base( vfMin, vfMax, 0, vfSkalDif, 0, vfNumDif ) {
			mdBlurMin_1 = -vdBlur_1;
			mdBlurMax_1 = +vdBlur_1;
		}

		internal cDiaSkalX( float vfMin, float vfMax, float vfSkal1, float vfSkalDif, float vfNum1, float vfNumDif, double vdBlur_1 ) : base( vfMin, vfMax, vfSkal1, vfSkalDif, vfNum1, vfNumDif ) {
			mdBlurMin_1 = -vdBlur_1;
			mdBlurMax_1 = +vdBlur_1;
		}
	}

	/// <summary>
	/// Adds no state of its own. Its constructors mirror cDiaSkalX's without the blur.
	/// </summary>
	internal class cDiaSkalY : cDiaSkal {
		// cDiaSkalY needs these, cDiaSkalX does not:
		internal cDiaSkalY( cDiaSkal vModel ) : base( vModel ) {
		}

		internal cDiaSkalY(  float vfMax, float vfSkalDif, float vfNumDif ) : base( 0, vfMax, 0, vfSkalDif, 0, vfNumDif ) {
		}

		internal cDiaSkalY(  float vfMin, float vfMax, float vfSkalDif, float vfNumDif ) : base( vfMin, vfMax, 0, vfSkalDif, 0, vfNumDif ) {
		}

		internal cDiaSkalY( float vfMin, float vfMax, float vfSkal1, float vfSkalDif, float vfNum1, float vfNumDif ) : base( vfMin, vfMax, vfSkal1, vfSkalDif, vfNum1, vfNumDif ) {
		}
	}

	internal class cDiaSkals {
		/// <summary>
		/// Both lists are kept in ascending order of Max, so index 0 is the narrowest scale.
		/// SwapSkalsXAndY keeps this order.
		/// </summary>
		private List<cDiaSkalX> mSkalsX = new List<cDiaSkalX>();
		private List<cDiaSkalY> mSkalsY = new List<cDiaSkalY>();
		
		internal IEnumerable<cDiaSkalX> SkalsX { get { return mSkalsX; } }
		internal IEnumerable<cDiaSkalY> SkalsY { get { return mSkalsY; } }
		/// <summary>
		/// Returns null when the list is empty. Otherwise the index goes through gV.MinMaxInt with
		/// bounds 0 and Count-1 before the list is read.
		/// </summary>
		internal cDiaSkalX ValidSkalX( int vjIndex ) {
			if ( mSkalsX.Count == 0 ) { return null; }
			return mSkalsX[ gV.MinMaxInt( vjIndex, 0, mSkalsX.Count - 1 ) ];
		}

		internal cDiaSkalY ValidSkalY( int vjIndex ) {
			if ( mSkalsY.Count == 0 ) { return null; }
			return mSkalsY[ gV.MinMaxInt( vjIndex, 0, mSkalsY.Count - 1 ) ];
		}

		/// <summary>
		/// Returns the scale with the largest Max, or null when the list is empty.
		/// </summary>
		internal cDiaSkalX LastSkalX { get {
			if ( mSkalsX.Count == 0 ) { return null; }
			return mSkalsX[ mSkalsX.Count - 1 ];
		} }

		internal cDiaSkalY LastSkalY { get {
			if ( mSkalsY.Count == 0 ) { return null; }
			return mSkalsY[ mSkalsY.Count - 1 ];
		} }

		private cDiaSkals() {
		}

		/// <summary>
		/// Always builds both ladders first, then swaps them when vbSwapped is set. vbVariableBlur
		/// only picks the blur values of the X scales.
		/// </summary>
		internal cDiaSkals( bool vbSwapped = false, bool vbVariableBlur = true ) {
//
// Y-Skalae:
			mSkalsY.AddRange( new cDiaSkalY[] {
				new cDiaSkalY(	 5f,	1f,		1f		),
				new cDiaSkalY(	 8f,	1f,		5f		),
				new cDiaSkalY(	16f,	1f,		5f		),
				new cDiaSkalY(	32f,	1f,		10f		),
				new cDiaSkalY(	48f,	5f,		20f		),
				new cDiaSkalY(	80f,	5f,		20f		),
				new cDiaSkalY(	120f,	5f,		25f		),
				new cDiaSkalY(	160f,	10f,	50f		),
				new cDiaSkalY(	320f,	25f,	100f	),
				new cDiaSkalY(	640f,	50f,	200f	),
				new cDiaSkalY(	1280f,	100f,	500f	),
				new cDiaSkalY(	2560f,	250f,	1000f	),
				new cDiaSkalY(	5000f,	500f,	2000f	),
				new cDiaSkalY(	10000f,	1000f,	5000f	),
				new cDiaSkalY(	25000f,	2500f,	10000f	),
				new cDiaSkalY(	50000f,	5000f,	20000f	),
				new cDiaSkalY(	100000f,	10000f,	50000f	),
				new cDiaSkalY(	250000f,	25000f,	100000f	),
				new cDiaSkalY(	500000f,	50000f,	200000f	),
				new cDiaSkalY(	1000000f,	100000f,	500000f	),
				new cDiaSkalY(	2500000f,	250000f,	1000000f	),
				new cDiaSkalY(	5000000f,	500000f,	2000000f	),
				new cDiaSkalY(	10000000f,	1000000f,	5000000f	),
				new cDiaSkalY(	25000000f,	2500000f,	10000000f	),
				new cDiaSkalY(	50000000f,	5000000f,	20000000f	),
				new cDiaSkalY(	100000000f,	10000000f,	50000000f	),
				new cDiaSkalY(	250000000f,	25000000f,	100000000f	),
				new cDiaSkalY(	500000000f,	50000000f,	200000000f	),
				new cDiaSkalY(	1000000000f,	100000000f,	500000000f	),
				new cDiaSkalY(	2500000000f,	250000000f,	1000000000f	),
				new cDiaSkalY(	5000000000f,	500000000f,	2000000000f	),
				new cDiaSkalY(	10000000000f,	1000000000f,	5000000000f	)
			} );

//
// X-Skalae:
			double dBlur = vbVariableBlur ? 0.01 : 0.04; // See cDialogWithSkalsX.NextUp() .. IfBlurRequestedGotoIt()
			// Min -0.5 and Max n+0.5 cover the integer positions 0..n with half a step to spare;
			// for example, 23.5 covers 24 positions. With vbVariableBlur the blur runs 0.10, 0.07,
			// 0.04 and 0.03 for the first four scales and then 0.01. Without it, every scale gets
			// 0.04.
			mSkalsX.AddRange( new cDiaSkalX[] {
				new cDiaSkalX(  -0.5f,		2.5f,	1f,	1f,		vbVariableBlur ? 0.10 : 0.04 ),
				new cDiaSkalX(  -0.5f,		4.5f,	1f,	1f,		vbVariableBlur ? 0.07 : 0.04 ),
				new cDiaSkalX(  -0.5f,		7.5f,	1f,	5f,		vbVariableBlur ? 0.04 : 0.04 ),
				new cDiaSkalX(  -0.5f,		11.5f,	1f,	5f,		vbVariableBlur ? 0.03 : 0.04 ),
				new cDiaSkalX(  -0.5f,		23.5f,	1f,	5f,		dBlur ),
				new cDiaSkalX(  -0.5f,		47.5f,	2f,	10f,	dBlur ),
				new cDiaSkalX(  -0.5f,		95.5f,	5f,	20f,	dBlur ),
				new cDiaSkalX(  -0.5f,		191.5f,	10f,50f,	dBlur ),
				new cDiaSkalX(  -0.5f,		383.5f,	20f,100f,	dBlur ),
				new cDiaSkalX(  -0.5f,		999.5f,	50f,200f,	dBlur ),
			} );

			// The swap must come after both lists are filled, because it rebuilds each list from
			// the other one.
			if ( vbSwapped ) { SwapSkalsXAndY(); }
		} 

		private void SwapSkalsXAndY( ) {
			var NewSkalsX = new List<cDiaSkalX>( mSkalsY.Count );
			foreach ( cDiaSkalY Skal in mSkalsY ) {
				// Former Y scales become X scales. Their Min is kept, which is 0 for every Y scale
				// built above, and their blur is 0 whatever vbVariableBlur was.
				NewSkalsX.Add( new cDiaSkalX( Skal.Min, Skal.Max, Skal.Skal1, Skal.SkalDif, Skal.Num1, Skal.NumDif, 0.0 ) );
			}
			var NewSkalsY = new List<cDiaSkalY>( mSkalsX.Count );
			foreach ( cDiaSkalX Skal in mSkalsX ) {
				// Former X scales become Y scales with Min forced to 0. This drops the -0.5
				// margin, so the first one becomes 0..2.5.
				NewSkalsY.Add( new cDiaSkalY( 0, Skal.Max, Skal.Skal1, Skal.SkalDif, Skal.Num1, Skal.NumDif ) );
			}
			mSkalsX = NewSkalsX;
			mSkalsY = NewSkalsY;
		}
	}
}
