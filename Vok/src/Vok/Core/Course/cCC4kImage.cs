/*
 * Turns a 4Kids card image's attribute string into name/value pairs and builds an image record
 * from them. cCC4kParams splits the string into pairs. cCC4kImage's constructor reads the file,
 * name and image map from those pairs, asserts the expected frame, sizing and alignment values,
 * and stores the placement as a rectangle. Lookups match names exactly and case-sensitively, and a
 * missing name yields null.
 */
using System;
using System.Drawing;

namespace Vok.Core.Course {
  ///<summary>Image in a 4Kids card.</summary>
  class cCC4kImage {
    internal string msFile;
    internal string msImageMap;
    internal Rectangle mrecPosition;
    private string msObjName;

    internal cCC4kImage(cCC4kParams vParams) {
      msFile = cCCourse.ReplaceForwardSlash(vParams.Value("file"));
      msObjName = vParams.Value("name");
      // After slash replacement, the file must be the object name under the objects folder with a
      // .jpg extension; for name C4K10003 it must be objects\C4K10003.jpg.
      gM.AssertTrue(msFile == @"objects\" + msObjName + ".jpg");
      msImageMap = vParams.Value("imagemap");
      //src="objects\c4k10003.gif" 
      //style="left:42px;position:absolute;top:26px;
      //       width:133px;height:46px;z-index:1;" 
      //imagemap="#c4k10003" 
      //name="C4K10003" 
      //title="The French territories " 
      //frame="image" 
      //mediatype="image" 
      //minimumheight="30" 
      //minimumwidth="5" 
      //breakpointsfound="false" 
      //sizeable="true"
      gM.AssertTrue(vParams.Value("frame") == "image");
      // BoolValue matches only the exact text "true", so a missing entry, or one cased as "True",
      // fails this assertion.
      gM.AssertTrue(vParams.BoolValue("sizeable"));
      if (vParams.HasParam("align"))
        gM.AssertTrue(vParams.Value("align") == "bottom");

      int vliLeft = vParams.IntValue("horz");
      int vliTop = vParams.IntValue("vert");
      int vliWidth = vParams.IntValue("objwidth");
      int vliHeight = vParams.IntValue("objheight");
      // Left, top, width and height come from the horz, vert, objwidth and objheight entries, each
      // read through IntValue.
      mrecPosition = new Rectangle(vliLeft, vliTop, vliWidth, vliHeight);
    }
  }

  class cCC4kParams {
    private string[] msName;
    private string[] msValue;

    internal cCC4kParams(string vsAttrC4kStyleValue) {
      //left:43px;position:absolute;top:192px;
      //width:113px;height:26px;z-index:6
      //horz="46" vert="188" objwidth="118" objheight="30"
      //name="width" value="11,812in"
      string[] asVar = vsAttrC4kStyleValue.Split(
          new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
      if (asVar == null) {
        msName = null;
        msValue = null;
        return;
      }
      // Each array gets one slot per non-empty segment, because the split drops the empty pieces
      // that ";;" or a trailing ";" would leave.
      msName = new string[asVar.Length];
      msValue = new string[asVar.Length];
      for (int vi = 0; vi < asVar.Length; vi++) {
        string vsVar = asVar[vi];
        // The split happens at the first colon only, so "a:b:c" gives name "a" and value "b:c".
        // Neither part is trimmed, so "left: 42px" stores the value " 42px" with its leading
        // space.
        int vliColon = vsVar.IndexOf(':');
        gM.AssertTrue(vliColon >= 0);
        msName[vi] = vsVar.Substring(0, vliColon);
        msValue[vi] = vsVar.Substring(vliColon + 1);
      }
    }

    internal int Count {
      get { if (msName!=null) return msName.Length; else return 0; }
    }

    internal bool HasParam(string vsName) {
      if (msName==null) return false;
      for (int vi = 0; vi < msName.Length; vi++) {
        if (msName[vi]==vsName) return true;
      }
      return false;
    }

    internal int IntValue(string vsName) {
      return gV.DataInt(Value(vsName), 0);
    }

    internal bool BoolValue(string vsName) {
      return Value(vsName)=="true";
    }

    internal string Value(string vsName) {
      if (msName==null) return null;
      for (int vi = 0; vi < msName.Length; vi++) {
        // The first match is returned, so for a duplicated name only its earliest value is ever
        // seen.
        if (msName[vi]==vsName) return msValue[vi];
      }
      return null;
    }

    internal string[] Names { get { return msName; } }
  }
}
