/*
 * Reads image-map markup from a course XML document into objects. cCMap takes a map node's
 * required name and builds one cCMapArea per area child, found under the given namespace prefix.
 * Each cCMapArea checks its attribute set, turns the two corner coordinates into a Rectangle and
 * parses the navigation indexes out of a javascript:navigate(...) link. cCRegex separately reads
 * optional regex-related attributes into a pattern string, two enum values, a width and a color.
 */
using System.Drawing;
using System.Xml;
using Vok.Core;

namespace Vok.Core
{
  namespace Course
  {
    internal class cCMap
    {
      internal string msName;
      // map is in XHTML blocks, e.g.:
      // <map name="navigmap"><area shape="rect" coords="0,0,100,72"
      //  href="javascript:navigate('3|7')" alt="toggle navigation panel" /></
      internal cCMapArea[] mArea;

      internal cCMap(XmlNode vNode, XmlNamespaceManager vNsMgr, string vsNAMESPACE_PREFIX)
      {
        // <!ELEMENT map (area)>
        // <!ATTLIST map name CDATA #REQUIRED>
        msName = cCCourse.GetRequiredString(vNode.Attributes, "name");
        //> <area shape="rect" coords="0,0,100,72"
        //  href="javascript:navigate('3|7')" alt="toggle navigation panel" />
        XmlNodeList lAreas = vNode.SelectNodes(vsNAMESPACE_PREFIX + "area", vNsMgr);
        // mArea stays null, not empty, when there are no area elements, so readers must check for
        // null.
        if (lAreas.Count > 0) // e.g. map icons in navigation panel have no area elements
        {
          mArea = new cCMapArea[lAreas.Count];
          for (int i = 0; i < lAreas.Count; i++)
          {
            mArea[i] = new cCMapArea(lAreas[i]);
          } // for each MAP AREA
        } // if node has MAP AREAS
      } // New
    } // cCMap

    // ---------------------------------------------------------------------------------------
    internal class cCMapArea
    {
      internal string msTitle; // title: tooltip
      internal string msAlt;
      internal System.Drawing.Rectangle mrecCoords;
      /// <summary>
      /// Indexes taken from the link: javascript:navigate('0|3') gives { 0, 3 }.
      /// </summary>
      internal int[] miNav;
      /// <summary>
      /// Optional; -1 when the c4k_page attribute is absent.
      /// </summary>
      internal int miC4kPage;
      internal cCMapArea(XmlNode vNode)
      {
        XmlAttributeCollection lAttrs = vNode.Attributes;
        // Checks the attribute names against the required and optional lists below.
        cCCourse.AssertAttributes(lAttrs, msREQUIRED_ATTRS, msOPTIONAL_ATTRS);
        msTitle = cCCourse.GetRequiredString(lAttrs, "title");
        // Only the rect shape is modeled, since coords are read as two corners.
        gM.AssertTrue(cCCourse.GetRequiredString(lAttrs, "shape") == "rect");
        msAlt = cCCourse.GetRequiredString(lAttrs, "alt");
        int[] liCoords = cCCourse.GetRequiredIntArray(lAttrs, "coords", "", ',');
        // Coordinates are inclusive corners x1,y1,x2,y2, hence the +1: '415,36,484,162' gives a
        // rectangle at (415, 36) with width 70 and height 127.
        mrecCoords = new Rectangle(liCoords[0], liCoords[1], liCoords[2] - liCoords[0] + 1, liCoords[3] - liCoords[1] + 1);
        //<area shape="rect" coords="415,36,484,162"
        //  href="javascript:navigate('0|3')" alt="XML schemas Structure, Configuration, Navigation" />
        string lsHref = cCCourse.GetRequiredString(lAttrs, "href");
        // Strips the call wrapper so only the '|'-separated indexes remain.
        lsHref = gV.NoSuffixB(gV.NoPrefixB(lsHref, "javascript:navigate('"), "')");
        miNav = cCCourse.GetIntArray(lsHref, '|');
        miC4kPage = cCCourse.GetOptionalInt(lAttrs, "c4k_page", -1);
      } // New
      private static string[] msREQUIRED_ATTRS = new string[] { "title", "shape", "alt", "coords", "href" };
      private static string[] msOPTIONAL_ATTRS = new string[] { "c4k_page" };

    } // cCMapArea

    internal class cCRegex
    {
      internal string msRegex;
      internal nRegexRule meRegexRule;
      internal enum nRegexRule
      {
        None = -1, First = 0
      } // nRegexRule

      internal nRegexPos meRegexPos = nRegexPos.None;
      internal enum nRegexPos
      {
        None = -1, TopRight = 0, TopLeft = 1, Top = 2, LeftBottom = 3,
        LeftTop = 4, RightBottom = 5, RightTop = 6
      } // nRegexPos

      internal int miRegexWidth;
      internal System.Drawing.Color moRegexColor;

      internal cCRegex(XmlAttributeCollection vAttrs)
      {
        msRegex = cCCourse.GetOptionalString(vAttrs, "regex");
        string ls = cCCourse.GetOptionalString(vAttrs, "regexrule");
        // A missing attribute and the value 'none' both give None; any other value takes the
        // default branch.
        switch (ls)
        {
        case null: meRegexRule = nRegexRule.None; break;
        case "first": meRegexRule = nRegexRule.First; break;
        case "none": meRegexRule = nRegexRule.None; break;
        default: gM.UnexpectedCase(""); break;
        } // end SWITCH
        // Maps the lowercase attribute text onto nRegexPos; an absent attribute means None.
        ls = cCCourse.GetOptionalString(vAttrs, "regexpos");
        switch (ls)
        {
        case null: meRegexPos = nRegexPos.None; break;
        case "topright": meRegexPos = nRegexPos.TopRight; break;
        case "topleft": meRegexPos = nRegexPos.TopLeft; break;
        case "top": meRegexPos = nRegexPos.Top; break;
        case "leftbottom": meRegexPos = nRegexPos.LeftBottom; break;
        case "lefttop": meRegexPos = nRegexPos.LeftTop; break;
        case "rightbottom": meRegexPos = nRegexPos.RightBottom; break;
        case "righttop": meRegexPos = nRegexPos.RightTop; break;
        default: gM.UnexpectedCase(""); break;
        } // end SWITCH
        // -1 when regexwidth is absent.
        miRegexWidth = cCCourse.GetOptionalInt(vAttrs, "regexwidth", -1);
        moRegexColor = cCCourse.GetOptionalColor(vAttrs, "regexcolor");
      } // New

    } // cCRegex

  } // namespace Course

} // namespace Vok.Core
