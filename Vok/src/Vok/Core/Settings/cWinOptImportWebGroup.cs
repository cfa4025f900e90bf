/*
 * Stores a set of names as one string with '*' between names and at both ends.
 * cWinOptImportWebGroupBuilder builds that string, and lookups match whole names only.
 */
using gV = Vok.Core.gV;
using gM = Vok.Core.gM;
using System;
using System.Text;

																								namespace Vok.Core.Settings {
																								public class cWinOptImportWebGroup {
internal const char maSEP = '*' ;
internal string msList ;
																								internal void Clear() {
																								 msList = '*'.ToString(); }

public void SetTo(cWinOptImportWebGroupBuilder vBuilder) {
	msList = vBuilder.Result;
}

public bool IsEmpty { get { return string.IsNullOrEmpty(msList) || msList == "*"; }}
/// <summary>
/// Wrapping the item in '*' matches whole names: in "*en*fr*", "fr" is found but "f" is not. Clear
/// or SetTo must run first, because a null msList throws NullReferenceException here.
/// </summary>
public bool Contains(string vsItem) { return msList.Contains("*" + vsItem + "*"); }
																								}
/// <summary>
/// Builds the text with a leading '*'. Each Add only appends the name and a trailing '*'.
/// </summary>
public class cWinOptImportWebGroupBuilder 
{
private StringBuilder msbList;

public cWinOptImportWebGroupBuilder() { msbList = new StringBuilder(42); msbList.Append("*"); }

public void Add(string vsItem) { msbList.Append(vsItem); msbList.Append("*"); }

internal string Result { get { return msbList.ToString(); }}
}
																								}
