/*
 * Builds the in-memory tree for one lesson from course XML. cCLesson reads its own attributes,
 * then loads navigation.res from its import directory, reads the LoginType option and hands the
 * single top page to cCLessonNav. cCLessonNav recurses through nested pages, reads each page's
 * HTML file for its c4kstyle parameters, and creates exercises, a background image with an
 * optional map, or checks for a PDF. If acgroups.res exists, cCLesson also builds one cCLessonSim
 * per acgroup, holding variables and exercises. Import and media folders are resolved through the
 * parent course.
 */
using System;
using System.Xml;

namespace Vok.Core.Course
{
	// ============================================================================
	internal class cCLesson
	{
		/// <summary>
		/// Relative paths, combined with ImportDiry in the constructor.
		/// </summary>
		private string msIMPORT_NAVIGATION_FOLDER_FILE 
			= @"code\xml\navigation.res";
		private string msIMPORT_SIMULATION_FOLDER_FILE 
			= @"code\xml\acgroups.res";

		internal cCCourse mParentCourse;

		internal string msName;
		internal string msDescription;
		internal int miPosition;
		internal string msGuid;
		/// <summary>
		/// Stays 0 if navigation.res has no LoginType param.
		/// </summary>
		internal int miLoginType;

		internal cCLessonNav mNav;
		/// <summary>
		/// Left null when acgroups.res does not exist.
		/// </summary>
		internal cCLessonSim []mSim;

		// -----------------------------------------------------------------------
		// name:	cLesson  (constructor)
		// inp:		
		// ret:		
		// func:	Konstruktor
		// -----------------------------------------------------------------------
		internal cCLesson (cCCourse vParentCourse, XmlNode vNode, cUI vUI)
		{
			// Must be assigned before ImportDiry is used below, because that property goes through
			// mParentCourse.
			mParentCourse = vParentCourse;

			XmlAttributeCollection moAttrColl = vNode.Attributes;

			cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS);

			msName = cCCourse.GetRequiredString (moAttrColl, "name");
			msDescription = cCCourse.GetRequiredString (moAttrColl, "descr");
			miPosition = cCCourse.GetRequiredInt (moAttrColl, "position");
			msGuid = cCCourse.GetRequiredString (moAttrColl, "guid");

			// load navigation_resource white the lessons-structure
			string filepath;
			filepath = gIO.DiryCombine (ImportDiry, msIMPORT_NAVIGATION_FOLDER_FILE);

			XmlDocument doc = new XmlDocument (); 
			// A null XmlResolver stops XmlDocument from resolving external resources such as DTDs
			// or external entities while loading.
			doc.XmlResolver = null;

			doc.Load (filepath);

			// Every options/param must be named LoginType; other names reach gM.UnexpectedCase,
			// and repeated LoginType params leave the last value.
			foreach (XmlNode vNode1 in doc.DocumentElement.SelectNodes ("options/param"))
			{
				string paramName=cCCourse.GetRequiredString (vNode1.Attributes, "name");
				if (paramName == "LoginType")
				{
					miLoginType=cCCourse.GetRequiredInt (vNode1.Attributes, "value");
				}
				else
				{
					gM.UnexpectedCase ("");
				}
			}

			System.Xml.XmlNodeList xmlNodeList;

			xmlNodeList = doc.DocumentElement.SelectNodes ("pages/page");
			// Exactly one top page is expected; it becomes the root nav at depth 0 with no parent,
			// and its position must be 0.
			gM.AssertTrue (xmlNodeList.Count == 1);

			mNav = new cCLessonNav (this, null, 0, xmlNodeList [0], vUI);
			gM.AssertTrue (mNav.miPosition == 0);

			//  in fact we always need this file, but to be compatible with old data use this check
			string vsFile;

			vsFile = gIO.DiryCombine (ImportDiry, msIMPORT_SIMULATION_FOLDER_FILE);
			// When the file is missing, mSim stays null, so users of mSim must check for null.
			if (gIO.FileExists (vsFile))
			{
				XmlDocument doc2 = new XmlDocument (); 
				doc2.XmlResolver = null;

				doc2.Load (vsFile);

				//  Filepath is always the same, so there is no need to store this informatiom
				XmlAttributeCollection attrColl;

				attrColl = doc2.DocumentElement.Attributes;

				cCCourse.AssertAttributes (attrColl, msREQUIRED_ATTRS_SIM, msOPTIONAL_ATTRS_SIM);

				gM.AssertTrue (cCCourse.GetRequiredString (attrColl, "filepath") == 
					@"html/content/objects/acgroups/");

				System.Xml.XmlNodeList xmlNodeList1=doc2.DocumentElement.SelectNodes ("acgroup");
				if (xmlNodeList1 != null)
				{
					// One entry per acgroup node in document order; with no acgroup nodes the
					// array is empty.
					mSim = new cCLessonSim[xmlNodeList1.Count];
					for (int i = 0; i < xmlNodeList1.Count; i++)
					{			
						mSim [i] = new cCLessonSim (this, xmlNodeList1 [i], vUI);
					}
				}
			}
		}

