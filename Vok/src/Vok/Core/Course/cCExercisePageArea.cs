/*
 * Parses one area element of an exercise page into a flat set of fields for its shape, kind,
 * drag-and-drop behaviour, scoring and event actions. The constructor does all the work. It reads
 * id, title and kind. The kind, and for image and hotspot areas whether a drop attribute is
 * present, chooses which required and optional lists go to cCCourse.AssertAttributes. It then
 * reads the shape and every other attribute whatever the kind. Absent attributes fall back to -1,
 * None or the default constants declared at the top, and the object keeps a reference to its
 * parent page.
 */
using System.Drawing;
using System.Xml;

namespace Vok.Core.Course
{
	// ============================================================================
	internal class cCExercisePageArea
	{
		/// <summary>
		/// Each value matches one kind string in the constructor switch and has its own pair of
		/// attribute lists below, so adding a kind means touching the enum, the switch and the
		/// lists together.
		/// </summary>
		internal enum nKind
		{
			Image, Hotspot, Edit, BmpImage, Combo2, BmpToolTip, Radio, Check, LangEval, Dialog, Speech, KeyEdit
		}
		/// <summary>
		/// Rect areas fill only mrecCoords; Poly areas fill mrecCoords and mpntCoordsDiry from the
		/// same coords attribute.
		/// </summary>
		internal enum nType			{	Rect, Poly 					}
		/// <summary>
		/// None is -1, so an area with no drag or drop attribute gets a value outside the real
		/// modes, which start at 0.
		/// </summary>
		internal enum nDragType		{ None = -1, Move, Click		}					
		internal enum nDropType		{ None = -1, Move, Copy, Line	}
		/// <summary>
		/// Set from the orientation attribute: lr gives Horizontal, td gives Vertical, absence
		/// gives None.
		/// </summary>
		internal enum nOrientation	{ None = -1, Horizontal, Vertical }

		#region === internal Constants ===

		/// <summary>
		/// Fallbacks for absent optional attributes; enabled and visible default to true, the other
		/// flags to false, points to 0 and correctness to -1.
		/// </summary>
		private const bool mbDEFAULT_ENABLED						= true;
		private const bool mbDEFAULT_VISIBLE						= true;
		private const bool mbDEFAULT_SORTED							= false;
		private const bool mbDEFAULT_ORDERED_DRAGS					= false;
		private const float mfDEFAULT_FONT_SIZE						= 10.0f;
		private const bool mbDEFAULT_IGNORE_PUNCTUATION				= false;
		private const bool mbDEFAULT_KEEP_ORDER						= false;
		private const bool mbDEFAULT_MULTI_DROP						= false;
		private const bool mbDEFAULT_ONLY_FULL_CORRECT				= false;
		private const int  miDEFAULT_POINTS							= 0;
		private const int  miDEFAULT_CORRECTNESS					= -1;

		/// <summary>
		/// Passed with the id lookup to cCCourse.GetRequiredInt.
		/// </summary>
		internal const string msPREFIX								= "area";
		private const string msGROUP_PREFIX							= "Gruppe";
		/// <summary>
		/// The solution attribute is read with this separator; selectelements is read with the same
		/// character written as a literal.
		/// </summary>
		private const char maSTRING_SEP								= '|';
		internal const char maACTION_SEP							= ';';

		#endregion === internal Constants ===

		#region === private Members ===

		/// <summary>
		/// Assigned first in the constructor from the page that creates this area.
		/// </summary>
		private cCExercisePage mParentPage;

		internal  int miID;
		internal string msTitle;

		internal nKind meKind;
		internal nType meType;
		internal Rectangle mrecCoords;
		/// <summary>
		/// Only filled for poly areas; stays null for rect areas.
		/// </summary>
		internal Point []mpntCoordsDiry;

