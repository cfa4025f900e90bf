/*
 * Provides static conversion helpers for legacy text and numeric values. They turn shorts and
 * strings into booleans and OLE colour integers into Colors. The NextVal and NextStr helpers
 * consume one field at a time from a cBoxedString, shortening it in place. Most numeric
 * conversions go through Val, which reads the longest numeric prefix. The Val*VT2 wrappers return
 * 0 or a caller-given value when the conversion throws.
 */
using System;
using System.Globalization;
using Vok.Core;
using Vok.Core.Lang;

namespace Vok.Core.Upgrade {
	public static class gV2 {
		internal const char	maNUM_SEP_VT2 = '/';
		internal const char	maNUM_SEP_0_VT2 = '\0';

		internal static bool BlnOfShoVT1( short vhValue ) {
			return ( vhValue == 0 ) ? false : true;
		}

		public static bool BlnOfShoVT2( short vhValue ) {
			return ( vhValue == 0 ) ? false : true;
		}

		/// <summary>
		/// Only text that trims to exactly "0" is false. So " 0 " gives false, while "" and "00"
		/// give true.
		/// </summary>
		public static bool BlnOfStrVT2( string vsIStr ) {
			return vsIStr.Trim() != "0";
		}

		internal static System.Drawing.Color ColOfIntVT2( int viColor ) {
			return System.Drawing.ColorTranslator.FromOle( viColor );
		}

		/// <summary>
		/// Returns the text before the first separator and removes both that text and the separator
		/// from the boxed string. For example, "ab/cd" with '/' returns "ab" and leaves "cd". When
		/// the separator is missing, it returns "" and leaves the string untouched, unlike the
		/// NextVal helpers.
		/// </summary>
		internal static string NextStrVT2( cBoxedString vReadText, char vaSeparator = '\0' ) {
			int iPos = vReadText.msValue.IndexOf( vaSeparator );
			if ( iPos < 0 ) {
				return "";
			} else {
				string sValue = vReadText.msValue.Substring( 0, iPos ) ;
				vReadText.msValue = vReadText.msValue.Substring( iPos + 1 );
				return sValue;
			}
		}

		/// <summary>
		/// For example, "12/7" returns 12 and leaves "7", and a second call returns 7 and leaves
		/// "". Convert.ToInt16 rounds the double to the nearest even value, so 2.5 gives 2. A value
		/// outside the short range throws out of this method.
		/// </summary>
		internal static short NextValShoVT2( cBoxedString vReadText ) {
			int iPos = vReadText.msValue.IndexOf( maNUM_SEP_VT2 );
			short hValue = 0;
			if ( iPos >= 0 ) {
				hValue = Convert.ToInt16( Val( vReadText.msValue.Substring( 0, iPos ) ) );
				vReadText.msValue = vReadText.msValue.Substring( iPos + 1 );
			} else {
				hValue = Convert.ToInt16( Val( vReadText.msValue ) );
				vReadText.msValue = "";
			}
			return hValue;
		}

		internal static int NextValIntVT2( cBoxedString vReadText ) {
			int iPos = vReadText.msValue.IndexOf( maNUM_SEP_VT2 );
			int lValue = 0;
			if ( iPos >= 0 ) {
				lValue = Convert.ToInt32( Val( vReadText.msValue.Substring( 0, iPos ) ) );
				vReadText.msValue = vReadText.msValue.Substring( iPos + 1 );
			} else {
				lValue = Convert.ToInt32( Val( vReadText.msValue ) );
				vReadText.msValue = "";
			}
			return lValue;
		}

		internal static float NextValSngVT2( cBoxedString vReadText ) {
			int iPos = vReadText.msValue.IndexOf( maNUM_SEP_VT2 );
			float fValue = 0;
			if ( iPos >= 0 ) {
				fValue = (float) Val( vReadText.msValue.Substring( 0, iPos ) );
				vReadText.msValue = vReadText.msValue.Substring( iPos + 1 );
			} else {
				fValue = (float) Val( vReadText.msValue );
				vReadText.msValue = "";
			}
			return(fValue);
		}

		/// <summary>
		/// Any failed conversion gives 0, for example "300", which does not fit in a byte. Unlike
		/// the other wrappers, it does not call gM.UnexpectedCase.
		/// </summary>
		internal static byte ValBytVT2( string vsText ) {
			try {
				return Convert.ToByte( Val( vsText ) );
			} catch {
				return 0;
			}
		}

		internal static short ValShoVT2( string vsText ) {
			try {
				return Convert.ToInt16( Val( vsText ) );
			} catch {
				gM.UnexpectedCase();
				return 0;
			}
		}

		internal static int ValIntVT2( string vsText) {
			try {
				return Convert.ToInt32( Val( vsText ) );
			} catch {
				gM.UnexpectedCase();
				return 0;
			}
		}

		/// <summary>
		/// Returns the caller's value on failure and does not call gM.UnexpectedCase.
		/// </summary>
		internal static int ValIntVT2( string vsText, int viErrorVal ) {
			try {
				return Convert.ToInt32( Val( vsText ) );
			} catch {
				return viErrorVal;
			}
		}

		internal static long ValLngVT2( string vsText ) {
			try {
				return Convert.ToInt64( Val( vsText ) );
			} catch {
				gM.UnexpectedCase();
				return 0L;
			}
		}

		internal static float ValSngVT2( string vsText ) {
			try {
				return (float) Val( vsText );
			} catch {
				gM.UnexpectedCase();
				return 0f;
			}
		}

		internal static float ValSngVT2( string vsText, float vfErrorVal ) {
			try {
				return (float) Val( vsText );
			} catch {
				return vfErrorVal;
			}
		}

		internal static double ValDblVT2( string vsText ) {
			try {
				return Val( vsText );
			} catch {
				gM.UnexpectedCase();
				return 0d;
			}
		}

		internal static decimal ValDecVT2( string vsText ) {
			try {
				return Convert.ToDecimal( Val( vsText ) );
			} catch {
				gM.UnexpectedCase();
				return decimal.Zero;
			}
		}

		/// <summary>
		/// Parses the longest leading part of the text that can be read as a number, for example
		/// "12abc" gives 12. Parsing uses the invariant culture, and an empty or unreadable string
		/// gives 0.
		/// </summary>
		internal static double Val( string vsExpression ) {
			if ( vsExpression == null ) { return 0.0; }
			// Tries prefixes from the full length downward until one parses. For example, "1e5x"
			// fails, then "1e5" gives 100000. Likewise "1,234.5x" gives 1234.5 because thousands
			// separators are allowed, and "-" alone gives 0. The worst case re-parses once per
			// character.
			for ( int j = vsExpression.Length ; j > 0 ; j-- ) {
				double dVal;
				if ( double.TryParse( vsExpression.Substring( 0, j ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dVal ) ) {
					return dVal;
				}
			}
			return 0.0;
		}
	}
}
