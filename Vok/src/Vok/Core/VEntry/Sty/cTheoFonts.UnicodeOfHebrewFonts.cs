/*
 * Converts text typed in two older Hebrew font encodings into Unicode Hebrew, one char at a time.
 * Large switch tables map each code to base letters (maHL_), points (maHP_), accent marks (maHA_)
 * or ligatures (maHY_), all defined elsewhere in the partial class cTheoFonts. Both methods sort
 * each mapping into one of four buffers (character, vowel, accent and style), and accents reach
 * the output only when vbIncludeAccents is true. They differ in when the buffers are emitted:
 * UnicodeOfSHebrew appends each mapping at once in input order, while UnicodeOfShalomOldStyle
 * holds marks until the next char that yields a base and appends them after it. Codes with no case
 * call gM.UnexpectedCase and pass through unchanged.
 */
using System.Text;


namespace Vok.Core.VEntry.Sty {
public partial class cTheoFonts {

   /// <summary>
   /// Maps each input code to a Unicode string and appends it at once, so output order follows
   /// input order. For example, 98 ('b', bet) followed by 97 ('a', patah) yields bet then patah,
   /// the combining point after its base. Accents are dropped unless vbIncludeAccents is true.
   /// </summary>
   internal static string UnicodeOfSHebrew(string vsText, bool vbIncludeAccents = false) {
      // Null and empty input both yield an empty string, never null.
      if (string.IsNullOrEmpty(vsText)) { return ""; }

      // Grows only through the appends at the bottom of the loop, with at most one mapping added
      // per input char.
      StringBuilder voSB = new StringBuilder();
      int viChrInd = 0;
      // There is one buffer for each kind of output. Each switch case fills at most one of them,
      // and each is cleared in the same iteration it is appended, so nothing carries over into the
      // next char.
      string vsCh = "" ;
      string vsVowel = "";
      string vsAccent = "" ;
      string vsStyle = "" ;

      // Walks the text one UTF-16 char at a time; each char is treated as one font code, and no
      // two input chars are ever combined.
      for (; viChrInd < vsText.Length ; viChrInd++) {
         char ch = vsText[viChrInd];
         int vi = ch;
         
         // Codes 167 through 185 are copied through as themselves before the switch. The switch
         // covers the gaps around them, 160 to 166 and 186 upward.
         if (vi >= 167 && vi <= 185) { 
            vsCh = ch.ToString(); 
         } else {
            switch (vi) {
               // Unknown characters
               case 144:
               // These codes match a case but assign nothing, so the char is dropped silently.
               // Unlike the default, they do not call gM.UnexpectedCase.
               case 732:
               case 8211:
               case 8212:
               case 8216:
               case 8217:
               case 8220:
               case 8221:
               case 8226: break;
               // ASCII characters
               case 32: vsCh = " "; break;
               // Some single keys yield a letter with its point already attached as one vsCh
               // string; 33 gives final kaf followed by qamats.
               case 33 :vsCh = maHL_FINAL_KAF.ToString() + maHP_QAMATS; break;
               // Vowel keys fill vsVowel instead of vsCh. Since nothing else is set in the same
               // step, the point lands right after whatever the previous char produced.
               case 34 :vsVowel = maHP_TSERE.ToString(); break;
               case 35 :vsCh = maHL_SHIN.ToString(); break;
               case 36 :vsCh = maHL_SHIN.ToString() + maHP_SHIN_DOT; break;
               case 37 :vsCh = "%"; break;
               case 38 :vsCh = maHL_SHIN.ToString() + maHP_SIN_DOT ; break;
               case 39 :vsVowel = maHP_GERESH.ToString(); break;
               case 40 :vsCh = maHL_AYIN.ToString(); break;
               case 41 :vsCh = maHL_ALEF.ToString(); break;
               case 42 :vsCh = "*"; break;
               case 43 :vsCh = maHL_TET.ToString(); break;
               case 44 :vsCh = ","; break;
               case 45 :vsCh = maHP_MAQAF.ToString(); break;
               case 46 :vsCh = maHP_SOF_PASUQ.ToString(); break;
               case 47 :vsCh = "/"; break;
               case 48 :vsCh = "0"; break;
               case 49 :vsCh = "1"; break;
               case 50 :vsCh = "2"; break;
               case 51 :vsCh = "3"; break;
               case 52 :vsCh = "4"; break;
               case 53 :vsCh = "5"; break;
               case 54 :vsCh = "6"; break;
               case 55 :vsCh = "7"; break;
               case 56 :vsCh = "8"; break;
               case 57 :vsCh = "9"; break;
               case 58 :vsVowel = maHP_SHEVA.ToString(); break;
               case 59 :vsCh = maHP_SOF_PASUQ.ToString(); break;
               // One key yields three code points here, always with the letter first: shin, then
               // shin dot, then dagesh.
               case 60 :vsCh = maHL_SHIN.ToString() + maHP_SHIN_DOT + maHP_DAGESH_OR_MAPIQ; break;
               case 61 :vsCh = maHL_TET.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 62 :vsCh = maHL_SHIN.ToString() + maHP_SIN_DOT + maHP_DAGESH_OR_MAPIQ; break;
               case 63 :vsCh = "?"; break;
               case 64 :vsCh = "@"; break;
               case 65 :vsVowel = maHP_HATAF_PATAH.ToString(); break;
               case 66 :vsCh = maHL_BET.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 67 :vsCh = maHL_TSADI.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 68 :vsCh = maHL_DALET.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 69 :vsVowel = maHP_HATAF_SEGOL.ToString(); break;
               case 70 :vsVowel = maHP_HATAF_QAMATS.ToString(); break;
               case 71 :vsCh = maHL_GIMEL.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 72 :vsCh = maHL_HE.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 73 :vsVowel = maHP_HIRIQ.ToString(); break;
               case 74 :vsCh = maHL_SHIN.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 75 :vsCh = maHL_KAF.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 76 :vsCh = maHL_LAMED.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 77 :vsCh = maHL_MEM.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 78 :vsCh = maHL_NUN.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               // 79 yields vav with holam as one character entry, whereas 111 below yields a bare
               // holam in vsVowel.
               case 79 :vsCh = maHL_VAV.ToString() + maHP_HOLAM; break;
               case 80 :vsCh = maHL_PE.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 81 :vsCh = maHL_QOF.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 82 :vsCh = maHL_RESH.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 83 :vsCh = maHL_SAMEKH.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 84 :vsCh = maHL_TAV.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 85 :vsCh = maHL_VAV.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 86 :vsCh = maHL_FINAL_PE.ToString(); break; 
               case 87 :vsCh = maHL_VAV.ToString(); break;
               case 88 :vsCh = maHL_HET.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 89 :vsCh = maHL_YOD.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 90 :vsCh = maHL_ZAYIN.ToString() + maHP_DAGESH_OR_MAPIQ; break;
               case 91 :vsCh = "["; break;
               case 92 :vsCh = maHL_FINAL_KAF.ToString(); break;
               case 93 :vsCh = "]"; break;
               case 94 :vsCh = "^"; break;
               case 95 :vsCh = "_"; break;
               case 96 :vsCh = "`"; break;
               case 97 :vsVowel = maHP_PATAH.ToString(); break;
               case 98 :vsCh = maHL_BET.ToString(); break;
               case 99 :vsCh = maHL_TSADI.ToString(); break;
               case 100 :vsCh = maHL_DALET.ToString(); break;
               case 101 :vsVowel = maHP_SEGOL.ToString(); break;
               case 102 :vsVowel = maHP_QAMATS.ToString(); break;
               case 103 :vsCh = maHL_GIMEL.ToString(); break;
               case 104 :vsCh = maHL_HE.ToString(); break;
               case 105 :vsVowel = maHP_HIRIQ.ToString(); break;
               case 106 :vsCh = maHL_FINAL_TSADI.ToString(); break;
               case 107 :vsCh = maHL_KAF.ToString(); break;
               case 108 :vsCh = maHL_LAMED.ToString(); break;
               case 109 :vsCh = maHL_MEM.ToString(); break;
               case 110 :vsCh = maHL_NUN.ToString(); break;
               case 111 :vsVowel = maHP_HOLAM.ToString(); break;
               case 112 :vsCh = maHL_PE.ToString(); break;
               case 113 :vsCh = maHL_QOF.ToString(); break;
               case 114 :vsCh = maHL_RESH.ToString(); break;
               case 115 :vsCh = maHL_SAMEKH.ToString(); break;
               case 116 :vsCh = maHL_TAV.ToString(); break;
               case 117 :vsVowel = maHP_QUBUTS.ToString(); break;
               case 118 :vsCh = maHL_FINAL_PE.ToString(); break;
               case 119 :vsCh = maHL_VAV.ToString(); break;
               case 120 :vsCh = maHL_HET.ToString(); break;
               case 121 :vsCh = maHL_YOD.ToString(); break;
               case 122 :vsCh = maHL_ZAYIN.ToString(); break;
               case 123 :vsCh = maHL_FINAL_MEM.ToString(); break;
               case 124 :vsCh = maHL_FINAL_KAF.ToString() + maHP_SHEVA; break;
               case 125 :vsCh = maHL_FINAL_NUN.ToString(); break;
               case 126 :vsCh = "~"; break;
               // Windows undefined characters                     
               case 128 :vsCh = "†"; break;
               // The cases from here on map to fixed literal strings. Where a case returns
               // ch.ToString() instead, the input char itself is kept.
               case 129 :vsCh = "?"; break;
               case 141 :vsCh = "¦"; break;
               case 143 :vsCh = "´"; break;
               // Windows standard characters                       
               case 160 :vsCh = "\u00A0"; break;
               case 161 :vsCh = "!"; break;
               case 162 :vsVowel = maHP_TSERE.ToString(); break;
               case 163 :vsCh = "£"; break;
               case 164 :vsCh = "¤"; break;
               case 165 :vsCh = "·"; break;
               case 166 :vsCh = "¶"; break;
               // 186 yields a sheva vowel even though the codes 167 to 185 just before it pass
               // through unchanged.
               case 186 :vsVowel = maHP_SHEVA.ToString(); break;
               case 187 :
               case 188 :
               case 189 :
               case 190 :
               case 191 :
               case 192 :vsCh = ch.ToString(); break;
               case 193 :vsVowel = maHP_HATAF_PATAH.ToString(); break;
               case 194 :
               case 195 :
               case 196 :vsCh = ch.ToString(); break;
               case 197 :vsVowel = maHP_HATAF_SEGOL.ToString(); break;
               case 198 :vsVowel = maHP_HATAF_QAMATS.ToString(); break;
               case 199 :
               case 200 :vsCh = ch.ToString(); break;
               case 201 :vsVowel = maHP_HIRIQ.ToString(); break;
               case 202 :
               case 203 :
               case 204 :
               case 205 :
               case 206 :
               case 207 :vsCh = ch.ToString(); break;
               case 208 :vsCh = "Ð"; break;
               case 209 :vsCh = "Ñ"; break;
               // Meteg goes into vsStyle, not vsAccent, so it is kept even when vbIncludeAccents
               // is false; 210, 215 and 221 all produce it.
               case 210 :vsStyle = maHP_METEG.ToString(); break;
               // Cantillation marks go into vsAccent and reach the output only when
               // vbIncludeAccents is true. Several codes share one mark, e.g. 243, 252 and 253 all
               // give pashta.
               case 211 :vsAccent = maHA_DARGA.ToString(); break;
               case 212 :vsAccent = maHA_ATNAH_HAFUKH.ToString(); break;
               case 213 :vsAccent = maHA_ETNAHTA.ToString(); break;
               case 214 :vsAccent = maHA_TEVIR.ToString(); break;
               case 215 :vsStyle = maHP_METEG.ToString(); break;
               case 216 :vsAccent = maHA_MUNAH.ToString(); break;
               case 217 :vsAccent = maHA_TIPEHA.ToString(); break;
               case 218 :vsAccent = maHA_MERKHA_KEFULA.ToString(); break;
               case 219 :vsAccent = maHA_MERKHA.ToString(); break;
               case 220 :vsAccent = maHA_MAHAPAKH.ToString(); break;
               case 221 :vsStyle = maHP_METEG.ToString(); break;
               // 222 produces three code points in one step: final kaf, sheva and qamats.
               case 222 :vsCh = maHL_FINAL_KAF.ToString() + maHP_SHEVA + maHP_QAMATS; break;
               case 223 :vsCh = "ß"; break;
               case 224 :vsCh = "à"; break;
               case 225 :vsVowel = maHP_PATAH.ToString(); break;
               case 226 :vsAccent = maHA_ZAQEF_GADOL.ToString(); break;
               case 227 :vsAccent = maHA_QARNEY_PARA.ToString(); break;
               case 228 :vsAccent = maHA_PAZER.ToString(); break;
               case 229 :vsVowel = maHP_SEGOL.ToString(); break;
               case 230 :vsVowel = maHP_QAMATS.ToString(); break;
               case 231 :vsAccent = maHA_QADMA.ToString(); break;
               case 232 :vsAccent = maHA_REVIA.ToString(); break;
               case 233 :vsVowel = maHP_HIRIQ.ToString(); break;
               case 234 :vsAccent = maHA_ZAQEF_QATAN.ToString(); break;
               case 235 :vsAccent = maHA_SHALSHELET.ToString(); break;
               case 236 :vsAccent = maHA_ILUY.ToString(); break;
               case 237 :vsAccent = maHA_QADMA.ToString(); break;
               case 238 :vsAccent = maHA_GERSHAYIM.ToString(); break;
               case 239 :vsVowel = maHP_HOLAM.ToString(); break;
               case 240 :vsAccent = maHA_GERESH_MUQDAM.ToString(); break;
               case 241 :vsAccent = maHA_OLE.ToString(); break;
               case 242 :vsAccent = maHA_TELISHA_GEDOLA.ToString(); break;
               case 243 :vsAccent = maHA_PASHTA.ToString(); break;
               case 244 :vsCh = "ô"; break;
               case 245 :vsVowel = maHP_QUBUTS.ToString(); break;
               case 246 :vsAccent = maHA_TELISHA_GEDOLA.ToString(); break;
               case 247 :vsAccent = maHA_GERESH.ToString(); break;
               case 248 :vsAccent = maHA_DEHI.ToString(); break;
               case 249 :vsAccent = maHA_YETIV.ToString(); break;
               // Paseq is put into vsCh, so unlike the accents around it, it is always kept.
               case 250 :vsCh = maHP_PASEQ.ToString(); break;
               case 251 :vsAccent = maHA_TELISHA_QETANA.ToString(); break;
               case 252 :vsAccent = maHA_PASHTA.ToString(); break;
               case 253 :vsAccent = maHA_PASHTA.ToString(); break;
               case 254 :vsAccent = maHA_SEGOL.ToString(); break;
               case 255 :vsCh = "ÿ"; break;
               // Site characters                                    
               case 338 :vsCh = "'"; break;
               case 339 :vsCh = ch.ToString(); break;
               case 352 :vsCh = "‡"; break;
               case 353 :vsCh = "•"; break;
               case 376 :vsCh = ch.ToString(); break;
               case 381 :vsCh = ch.ToString(); break;
               case 382 :vsCh = ch.ToString(); break;
               case 402 :vsCh = "/"; break;
               case 710 :vsCh = "["; break;
               case 8218 :vsCh = "*"; break;
               case 8222 :vsCh = "!"; break;
               case 8224 :vsCh = "="; break;
               case 8225 :vsCh = "&"; break;
               case 8230 :vsCh = "|"; break;
               case 8240 :vsCh = "]"; break;
               case 8249 :vsCh = "§"; break;
               case 8250 :vsCh = "%"; break;
               case 8364 :vsCh = ch.ToString(); break;
               case 8482 :vsCh = ":"; break;
               default:
                  // Any code not listed, including Hebrew letters already in Unicode, is reported
                  // through gM.UnexpectedCase and then copied through unchanged, so unrecognised
                  // text stays in the output.
                  gM.UnexpectedCase(); 
                  vsCh = ch.ToString(); 
                  break;
            }
         }            
         // The buffers are appended in a fixed order and each is reset afterwards. Because one
         // input char fills at most one buffer, this order never moves a mark across input chars.
         if (gV.StrHasContent(vsCh)) { voSB.Append(vsCh); vsCh = ""; }
         if (gV.StrHasContent(vsVowel)) { voSB.Append(vsVowel); vsVowel = ""; }
         // An accent is cleared even when vbIncludeAccents is false, so it is discarded rather
         // than held for a later char.
         if (gV.StrHasContent(vsAccent)) { if (vbIncludeAccents) voSB.Append(vsAccent); vsAccent = ""; }
         if (gV.StrHasContent(vsStyle)) { voSB.Append(vsStyle); vsStyle = ""; }
      }
      // If any mark buffer still holds something after the loop, gM.UnexpectedCase is called. The
      // built string is returned either way.
      if (gV.StrHasContent(vsVowel) || gV.StrHasContent(vsAccent) || gV.StrHasContent(vsStyle)) { gM.UnexpectedCase(); }
      return voSB.ToString();
   }
   
