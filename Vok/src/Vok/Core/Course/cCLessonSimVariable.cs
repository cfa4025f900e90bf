/*
 * Reads one variable element of a simulation group: its name and the integer value of each option
 * child, kept in document order in miOptionValue. The element and each option are checked against
 * their attribute lists before any value is read.
 */
using System.Xml;

namespace Vok.Core.Course
{
	// ============================================================================
	internal class cCLessonSimVariable
	{
		internal string msName;
		internal int []miOptionValue;

		// -----------------------------------------------------------------------
		// name:	cLessonSimVariable  (constructor)
		// inp:		
		// ret:		
		// func:	Konstruktor
		// -----------------------------------------------------------------------
		internal cCLessonSimVariable (XmlNode vNode)
		{
			XmlAttributeCollection moAttrColl = vNode.Attributes;

			cCCourse.AssertAttributes (moAttrColl, msREQUIRED_ATTRS, msOPTIONAL_ATTRS);

			msName = cCCourse.GetRequiredString (moAttrColl, "name");

			System.Xml.XmlNodeList xmlNodeList;

			xmlNodeList = vNode.SelectNodes ("option");
			if (xmlNodeList != null)
			{
				// Length equals the number of option children; with none the array is empty rather
				// than null.
				miOptionValue = new int[xmlNodeList.Count];
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					XmlNode vNode1 = xmlNodeList [i];
					cCCourse.AssertAttributes (vNode1.Attributes, msREQUIRED_ATTRS_OPTION, msOPTIONAL_ATTRS_OPTION);
					miOptionValue [i] = cCCourse.GetRequiredInt (vNode1.Attributes, "value");
				}
			}
		}

		#region === private Constants ===

		private static string[] msREQUIRED_ATTRS = new string[]
			{ "name"};

		private static string[] msOPTIONAL_ATTRS = new string[]
			{ };

		private static string[] msREQUIRED_ATTRS_OPTION = new string[]
			{ "value"};

		private static string[] msOPTIONAL_ATTRS_OPTION = new string[]
			{ };
		#endregion
	}
}