		#region === Properties ===

		/// <summary>
		/// The course resolves the folder from the object passed in; lesson, nav and sim each pass
		/// themselves.
		/// </summary>
		internal string ImportDiry { get { return mParentCourse.ImportDiry (this); } }
		internal string MedKeyFolder { get { return mParentCourse.MedKeyFolder(this); } }

		#endregion

		#region === private Constants ===

		private static string[] msREQUIRED_ATTRS = new string []
			{ "name", "descr", "position", "guid"				};

		private static string[] msOPTIONAL_ATTRS = new string []
			{ }	;

		private static string[] msREQUIRED_ATTRS_SIM = new string []
			{ "filepath"				};

		private static string[] msOPTIONAL_ATTRS_SIM = new string []
			{ }	;
		#endregion
	}

	// ============================================================================
	internal class cCLessonNav
	{
		internal cCLesson mParentLesson;
		private cCLessonNav mParentNav;
		/// <summary>
		/// 0 for the root page, parent depth + 1 for each child.
		/// </summary>
		private int miDepth;

		internal int miPosition;
		internal string msFilename;
		internal string msTitle;

		/// <summary>
		/// Null when the page has no child pages; ChildNavCount handles that.
		/// </summary>
		internal cCLessonNav []mNav;
		internal cCExercise []mExercise;
		/// <summary>
		/// mBackgroundImage and mMap are set only for pages whose frame is image.
		/// </summary>
		internal cCC4kImage mBackgroundImage;
		internal cCMap mMap;

		// -----------------------------------------------------------------------
		// name:	cLessonNav  (constructor)
		// inp:		
		// ret:		
		// func:	Konstruktor
		//
		// Bemerkungen: Von Calrozo4 usw nur Bruchstück
		// -----------------------------------------------------------------------
		internal cCLessonNav (cCLesson vParentLesson, cCLessonNav vParentNav, int viDepth, XmlNode vPageNode, cUI vUI)
		{
			mParentLesson = vParentLesson;
			mParentNav = vParentNav;
			miDepth = viDepth;

			miPosition = cCCourse.GetRequiredInt (vPageNode.Attributes, "position");

			// <param ... />
			int childCount = 0;
			int acCount = 0;

			foreach (XmlNode vNode in vPageNode.SelectNodes ("param"))
			{
				string paramValue;
				paramValue = cCCourse.GetRequiredString (vNode.Attributes, "value");

				string paramName;
				paramName = cCCourse.GetRequiredString (vNode.Attributes, "name");
				// Only these four names are accepted; anything else reaches gM.UnexpectedCase.
				switch (paramName)
				{
					case "Filename":
						msFilename = cCCourse.ReplaceForwardSlash (paramValue);						
						break;

					case "Title":
						msTitle = paramValue;
						break;

					case "ChildCount":
						// XmlConvert.ToInt32 parses culture-independently and throws
						// FormatException for text that is not an integer.
						childCount = System.Xml.XmlConvert.ToInt32 (paramValue);
						break;

					case "ACCount":
						acCount = System.Xml.XmlConvert.ToInt32 (paramValue);
						break;

					default:
						gM.UnexpectedCase ("");
						break;
				}
			}

			// <page ... />
			XmlNodeList xmlNodeList;

			// Children are built before the HTML is read, so ChildNavCount is valid when the image
			// branch asserts it.
			xmlNodeList = vPageNode.SelectNodes ("page");
			gM.AssertTrue (childCount == xmlNodeList.Count);

			if (xmlNodeList.Count > 0)
			{
				mNav = new cCLessonNav [xmlNodeList.Count];

				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					mNav [i] = new cCLessonNav (mParentLesson, this, miDepth + 1, xmlNodeList [i], vUI);
					// Each child's position must equal its index, e.g. the third page node must
					// say position 2.
					gM.AssertTrue (i == mNav [i].miPosition);
				}
			}

			// read some infos out of the html-file
			string filePath;
			// msFilename is relative to the html folder under the lesson's import directory.
			filePath = gIO.PthCombine (mParentLesson.ImportDiry, "html", msFilename);

			XmlDocument doc = new XmlDocument ();
			doc.XmlResolver = null;
			// The file text goes through cCCourse.InsertEntities and is then parsed with LoadXml,
			// so the result must be well-formed XML.
			doc.LoadXml( cCCourse.InsertEntities( filePath));
			// XPath does not match unprefixed names against a default namespace, so the document's
			// xmlns value is registered under the nn prefix used by every query below.
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager (doc.NameTable);
			xmlNamespaceManager.AddNamespace("nn", 
				cCCourse.GetRequiredString (doc.DocumentElement.Attributes, "xmlns"));

			// <nn:script ...
			//    or <nn:p
			//           <nn:script ...
			//    or <nn:table ...
			XmlNode scriptNode;

			// The three locations are tried in order and the first match wins; one must exist,
			// since the node's attributes are read without a null check.
			scriptNode = doc.DocumentElement.SelectSingleNode ("nn:body/nn:div[@id='main']/nn:script", xmlNamespaceManager); 
			if (scriptNode == null)
			{
				scriptNode = doc.DocumentElement.SelectSingleNode ("nn:body/nn:div[@id='main']/nn:p/nn:script", xmlNamespaceManager); 
			}
			if (scriptNode == null)
			{
				scriptNode = doc.DocumentElement.SelectSingleNode ("nn:body/nn:div[@id='main']/nn:table", xmlNamespaceManager); 
			}

			cCC4kParams c4kParams = new cCC4kParams (cCCourse.GetRequiredString (scriptNode.Attributes,   "c4kstyle"));

			// <ac ... />
			XmlNodeList acNodeList = vPageNode.SelectNodes ("ac");

			gM.AssertTrue (acCount == acNodeList.Count);

			// With ac nodes the frame must be sac, and each exercise position must equal its
			// index.
			if (acNodeList.Count > 0)
			{
				gM.AssertTrue (c4kParams.Value ("frame") == "sac"); 

				mExercise = new cCExercise [acNodeList.Count];
				for (int i = 0; i < acNodeList.Count; i++)
				{
					new cBoxedInteger (-1); // because we want to call the constructor!
					mExercise [i] = new cCExercise (mParentLesson, this, acNodeList [i], c4kParams, vUI);
					gM.AssertTrue (i == mExercise [i].miPosition);
				}
			}
			else
			{
				// only for final navigation-objects e.g. image
				if (c4kParams.Value ("frame") == "image")
				{
					// An image page must have child pages.
					gM.AssertTrue (ChildNavCount > 0);
					mBackgroundImage = new cCC4kImage (c4kParams);
					// The image must exist under ImportDiry. The course receives the source and
					// the media-key path, and afterwards msFile holds the media-key path.
					string filepath1=gIO.PthCombine (ImportDiry, mBackgroundImage.msFile);
					gM.AssertTrue (gIO.FileExists (filepath1));

					string filepath2 = gIO.PthCombine (MedKeyFolder, mBackgroundImage.msFile);
					mParentLesson.mParentCourse.AddToMedCollPic (filepath1, filepath2, vUI);
					mBackgroundImage.msFile = filepath2;

					// in the main-part of code search for a map-tag
					XmlNode mapNode;

					// The map is looked up at nn:body/nn:p/nn:map, not under the main div; mMap
					// stays null when absent.
					mapNode = doc.DocumentElement.SelectSingleNode ("nn:body/nn:p/nn:map", xmlNamespaceManager);
					if (mapNode != null)
					{
						mMap = new cCMap (mapNode, xmlNamespaceManager, "nn:");
					}
				}
				else // .pdf
				{
					if (c4kParams.Value ("frame") == "pdf")
					{
						// The PDF name is the selected node's name attribute plus .pdf and must
						// exist in the objects folder; nothing is stored.
						string filepath3=cCCourse.GetRequiredString (scriptNode.Attributes, "name") + ".pdf";
						gM.AssertTrue (gIO.FileExists (gIO.PthCombine (ImportDiry, "objects", filepath3)));
					}
					else // ??? in Calrozo gibt es nur diese Dateien im html-Pfad:
						// navigation.html
						// popupMovie.html
						// print.html
					{
						// Without ac nodes, any frame other than image or pdf fails this
						// assertion.
						gM.AssertTrue (false);
					}
				}
			}
		}

		#region === Properties ===

		// are there childnavigationpages
		internal int ChildNavCount
		{
			// Returns 0 instead of failing when mNav is null.
			get 
			{ 
				if (mNav != null) return mNav.Length; 
				return 0; 
			}
		}

		internal int ExerciseCount
		{
			get 
			{ 
				if (mExercise != null) return mExercise.Length; 
				return 0;				
			}
		}

		internal string ImportDiry { get { return mParentLesson.mParentCourse.ImportDiry (this); } }
		/// <summary>
		/// Unlike cCLesson.MedKeyFolder, this asks the course for MedKeyFolderContent.
		/// </summary>
		internal string MedKeyFolder { get { return mParentLesson.mParentCourse.MedKeyFolderContent (this); } }

		#endregion
	}

	// internal class cLessonSim -----------------------------------------------
	internal class cCLessonSim
	{
		internal cCLesson mParentLesson;

		internal int miNr;

		// infos are part of navigation-file, but have to be same as in acgroups-file
		internal string msTitle;
		internal int miSteps;
		internal bool mbShowSteps;
		internal bool mbCanGoBack;
		internal bool mbCanGoForward;
		internal bool mbUseAcPoints;
		internal bool mbHideNavBar;

		// prüfer
		internal int miEndPage;

		// active objects-variable
		internal cCLessonSimVariable []mVariable;

		// exercises and steps
		internal cCExercise []mExercise;

		// -----------------------------------------------------------------------
		// name:	cLessonSim  (constructor)
		// inp:		
		// ret:		
		// func:	Konstruktor
		// -----------------------------------------------------------------------
		internal cCLessonSim (cCLesson vParentLesson, XmlNode vNode, cUI vUI)
		{
			mParentLesson = vParentLesson;

			XmlAttributeCollection attrColl;

			attrColl = vNode.Attributes;

			cCCourse.AssertAttributes (attrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS);

			miNr = cCCourse.GetRequiredInt (attrColl, "nr");
			msTitle = cCCourse.GetRequiredString (attrColl, "title");
			miSteps = cCCourse.GetRequiredInt (attrColl, "steps");
			mbShowSteps = cCCourse.GetRequiredBool (attrColl, "showsteps");
			mbCanGoBack = cCCourse.GetRequiredBool (attrColl, "cangoback");
			mbCanGoForward = cCCourse.GetRequiredBool (attrColl, "cangoforward");

			mbUseAcPoints = cCCourse.GetRequiredBool (attrColl, "useacpoints");
			mbHideNavBar = cCCourse.GetRequiredBool (attrColl, "hidenavbar");
			// -1 when endpage is absent.
			miEndPage = cCCourse.GetOptionalInt (attrColl, "endpage", -1);

			System.Xml.XmlNodeList xmlNodeList;

			// variables for Pruefer
			xmlNodeList = vNode.SelectNodes ("variable");
			// SelectNodes yields an empty list when there are no variable children, so mVariable
			// becomes an empty array.
			if (xmlNodeList!=null)
			{
				mVariable = new cCLessonSimVariable [xmlNodeList.Count];
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					mVariable [i] = new cCLessonSimVariable (xmlNodeList [i]);
				}
			}

			// exercises
			xmlNodeList = vNode.SelectNodes ("ac");
			gM.AssertTrue (xmlNodeList != null);

			mExercise = new cCExercise [xmlNodeList.Count];
			for (int i = 0; i < xmlNodeList.Count; i++)
			{
				// Uses the cCExercise constructor that takes this sim as owner and no c4k
				// parameters, unlike nav pages.
				mExercise [i] = new cCExercise (mParentLesson, this, xmlNodeList [i], vUI);
			}
		}

		#region === Properties ===

		internal string ImportDiry { get { return mParentLesson.mParentCourse.ImportDiry (this); } }
		internal string MedKeyFolderContent { get { return mParentLesson.mParentCourse.MedKeyFolderContent (this); } }

		#endregion
		#region === private Constants ===

		private static string[] msREQUIRED_ATTRS = new string []
			{ "nr", "title", "steps", "showsteps", "cangoback", "cangoforward", "useacpoints", "hidenavbar"};

		private static string[] msOPTIONAL_ATTRS = new string []
			{ "endpage"				};
		#endregion
	}
}
