using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Vok.Core.Course
{
	// ============================================================================
	/// <summary>
	/// The course import's readers for the attributes of the course XML files. A missing required
	/// attribute is reported through gM.AssertTrue and read as empty; numbers may carry the
	/// given prefix, e.g. "action12" with prefix "action" reads as 12.
	/// </summary>
	internal class cCCourse
	{
		// -----------------------------------------------------------------------
		/// <summary>
		/// Every required attribute must be present, and every present attribute must be in one of
		/// the lists.
		/// </summary>
		internal static void AssertAttributes (XmlAttributeCollection vAttrs, string[] vsRequired, string[] vsOptional,
			string[] vsRequired2 = null, string[] vsOptional2 = null)
		{
			foreach (string[] sList in new string[][] { vsRequired, vsRequired2 })
			{
				if (sList == null) continue;
				foreach (string sName in sList) gM.AssertTrue (vAttrs[sName] != null);
			}
			foreach (XmlAttribute oAttr in vAttrs)
			{
				gM.AssertTrue (Contains (vsRequired, oAttr.Name) || Contains (vsOptional, oAttr.Name)
					|| Contains (vsRequired2, oAttr.Name) || Contains (vsOptional2, oAttr.Name));
			}
		}

		private static bool Contains (string[] vsList, string vsName)
		{
			return vsList != null && Array.IndexOf (vsList, vsName) >= 0;
		}

		// -----------------------------------------------------------------------
		internal static string GetOptionalString (XmlAttributeCollection vAttrs, string vsName)
		{
			XmlAttribute oAttr = vAttrs[vsName];
			return oAttr == null ? null : oAttr.Value;
		}

		internal static string GetRequiredString (XmlAttributeCollection vAttrs, string vsName)
		{
			string s = GetOptionalString (vAttrs, vsName);
			gM.AssertTrue (s != null);
			return s ?? "";
		}

		// -----------------------------------------------------------------------
		private static int IntOfText (string vsText, string vsPrefix)
		{
			string s = vsText.Trim ();
			if (!string.IsNullOrEmpty (vsPrefix) && s.StartsWith (vsPrefix, StringComparison.Ordinal)) s = s.Substring (vsPrefix.Length);
			return int.Parse (s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		internal static int GetRequiredInt (XmlAttributeCollection vAttrs, string vsName, string vsPrefix = "")
		{
			string s = GetRequiredString (vAttrs, vsName);
			return s.Length == 0 ? 0 : IntOfText (s, vsPrefix);
		}

		internal static int GetOptionalInt (XmlAttributeCollection vAttrs, string vsName, int viDefault, string vsPrefix = "")
		{
			string s = GetOptionalString (vAttrs, vsName);
			return s == null ? viDefault : IntOfText (s, vsPrefix);
		}

		// -----------------------------------------------------------------------
		internal static bool GetRequiredBool (XmlAttributeCollection vAttrs, string vsName)
		{
			string s = GetRequiredString (vAttrs, vsName);
			return s.Length != 0 && XmlConvert.ToBoolean (s.Trim ());
		}

		internal static bool GetOptionalBool (XmlAttributeCollection vAttrs, string vsName, bool vbDefault)
		{
			string s = GetOptionalString (vAttrs, vsName);
			return s == null ? vbDefault : XmlConvert.ToBoolean (s.Trim ());
		}

		// -----------------------------------------------------------------------
		/// <summary>
		/// HTML colours such as "#FF0000" or "red"; Color.Empty when the attribute is missing.
		/// </summary>
		internal static Color GetOptionalColor (XmlAttributeCollection vAttrs, string vsName)
		{
			string s = GetOptionalString (vAttrs, vsName);
			return s == null ? Color.Empty : ColorTranslator.FromHtml (s.Trim ());
		}

		// -----------------------------------------------------------------------
		/// <summary>
		/// "3|7" with separator '|' gives {3, 7}; empty parts are skipped.
		/// </summary>
		internal static int[] GetIntArray (string vsText, char vaSep, string vsPrefix = "")
		{
			string[] sParts = vsText.Split (new char[] { vaSep }, StringSplitOptions.RemoveEmptyEntries);
			int[] iRet = new int[sParts.Length];
			for (int i = 0; i < sParts.Length; i++) iRet[i] = IntOfText (sParts[i], vsPrefix);
			return iRet;
		}

		internal static int[] GetRequiredIntArray (XmlAttributeCollection vAttrs, string vsName, string vsPrefix, char vaSep)
		{
			return GetIntArray (GetRequiredString (vAttrs, vsName), vaSep, vsPrefix);
		}

		/// <summary>
		/// A missing attribute gives an empty array.
		/// </summary>
		internal static int[] GetOptionalIntArray (XmlAttributeCollection vAttrs, string vsName, string vsPrefix, char vaSep)
		{
			string s = GetOptionalString (vAttrs, vsName);
			return s == null ? new int[0] : GetIntArray (s, vaSep, vsPrefix);
		}

		internal static string[] GetOptionalStringArray (XmlAttributeCollection vAttrs, string vsName, char vaSep)
		{
			string s = GetOptionalString (vAttrs, vsName);
			return s == null ? new string[0] : s.Split (vaSep);
		}

		// -----------------------------------------------------------------------
		/// <summary>
		/// "x1,y1,x2,y2" with inclusive corners, as in the map areas: "0,0,100,72" gives 101 by 73.
		/// </summary>
		internal static Rectangle GetRequiredRectangle (XmlAttributeCollection vAttrs, string vsName)
		{
			int[] i = GetRequiredIntArray (vAttrs, vsName, "", ',');
			gM.AssertTrue (i.Length == 4);
			return new Rectangle (i[0], i[1], i[2] - i[0] + 1, i[3] - i[1] + 1);
		}

		/// <summary>
		/// The corners of a polygon "x1,y1,x2,y2,...".
		/// </summary>
		internal static Point[] GetRequiredPolygonDiry (XmlAttributeCollection vAttrs, string vsName)
		{
			int[] i = GetRequiredIntArray (vAttrs, vsName, "", ',');
			gM.AssertTrue (i.Length >= 6 && i.Length % 2 == 0);
			Point[] pntRet = new Point[i.Length / 2];
			for (int j = 0; j < pntRet.Length; j++) pntRet[j] = new Point (i[2 * j], i[2 * j + 1]);
			return pntRet;
		}

		/// <summary>
		/// The bounding rectangle of a polygon, with inclusive corners like GetRequiredRectangle.
		/// </summary>
		internal static Rectangle GetRequiredPolygonRectangle (XmlAttributeCollection vAttrs, string vsName)
		{
			Point[] pnt = GetRequiredPolygonDiry (vAttrs, vsName);
			int iLeft = int.MaxValue, iTop = int.MaxValue, iRight = int.MinValue, iBottom = int.MinValue;
			foreach (Point p in pnt)
			{
				iLeft = Math.Min (iLeft, p.X); iTop = Math.Min (iTop, p.Y);
				iRight = Math.Max (iRight, p.X); iBottom = Math.Max (iBottom, p.Y);
			}
			return new Rectangle (iLeft, iTop, iRight - iLeft + 1, iBottom - iTop + 1);
		}

		// -----------------------------------------------------------------------
		/// <summary>
		/// Paths in the course files use '/', the import works with '\' (see gIO.DiryCombine).
		/// </summary>
		internal static string ReplaceForwardSlash (string vsPth)
		{
			return vsPth == null ? null : vsPth.Replace ('/', '\\');
		}
	}
}