		/// <summary>
		/// -1 when the version attribute is absent; otherwise the constructor asserts 1 or 2.
		/// </summary>
		internal int miVersion;
		internal bool mbUseExtDefaults;
		internal int miFile_ID;			// -> fileID             
		internal int miCategory_ID;		// -> categoryID
		internal int miProfile_ID;		// -> profileID
		internal string[] msSolution;
		internal int miPoints;
		/// <summary>
		/// Every miOn..._ActionID array is read from the matching on... attribute with "action" and
		/// ';' as arguments.
		/// </summary>
		internal int[] miOnClick_ActionID;
		internal Color moTransColor;
		internal int[] miOnEnter_ActionID;
		internal int[] miOnExit_ActionID;
		internal bool mbIgnorePunctuation;
		internal int[] miOnFocusGained_ActionID;
		internal int[] miOnFocusLost_ActionID;
		internal bool mbMultiDrop;
		internal bool mbOrderedDrags;
		internal bool mbOnlyFullCorrect;
		internal nDragType meDrag = nDragType.None;
		internal nDropType meDrop = nDropType.None;
		internal int[] miOnDragOver_ActionID;
		internal int[] miOnDrop_ActionID;
		internal bool mbKeepOrder;
		internal bool mbSorted;
		internal bool mbVisible = mbDEFAULT_VISIBLE;
		internal bool mbEnabled = mbDEFAULT_ENABLED;

		internal string[] msSelectElements;
		internal int[] miOnSelected1_ActionID;
		internal int[] miOnSelected2_ActionID;
		internal int[] miOnSelected3_ActionID;
		/// <summary>
		/// Filled from an integer read, so only whole sizes arrive here; the default 10.0f is cast
		/// to 10 for that call.
		/// </summary>
		internal float mfFontSize = mfDEFAULT_FONT_SIZE;

		internal Color moColor;
		/// <summary>
		/// -1 when absent; any other value is asserted to be 2 or 3.
		/// </summary>
		internal int miTries;
		internal string msFillChar;
		internal int miStartImage_FileID;
		internal int miEndImage_FileID;
		internal int miAlignment;

		internal int[] miOnFailed_ActionID;
		internal int[] miOnRecAll_ActionID;
		internal int[] miOnRecNone_ActionID;
		internal int[] miOnRec1_ActionID;
		internal int[] miOnRec2_ActionID;
		internal int[] miOnRec3_ActionID;
		internal int[] miOnRec4_ActionID;

		/// <summary>
		/// Listed as required for check and radio kinds only.
		/// </summary>
		internal string msGroup;

		internal int miCorrectness = miDEFAULT_CORRECTNESS;
		internal nOrientation meOrientation = nOrientation.None;
		/// <summary>
		/// Built from the whole attribute collection; the regex, regexrule, regexpos, regexwidth
		/// and regexcolor attributes are allowed for every kind through msOPTIONAL_ATTRS.
		/// </summary>
		internal cCRegex mRegex;

		#endregion === private Members ===

		// -----------------------------------------------------------------------
		// name:	cExercisePageArea  (constructor)
		// inp:		
		// ret:		
		// func:	Konstruktor
		// -----------------------------------------------------------------------
		internal cCExercisePageArea (cCExercisePage vParentPage, XmlNode vNode)
		{
			mParentPage = vParentPage;

			XmlAttributeCollection moAttrColl = vNode.Attributes;

			// id and title are read before the kind switch, so they are fetched even when the kind
			// is later rejected.
			miID = cCCourse.GetRequiredInt (moAttrColl, "id", msPREFIX);
			msTitle = cCCourse.GetRequiredString (moAttrColl, "title");

			string kind;

			kind = cCCourse.GetRequiredString (moAttrColl, "kind");
			// The kind must match one of these lowercase names exactly; any other value reaches
			// gM.UnexpectedCase and meKind keeps its default of 0, which is Image.
			switch (kind)
			{
				case "image":
					meKind = nKind.Image;
					// Only the presence of drop picks the _DROP lists here; its value is checked
					// later, when meDrop is set.
					if (moAttrColl["drop"] != null)
					{
						cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
						msREQUIRED_ATTRS_IMAGE_DROP, msOPTIONAL_ATTRS_IMAGE_DROP);
					}
					else
					{
						cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
						msREQUIRED_ATTRS_IMAGE_OTHER, msOPTIONAL_ATTRS_IMAGE_OTHER);
					}
					break;

