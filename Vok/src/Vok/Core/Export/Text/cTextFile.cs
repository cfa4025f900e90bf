using System;
using Vok.Core.VF;
using Vok.Core;
using Vok.Core.User;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// Enthält die Konstanten und Funktionen, welche zur Formatierung der Textexportdatei verwendet werden.</summary>
  public class cTextFile {

    private const string msDOTS = "...";

    private const string msT0_ROUND_BR1 = "(";
    private const string msT0_ROUND_BR2 = ")";
    private const string msT0_ROUND_DOTS = "(...)";
    private const string msT0_ROUND_SHORT = "()";

    private const string msT1_SQUARE_BR1 = "[";
    private const string msT1_SQUARE_BR2 = "]";
    private const string msT1_SQUARE_DOTS = "[...]";
    private const string msT1_SQUARE_SHORT = "[]";

    private const string msT2_POINTED_BR1 = "<";
    private const string msT2_POINTED_BR2 = ">";
    private const string msT2_POINTED_DOTS = "<...>";
    private const string msT2_POINTED_SHORT = "<>";

    private const string msT3_CURLY_BR1 = "{";
    private const string msT3_CURLY_BR2 = "}";
    private const string msT3_CURLY_DOTS = "{...}";
    private const string msT3_CURLY_SHORT = "{}";

    internal const string msENTER = "<ENTER>";
    internal const string msTAB = "<TAB>";
    internal const string msCR = "<CR>";
    internal const string msLF = "<LF>";


    /// <summary>
    /// Gibt die vier festen Markierungsstile für die Textdateien an.</summary>
    public static string[] MarkStyles(cUI vUI) {
      return new string[] {
        vUI.Res(3389, "Runde Klammern") + " (...)",
        vUI.Res(3390, "Eckige Klammern") + " [...]",
        vUI.Res(3391, "Spitze Klammern") + " <...>",
        vUI.Res(3392, "Geschweifte Klammern") + " {...}" };
    }

    /// <summary>
    /// Liefert den Index des Markierungsstils im Array, welches von der Funktion 'MarkStyles' zurückgegeben wird,
    /// oder -1, falls der Text keinem festen Stil entspricht.</summary>
    public static int MarkStyleIndex(string vsText) {
      switch (vsText) {
        case msT0_ROUND_DOTS:
        case msT0_ROUND_SHORT:
          return 0;
        case msT1_SQUARE_DOTS:
        case msT1_SQUARE_SHORT:
          return 1;
        case msT2_POINTED_DOTS:
        case msT2_POINTED_SHORT:
          return 2;
        case msT3_CURLY_DOTS:
        case msT3_CURLY_SHORT:
          return 3;
        default:
          return -1;
      }
    }

   
    /// <summary>
    /// Wird von der UI-Klasse cFormTextExport verwendet.
    /// Liefert für viIndex 0 bis 3 den Markierungstext des festen Stils, 
    /// bei -1 (Benutzerdefiniert) den übergebenen Text.</summary>
    public static string MarkStyleOfIndex(int viIndex, string vsDefaultText) {
      switch (viIndex) {
        case 0:
          return msT0_ROUND_SHORT;
        case 1:
          return msT1_SQUARE_SHORT;
        case 2:
          return msT2_POINTED_SHORT;
        case 3:
          return msT3_CURLY_SHORT;
        case -1:
          return vsDefaultText;
        default:
          gM.UnexpectedCase("");
          return vsDefaultText;
      }
    }


    /// <summary>
    /// Fixed style numbers give their bracket pair; any other number takes the pair from
    /// vsMarkText. For example "&lt;&lt;...&gt;&gt;" gives "&lt;&lt;" and "&gt;&gt;", "**" gives
    /// "*" and "*", and "x" gives two empty strings.
    /// </summary>
    internal static cMarkStyle GetCboMarkStyleBeginAndEnd(int viMarkPref, string vsMarkText, bool vbAddLeadingSpace = false) {
      string sbBegin = null;
      string sbEnd = null;
      switch (viMarkPref) {
        // Erste Auswahlmöglichkeit: Runde Klammern (...)
        case (int)cTextFileOld.nMarkStyle.round:
          sbBegin = msT0_ROUND_BR1;
          sbEnd = msT0_ROUND_BR2;
          break;

        // Zweite Auswahlmöglichkeit: Eckige Klammern [...]
        case (int)cTextFileOld.nMarkStyle.square:
          sbBegin = msT1_SQUARE_BR1;
          sbEnd = msT1_SQUARE_BR2;
          break;

        // Dritte Auswahlmöglichkeit: Spitze Klammern <...>
        case (int)cTextFileOld.nMarkStyle.pointed:
          sbBegin = msT2_POINTED_BR1;
          sbEnd = msT2_POINTED_BR2;
          break;

        // Vierte Auswahlmöglichkeit: Geschweifte Klammern {...}
        case (int)cTextFileOld.nMarkStyle.curly:
          sbBegin = msT3_CURLY_BR1;
          sbEnd = msT3_CURLY_BR2;
          break;

        // Benutzerdefiniert: Auslesen Markierungsstil aus dem (z.B. aus den Prefs ausgelesenen) Markierungstext.
        default:
          string sMarkText = vsMarkText;
          int iL = sMarkText.IndexOf(msDOTS, StringComparison.Ordinal);
          // The dots must follow at least one leading character and be followed by at least one
          // character, so "...)" and "(..." fall through to the two-character rule.
          if (iL >= 1 && iL + msDOTS.Length < sMarkText.Length) {
            sbBegin = sMarkText.Substring(0, iL);
            sbEnd = sMarkText.Substring(iL + msDOTS.Length);
          } else {
            if (sMarkText.Length == 2) {
              sbBegin = sMarkText.Substring(0, 1);
              sbEnd = sMarkText.Substring(sMarkText.Length - 1, 1);
            } else {
              sbBegin = "";
              sbEnd = "";
            }
          }
          break;
      }

      if (vbAddLeadingSpace) {
        // Only the four single bracket characters get the space; user-defined openers stay as they
        // are.
        if (sbBegin == "(" || sbBegin == "[" || sbBegin == "<" || sbBegin == "{") {
          // Bei den einfachen Klammerzeichen wird ein führendes Leerzeichen eingefügt.
          sbBegin = " " + sbBegin;
        }
      }
      return new cMarkStyle(sbBegin, sbEnd);
    }

    internal static string UpgradeMarkStyle(int viStyle_OLD, string vsPrefs) {
      switch (viStyle_OLD) {
        case (int)cTextFileOld.nMarkStyle.round:
          return msT0_ROUND_SHORT;
        case (int)cTextFileOld.nMarkStyle.square:
          return msT1_SQUARE_SHORT;
        case (int)cTextFileOld.nMarkStyle.pointed:
          return msT2_POINTED_SHORT;
        case (int)cTextFileOld.nMarkStyle.curly:
          return msT3_CURLY_SHORT;
        default:
          // An unknown old style number keeps the text already saved in the preferences.
          return vsPrefs;
      }
    }

    internal static string TFieldLangPrefix(int viLang, cVF vVF) {
      // The prefix ends in ": ", which field captions and template tags depend on when they are
      // matched.
      return vVF.Lang(viLang).Caption + ": ";
    }

    /// <summary>
    /// Nimmt den Text und passt ihn so an, dass er in die Textdatei geschrieben werden kann.</summary>
    public static string ChangeText(string vsText) {
      // Ordentliche Schreibweise
      vsText = gV.SReplace(vsText, msTAB, "\t", false);
      vsText = gV.SReplace(vsText, msTAB.ToLowerInvariant(), "\t", false);
      vsText = gV.SReplace(vsText, "<Tab>", "\t", false);

      // <ENTER> is replaced before <CR> and <LF>, giving CR LF as one line break.
      vsText = gV.SReplace(vsText, msENTER, "\r\n", false);
      vsText = gV.SReplace(vsText, msENTER.ToLower(), "\r\n", false);
      vsText = gV.SReplace(vsText, "<Enter>", "\r\n", false);

      vsText = gV.SReplace(vsText, msCR, "\r", false);
      vsText = gV.SReplace(vsText, msCR.ToLowerInvariant(), "\r", false);
      vsText = gV.SReplace(vsText, "<Cr>", "\r", false);

      vsText = gV.SReplace(vsText, msLF, "\n", false);
      vsText = gV.SReplace(vsText, msLF.ToLowerInvariant(), "\n", false);
      vsText = gV.SReplace(vsText, "<Lf>", "\n", false);

      return vsText;
    }




    public class cMarkStyle {
      internal cMarkStyle() {
        msMarkBegin = "";
        msMarkEnd = "";
      }

      internal cMarkStyle(string vsMarkBegin, string vsMarkEnd) {
        msMarkBegin = vsMarkBegin;
        msMarkEnd = vsMarkEnd;
      }
      //--
      internal string msMarkBegin;
      internal string msMarkEnd;
    }


    /// <summary>
    /// Gibt für Textdateien an, ob eine Textdatei exportiert oder importiert wird.</summary>
    public enum nTask { 
      /// <summary>Es wird eine Datei importiert oder es wird gerade geprüft, ob eine Datei importiert werden kann.</summary>
      ImportText, 
      /// <summary>Es wird eine Datei exportiert.</summary>
      ExportText }

  }
}