   /// <summary>
   /// Converts the second encoding. Unlike UnicodeOfSHebrew, a point, dagesh or accent key is held
   /// in its buffer and emitted only after the next char that fills vsCh. For example, 43 (qamats)
   /// then 98 (bet): the first step stores qamats and emits nothing, and the second appends bet
   /// followed by qamats.
   /// </summary>
   internal static string UnicodeOfShalomOldStyle(string vsText, bool vbIncludeAccents = false) {
      // Null and empty input both yield an empty string, never null.
      if(string.IsNullOrEmpty(vsText)) return ""; 
      
      StringBuilder voSB = new StringBuilder();
      // vi indexes the input and is advanced exactly once per char in either branch at the bottom
      // of the loop.
      int vi = 0;
      string vsCh="";
      string vsVowel="";
      string vsAccent="";
      string vsStyle="";
      // Always appended last, after the accent, in both output paths below.
      string vsCantillation="";

      while(vi < vsText.Length) {
         char ch = vsText[vi];
         int viChr = ch;
         // The whole range 160 to 255 passes through unchanged, so no code in it is remapped by
         // this method.
         if (viChr >= 160 && viChr <= 255) {
            vsCh = ch.ToString();
         } else {
            switch (viChr) {
               // ASCII & Site characters
               case 32 : vsCh = " "; break;
               // Several keys share one point and differ only in their code; 33, 49 and 81 all
               // give hiriq.
               case 33 : vsVowel = maHP_HIRIQ.ToString() ; break;
               case 34 : vsCh = "\""; break;
               case 35 : vsVowel = maHP_SEGOL.ToString() ; break;
               case 36 : vsVowel = maHP_SHEVA.ToString(); break;
               case 37 : vsVowel = maHP_QUBUTS.ToString() ; break;
               case 38 : vsVowel = maHP_HATAF_PATAH.ToString() ; break;
               case 39 : vsCh = "'"; break;
               // 40 calls gM.UnexpectedCase but assigns nothing. The char is dropped, and any
               // pending marks keep waiting for the next base.
               case 40 : gM.UnexpectedCase(); break;
               case 41 : vsVowel = maHP_RAFE.ToString() ; break;
               case 42 : vsVowel = maHP_HATAF_QAMATS.ToString(); break;
               case 43 : vsVowel = maHP_QAMATS.ToString(); break;
               case 44 : vsCh = ","; break;
               case 45 : vsVowel = maHP_PATAH.ToString(); break;
               case 46 : vsCh = "."; break;
               case 47 : vsCh = "/"; break;
               case 48 : vsCh = "0"; break;
               case 49 : vsVowel = maHP_HIRIQ.ToString() ; break;
               case 50 : vsVowel = maHP_TSERE.ToString(); break;
               case 51 : vsVowel = maHP_SEGOL.ToString() ; break;
               case 52 : vsVowel = maHP_SHEVA.ToString(); break;
               case 53 : vsVowel = maHP_QUBUTS.ToString() ; break;
               case 54 : vsVowel = maHP_HATAF_SEGOL.ToString() ; break;
               case 55 : vsVowel = maHP_HATAF_PATAH.ToString() ; break;
               case 56 : vsVowel = maHP_HATAF_QAMATS.ToString() ; break;
               case 57 : vsVowel = maHP_SHEVA.ToString(); break;
               case 58 : vsCh = ":"; break;
               case 59 : vsCh = ";"; break;
               // Dagesh from 60 or 62 goes into vsStyle and is emitted right after the letter,
               // ahead of the vowel. From 102 it goes into vsVowel instead and comes after any
               // style.
               case 60 : vsStyle = maHP_DAGESH_OR_MAPIQ.ToString(); break;
               case 61 : vsVowel = maHP_QAMATS.ToString(); break;
               case 62 : vsStyle = maHP_DAGESH_OR_MAPIQ.ToString(); break;
               case 63 : vsCh = "?"; break;
               case 64 : vsVowel = maHP_TSERE.ToString(); break;
               case 65 : vsCh = maHL_ALEF.ToString() + maHP_PATAH; break;
               // Ligatures are emitted as vsCh, so they take any pending marks just like a single
               // letter does.
               case 66 : vsCh = maHY_DOUBLE_VAV.ToString() ; break;
               case 67 : vsAccent = maHA_MERKHA.ToString(); break;
               case 68 : vsCh = maHL_SHIN.ToString() + maHP_SHIN_DOT ; break;
               case 69 : vsVowel = maHP_SEGOL.ToString() ; break;
               case 70 : vsCh = maHL_YOD.ToString() + maHP_HIRIQ ; break;
               case 71 : vsCh = maHY_VAV_YOD.ToString() ; break;
               case 72 : vsCh = maHY_DOUBLE_YOD.ToString() ; break;
               case 73 : vsVowel = maHP_HATAF_QAMATS.ToString() ; break;
               case 74 : vsCh = "-"; break;
               case 75 : vsCh = maHL_FINAL_KAF.ToString(); break;
               // One key expands to three dots.
               case 76 : vsCh = "..."; break;
               case 77 : vsCh = maHL_FINAL_MEM.ToString(); break;
               case 78 : vsCh = maHL_FINAL_NUN.ToString(); break;
               // A bare holam is put into vsCh, not vsVowel, so it is emitted with any pending
               // marks appended after it.
               case 79 : vsCh = maHP_HOLAM.ToString(); break;
               case 80 : vsCh = maHL_FINAL_PE.ToString(); break;
               case 81 : vsVowel = maHP_HIRIQ.ToString() ; break;
               case 82 : vsVowel = maHP_SHEVA.ToString(); break;
               case 83 : vsCh = maHL_SHIN.ToString() + maHP_SIN_DOT ; break;
               case 84 : vsVowel = maHP_QUBUTS.ToString() ; break;
               case 85 : vsVowel = maHP_HATAF_PATAH.ToString() ; break;
               case 86 : vsCh = maHL_VAV.ToString() + maHP_DAGESH_OR_MAPIQ ; break;
               case 87 : vsVowel = maHP_TSERE.ToString() ; break;
               case 88 : vsCh = maHL_FINAL_TSADI.ToString(); break;
               case 89 : vsVowel = maHP_HATAF_SEGOL.ToString() ; break;
               case 90 : vsCh = maHL_ALEF.ToString() + maHP_QAMATS ; break;
               case 91 : vsCh = "("; break;
               case 92 : vsCh = "\\"; break;
               case 93 : vsCh = ")"; break;
               case 94 : vsVowel = maHP_HATAF_SEGOL.ToString() ; break;
               case 95 : vsVowel = maHP_PATAH.ToString() ; break;
               case 96 : vsAccent = maHA_MERKHA_KEFULA.ToString(); break;
               case 97 : vsCh = maHL_ALEF.ToString(); break;
               case 98 : vsCh = maHL_BET.ToString(); break;
               case 99 : vsCh = maHL_HET.ToString(); break;
               case 100 : vsCh = maHL_DALET.ToString(); break;
               case 101 : vsCh = maHL_TET.ToString(); break;
               case 102 : vsVowel = maHP_DAGESH_OR_MAPIQ.ToString() ; break;
               case 103 : vsCh = maHL_GIMEL.ToString(); break;
               case 104 : vsCh = maHL_HE.ToString(); break;
               case 105 : vsCh = maHL_AYIN.ToString(); break;
               case 106 : vsCh = "-"; break;
               case 107 : vsCh = maHL_KAF.ToString(); break;
               case 108 : vsCh = maHL_LAMED.ToString(); break;
               case 109 : vsCh = maHL_MEM.ToString(); break;
               case 110 : vsCh = maHL_NUN.ToString(); break;
               case 111 : vsCh = maHL_VAV.ToString() + maHP_HOLAM; break;
               case 112 : vsCh = maHL_PE.ToString(); break;
               case 113 : vsCh = maHL_QOF.ToString(); break;
               case 114 : vsCh = maHL_RESH.ToString(); break;
               case 115 : vsCh = maHL_SAMEKH.ToString(); break;
               case 116 : vsCh = maHL_TAV.ToString(); break;
               case 117 : vsCh = maHY_VAV_YOD.ToString() + maHP_PATAH; break;
               case 118 : vsCh = maHL_VAV.ToString(); break;
               case 119 : vsCh = maHL_SHIN.ToString(); break;
               case 120 : vsCh = maHL_TSADI.ToString(); break;
               case 121 : vsCh = maHL_YOD.ToString(); break;
               case 122 : vsCh = maHL_ZAYIN.ToString(); break;
               case 123 : vsVowel = maHP_PATAH.ToString(); break;
               case 124 : vsCh = "!"; break;
               case 125 : vsVowel = maHP_QAMATS.ToString(); break;
               // Maqaf is emitted as a character, so it also takes any pending marks after it.
               case 126 : vsCh = maHP_MAQAF.ToString(); break;
               // Codes above 255 mostly keep the input char. The exceptions are 8217 and 8218,
               // which become quote marks.
               case 338 : vsCh = ch.ToString(); break;
               case 339 : vsCh = ch.ToString(); break;
               case 352 : vsCh = ch.ToString(); break;
               case 353 : vsCh = ch.ToString(); break;
               case 376 : vsCh = ch.ToString(); break;
               case 381 : vsCh = ch.ToString(); break;
               case 382 : vsCh = ch.ToString(); break;
               case 402 : vsCh = ch.ToString(); break;
               case 710 : vsCh = ch.ToString(); break;
               case 732 : vsCh = ch.ToString(); break;
               case 8211 : vsCh = ch.ToString(); break;
               case 8212 : vsCh = ch.ToString(); break;
               case 8216 : vsCh = ch.ToString(); break;
               case 8217 : vsCh = "\""; break;
               case 8218 : vsCh = "'"; break;
               case 8220 : vsCh = ch.ToString(); break;
               case 8221 : vsCh = ch.ToString(); break;
               case 8222 : vsCh = ch.ToString(); break;
               case 8224 : vsCh = ch.ToString(); break;
               case 8225 : vsCh = ch.ToString(); break;
               case 8226 : vsCh = ch.ToString(); break;
               case 8230 : vsCh = ch.ToString(); break;
               case 8240 : vsCh = ch.ToString(); break;
               case 8249 : vsCh = ch.ToString(); break;
               case 8250 : vsCh = ch.ToString(); break;
               case 8364 : vsCh = ch.ToString(); break;
               case 8482 : vsCh = ch.ToString(); break;
               default:
                  // Unlisted codes, including Hebrew already in Unicode, are reported through
                  // gM.UnexpectedCase and kept as a base char, so they also take pending marks.
                  gM.UnexpectedCase(); 
                  vsCh = ch.ToString(); 
                  break;
            }
         }
         // With no base char in this step, the loop only moves on and leaves marks in their
         // buffers. A later mark of the same kind overwrites an earlier one, and marks still held
         // when the text ends are never appended.
         if (string.IsNullOrEmpty(vsCh)) {
            vi++;
         } else {
            // Output order is letter, style (dagesh), vowel, accent, then vsCantillation. Accents
            // are left out unless vbIncludeAccents is true, but they are cleared below either way.
            if (vbIncludeAccents) {
               voSB.Append(vsCh + vsStyle + vsVowel + vsAccent + vsCantillation);
            } else {
               voSB.Append(vsCh + vsStyle + vsVowel + vsCantillation);
            }
            // All buffers are cleared together, so each held mark attaches to one base only.
            vsCh = "";
            vsVowel = "";
            vsAccent = "";
            vsStyle = "";
            vsCantillation = "";
            vi++;
         }
      }   
      return voSB.ToString();   
   }
}

}
