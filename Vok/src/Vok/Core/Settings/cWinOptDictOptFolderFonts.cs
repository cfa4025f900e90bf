/*
 * Keeps per-folder font settings in one string of entries shaped "/name:font:charset:flag/", each
 * closed by '/', and edits that string by text search. ReplaceFolder removes the first matching
 * entry and then appends a new one at the end. InfoOfFolder cuts out the text after "name:" and
 * hands it to cWinOptDictOptFolderFont.
 */
#pragma warning disable 108

using gV = Vok.Core.gV;
using gM = Vok.Core.gM;
using System;
#pragma warning restore 108

using Vok.Core.Info;
using Vok.Core.VF;

namespace Vok.Core.Settings  {
public class cWinOptDictOptFolderFonts {
internal const char maFOLDER_SEP = '/' ;
internal const char maINFO_SEP = ':' ;
internal string msList ;

internal void AddFolder(string vsFolder, string vsFontName, short vhCharSet, bool vbRtfSearch) {
	// Ensures a '/' before the new entry, so an empty list becomes "/" and the "/name:" search
	// finds even the first entry.
	if (!gV.StrEndsWithB( msList, '/' )) {
		msList = msList + '/' ;
	}
	msList = msList + vsFolder + ':' + vsFontName + ':' + gV.DataStr( vhCharSet ) + ':' + (vbRtfSearch ? "1" : "0") + '/' ;
}

public void ReplaceFolder(string vsFolder, string vsFontName, short vhCharSet, bool vbRtfSearch) {
	RemoveFolder( vsFolder );
	AddFolder( vsFolder, vsFontName, vhCharSet, vbRtfSearch );
}

internal void RemoveFolder(string vsFolderName) {
	// The trailing ':' keeps "A" from matching "/AB:". Only the first match is removed:
	// "/A:f:0:0/B:g:1:1/" becomes "/B:g:1:1/".
	string sFound = '/' + vsFolderName + ':';
	int atFound = msList.IndexOf( sFound, System.StringComparison.Ordinal ) ;
	if (atFound >= 0) {
		int atEnd = msList.IndexOf( '/', atFound + 1 );
		if (atEnd < 0) {
			atEnd = msList.Length;
		}
		msList = msList.Remove( atFound, atEnd -  atFound );
	}
	if (!gV.StrEndsWithB( msList, '/' )) {
		msList = msList + '/' ;
	}
}

internal cWinOptDictOptFolderFont InfoOfFolder(string vsFolder) {
	string sFound = '/' + vsFolder + ':';
	int atFound = msList.IndexOf( sFound, System.StringComparison.Ordinal ) ;
	if (atFound < 0) {
		return null ;
	}
	atFound = atFound + sFound.Length;
	int atEnd = msList.IndexOf( '/', atFound );
	// An empty entry, or one with no closing '/', yields null just like a missing folder.
	if (atEnd >= 0 && atEnd > atFound) {
		return new cWinOptDictOptFolderFont( new gV.cSplit( msList.Substring( atFound, atEnd - atFound ), ':' ) );
	}
	return null;
}

}
}