				case "hotspot":
					meKind = nKind.Hotspot;
					if (moAttrColl["drop"] != null)
					{
						cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
						msREQUIRED_ATTRS_HOTSPOT_DROP, msOPTIONAL_ATTRS_HOTSPOT_DROP);
					}
					else
					{
						cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
						msREQUIRED_ATTRS_HOTSPOT_OTHER, msOPTIONAL_ATTRS_HOTSPOT_OTHER);
					}
					break;

				case "edit":
						meKind = nKind.Edit;
						cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
						msREQUIRED_ATTRS_EDIT, msOPTIONAL_ATTRS_EDIT);
						break;

				case "bmpimage":
					meKind = nKind.BmpImage;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_BMPIMAGE, msOPTIONAL_ATTRS_BMPIMAGE);
					break;

				case "combo2":
					meKind = nKind.Combo2;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_COMBO2, msOPTIONAL_ATTRS_COMBO2);
					break;

				case "bmptooltip":
					meKind = nKind.BmpToolTip;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_BMPTOOLTIP, msOPTIONAL_ATTRS_BMPTOOLTIP);
					break;

				case "check":
					meKind = nKind.Check;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_CHECK, msOPTIONAL_ATTRS_CHECK);
					break;

				case "langeval":
					meKind = nKind.LangEval;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_LANGEVAL, msOPTIONAL_ATTRS_LANGEVAL);
					break;

				case "dialog":
					meKind = nKind.Dialog;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_DIALOG, msOPTIONAL_ATTRS_DIALOG);
					break;

				case "radio":
					meKind = nKind.Radio;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_RADIO, msOPTIONAL_ATTRS_RADIO);
					break;

				case "keyedit":
					meKind = nKind.KeyEdit;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_KEYEDIT, msOPTIONAL_ATTRS_KEYEDIT);
					break;

				case "speech":
					meKind = nKind.Speech;
					cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS,
					msREQUIRED_ATTRS_SPEECH, msOPTIONAL_ATTRS_SPEECH);
					break;

				default:
					gM.UnexpectedCase ("");
					break;
			}

			miVersion = cCCourse.GetOptionalInt (moAttrColl, "version", -1);
			gM.AssertTrue (miVersion == -1 || miVersion == 1 || miVersion == 2);

			string type;

			// An unknown type reaches gM.UnexpectedCase, leaving meType at Rect (0) and coords
			// unread.
			type = cCCourse.GetRequiredString (moAttrColl, "type");
			switch (type)
			{
				case "rect":
					meType = nType.Rect;
					mrecCoords = cCCourse.GetRequiredRectangle (moAttrColl, "coords");
					break;

				case "poly":
					meType = nType.Poly;
					// kannn eine Mischung ergeben:
					mrecCoords = cCCourse.GetRequiredPolygonRectangle (moAttrColl, "coords");
					mpntCoordsDiry = cCCourse.GetRequiredPolygonDiry (moAttrColl, "coords");
					break;
				
				default:
					gM.UnexpectedCase ("");
					break;
			}

			mbUseExtDefaults = cCCourse.GetOptionalBool (moAttrColl, "useextdefaults", false);
			// fileid is read for every kind with -1 as fallback, though only image, bmpimage,
			// bmptooltip, langeval, speech and dialog lists require it.
			miFile_ID = cCCourse.GetOptionalInt (moAttrColl, "fileid", -1, "file");

			mRegex = new cCRegex (moAttrColl);

			// transcolor is required only for bmpimage areas.
			moTransColor = cCCourse.GetOptionalColor (moAttrColl, "transcolor");
			miCategory_ID = cCCourse.GetOptionalInt (moAttrColl, "category", -1, "cat");
			miProfile_ID = cCCourse.GetOptionalInt (moAttrColl, "profile", -1, "prof");
			miOnEnter_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onenter", "action", ';');
			miOnExit_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onexit", "action", ';');
			msSolution = cCCourse.GetOptionalStringArray (moAttrColl, "solution", maSTRING_SEP);

			string drop;

			// Absent drop gives None. move, copy and line map to the enum; any other string
			// reaches gM.UnexpectedCase and meDrop keeps None from its initializer.
			drop = cCCourse.GetOptionalString (moAttrColl, "drop");
			if (drop == null)
			{
				meDrop = nDropType.None;
			}
			else
			{
				switch (drop)
				{
					case "move":
						meDrop = nDropType.Move;
						break;

					case "copy":
						meDrop = nDropType.Copy;
						break;

					case "line":
						meDrop = nDropType.Line;
						break;

					default:
						gM.UnexpectedCase ("");
						break;
				}
			}

			string orientation;

			// Only lr and td are accepted spellings; unknown values leave meOrientation at None.
			orientation = cCCourse.GetOptionalString (moAttrColl, "orientation");
			if (orientation == null)
			{
				meOrientation = nOrientation.None;
			}
			else
			{
				switch (orientation)
				{
					case "lr":
						meOrientation = nOrientation.Horizontal;
						break;

					case "td":
						meOrientation = nOrientation.Vertical;
						break;

					default:
						gM.UnexpectedCase ("");
						break;
				}
			}

			miPoints = cCCourse.GetOptionalInt (moAttrColl, "points", miDEFAULT_POINTS);

			string drag;

			// Only move and click are accepted; unknown values leave meDrag at None.
			drag = cCCourse.GetOptionalString (moAttrColl, "drag");
			if (drag == null)
			{
				meDrag = nDragType.None;
			}
			else
			{
				switch (drag)
				{
					case "move":
						meDrag = nDragType.Move;
						break;

					case "click":
						meDrag = nDragType.Click;
						break;

					default:
						gM.UnexpectedCase ("");
						break;
				}
			}

			mbVisible = cCCourse.GetOptionalBool (moAttrColl, "visible", mbDEFAULT_VISIBLE);
			msSelectElements = cCCourse.GetOptionalStringArray (moAttrColl, "selectelements", '|');
			// fontsize is read as an int and widened to float, e.g. fontsize="12" gives 12.0f,
			// absence gives 10.0f.
			mfFontSize = cCCourse.GetOptionalInt (moAttrColl, "fontsize", (int) mfDEFAULT_FONT_SIZE);
			mbIgnorePunctuation = cCCourse.GetOptionalBool (moAttrColl, "ignorepunctuation",
				mbDEFAULT_IGNORE_PUNCTUATION);
			moColor = cCCourse.GetOptionalColor (moAttrColl, "color");

			miOnFocusGained_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onfocusgained", "action", ';');
			miOnFocusLost_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onfocuslost", "action", ';');
			miOnClick_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onclick", "action", ';');
			miOnDragOver_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "ondragover", "action", ';');
			miOnDrop_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "ondrop", "action", ';');
			miOnSelected1_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onselected1", "action", ';');
			miOnSelected2_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onselected2", "action", ';');
			miOnSelected3_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onselected3", "action", ';');

			msGroup = cCCourse.GetOptionalString (moAttrColl, "group");
			miTries = cCCourse.GetOptionalInt (moAttrColl, "tries", -1);
			// -1 or any negative passes the assertion, as does 2 or 3.
			gM.AssertTrue (miTries < 0 || miTries == 2 || miTries == 3);
			msFillChar = cCCourse.GetOptionalString (moAttrColl, "fillchar");
			// fillchar must be absent, empty or a single dot.
			gM.AssertTrue (string.IsNullOrEmpty (msFillChar) || msFillChar == ".");
			miStartImage_FileID = cCCourse.GetOptionalInt (moAttrColl, "startimage", -1, "file");
			miEndImage_FileID = cCCourse.GetOptionalInt (moAttrColl, "endimage", -1, "file");
			miAlignment = cCCourse.GetOptionalInt (moAttrColl, "alignment", -1);
			// Absent gives -1; the assertion accepts only negative values or 0.
			gM.AssertTrue (miAlignment < 0 || miAlignment == 0); // l/r/t/b

			// onfailed, onrecall and onrecnone are required for langeval. Dialog and speech
			// require onrecall and onrecnone, and dialog alone allows onrec1 to onrec4.
			miOnFailed_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onfailed", "action", ';');
			miOnRec1_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onrec1", "action", ';');
			miOnRec2_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onrec2", "action", ';');
			miOnRec3_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onrec3", "action", ';');
			miOnRec4_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onrec4", "action", ';');
			miOnRecAll_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onrecall", "action", ';');
			miOnRecNone_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onrecnone", "action", ';');

			miOnFocusGained_ActionID = cCCourse.GetOptionalIntArray (moAttrColl, "onfocusgained", "action", ';');
			// These flags keep their default constant when the attribute is absent from the
			// element.
			mbKeepOrder = cCCourse.GetOptionalBool (moAttrColl, "keeporder", mbDEFAULT_KEEP_ORDER);
			mbMultiDrop = cCCourse.GetOptionalBool (moAttrColl, "multidrop", mbDEFAULT_MULTI_DROP);
			mbOrderedDrags = cCCourse.GetOptionalBool (moAttrColl, "ordereddrags", mbDEFAULT_ORDERED_DRAGS);
			mbOnlyFullCorrect = cCCourse.GetOptionalBool (moAttrColl, "onlyfullcorrect",
				mbDEFAULT_ONLY_FULL_CORRECT);
			mbSorted = cCCourse.GetOptionalBool (moAttrColl, "sorted", mbDEFAULT_SORTED);
			mbEnabled = cCCourse.GetOptionalBool (moAttrColl, "enabled", mbDEFAULT_ENABLED);

			// Absent correctness leaves -1.
			miCorrectness = cCCourse.GetOptionalInt (moAttrColl, "correctness", miDEFAULT_CORRECTNESS);
		}

		#region === private Constants ===

		/// <summary>
		/// Static initializers run before the first instance is built, so these lists are ready
		/// even though they are declared after the constructor. This common pair is passed for
		/// every kind together with one per-kind pair.
		/// </summary>
		private static string[] msREQUIRED_ATTRS = new string[]
			{ "id", "title", "kind", "type", "coords" };

		private static string[] msOPTIONAL_ATTRS = new string[]
			{ "version", "useextdefaults", "regex", "regexrule", "regexpos", "regexwidth", "regexcolor" };

		/// <summary>
		/// For image and hotspot, the _DROP pair applies when a drop attribute is present, the
		/// _OTHER pair otherwise.
		/// </summary>
		private static string[] msREQUIRED_ATTRS_IMAGE_DROP = new string[]
			{ "fileid", "category", "drop", "solution", "points" };

		private static string[] msOPTIONAL_ATTRS_IMAGE_DROP = new string[]
			{ "profile", "orientation", "multidrop" };

		private static string[] msREQUIRED_ATTRS_IMAGE_OTHER = new string[]
			{ "fileid" };

		private static string[] msOPTIONAL_ATTRS_IMAGE_OTHER = new string[]
			{ "category", "profile", "drag", "solution", "onenter", "onexit",
			"onclick", "visible", "enabled"		};

		private static string[] msREQUIRED_ATTRS_HOTSPOT_DROP = new string[]
			{ "category", "drop"				};

		private static string[] msOPTIONAL_ATTRS_HOTSPOT_DROP = new string[]
			{ "profile", "solution", "points", "orientation", "multidrop", "ordereddrags", "onlyfullcorrect",
			"ondragover", "ondrop", "onenter", "onexit", "visible"		};

		/// <summary>
		/// Hotspot without drop requires nothing beyond the common required list.
		/// </summary>
		private static string[] msREQUIRED_ATTRS_HOTSPOT_OTHER = new string[]
			{								};

		private static string[] msOPTIONAL_ATTRS_HOTSPOT_OTHER = new string[]
			{ "category", "profile", "visible", "enabled", "onenter", "onexit", "onclick", "drag"	};

		private static string[] msREQUIRED_ATTRS_EDIT = new string[]
			{ "category" };

		private static string[] msOPTIONAL_ATTRS_EDIT = new string[]
			{ "profile", "solution", "points", "fontsize", "ignorepunctuation",
			  "correctness", "color", "onclick", "onfocusgained", "onfocuslost"	};

		private static string[] msREQUIRED_ATTRS_BMPIMAGE = new string[]
			{ "fileid", "transcolor"		};

		private static string[] msOPTIONAL_ATTRS_BMPIMAGE = new string[]
			{ "profile", "solution", "drag", "onenter", "onexit"	};

		private static string[] msREQUIRED_ATTRS_COMBO2 = new string[]
			{ "category", "selectelements"				};

		private static string[] msOPTIONAL_ATTRS_COMBO2 = new string[]
			{ "profile", "solution", "points", "keeporder", "sorted", "onselected1", "onselected2", "onselected3",
			"fontsize", "color"		 };

		private static string[] msREQUIRED_ATTRS_BMPTOOLTIP = new string[]
			{ "fileid"			};

		private static string[] msOPTIONAL_ATTRS_BMPTOOLTIP = new string[]
			{ "category", "profile", "visible", "color"	};

		private static string[] msREQUIRED_ATTRS_CHECK = new string[]
			{ "category", "group"		};

		private static string[] msOPTIONAL_ATTRS_CHECK = new string[]
			{ "profile", "points", "onclick"		 };

		/// <summary>
		/// Langeval has the longest required list: scoring, tries, alignment, start image and the
		/// failure and recognition hooks.
		/// </summary>
		private static string[] msREQUIRED_ATTRS_LANGEVAL = new string[]
			{ "fileid", "category", "profile", "solution", "points", "tries", "alignment",
			"onfailed", "onrecall", "onrecnone", "startimage"	};

		private static string[] msOPTIONAL_ATTRS_LANGEVAL = new string[]
			{ "endimage", "visible", "fillchar", "onenter", "onexit"	};

		private static string[] msREQUIRED_ATTRS_RADIO = new string[]
			{ "group"		};

		private static string[] msOPTIONAL_ATTRS_RADIO = new string[]
			{ "category", "profile", "points", "onclick",
			"onfocusgained", "visible"	};
		private static string[] msREQUIRED_ATTRS_KEYEDIT = new string[]
			{ "category", "profile", "solution", "points"		};

		private static string[] msOPTIONAL_ATTRS_KEYEDIT = new string[]
			{ "correctness"			};

		private static string[] msREQUIRED_ATTRS_SPEECH = new string[]
			{ "fileid", "category", "solution", "onrecall", "onrecnone"	};

		private static string[] msOPTIONAL_ATTRS_SPEECH = new string[]
			{ "profile" };

		/// <summary>
		/// Dialog shares tries, alignment, startimage, onrecall and onrecnone with langeval, but
		/// takes onfailed as optional and also allows onrec1 to onrec4.
		/// </summary>
		private static string[] msREQUIRED_ATTRS_DIALOG = new string[]
			{ "fileid", "category", "solution", "tries", "alignment",
			"onrecall", "onrecnone", "startimage"	};

		private static string[] msOPTIONAL_ATTRS_DIALOG = new string[]
			{ "endimage", "profile", "onfailed", "onclick", "onrec1", "onrec2",
			"onrec3", "onrec4", "visible"	};

		#endregion === private Constants ===
	}
}
