/*
 * Converts a vocabulary file object (cVF) to and from an XML document. WriteXml streams a header
 * (vocfileinfo) with media collections nested inside it, then abbreviations, four category lists
 * and one entry element per vocabulary; WriteXmlVLin writes each word or phrase line of an entry
 * as styled text runs, gaps, additional texts and media. ReadXml walks the same structure through
 * cXmlTag, rebuilding the file through NewDatabase, categories and NewVoc/AddVoc, with
 * ReadXmlTreatLin building each line and ReadXmlReplaceSpecialChars turning typographic characters
 * into plain ones. Problems are collected in a cXmlErrorLog and returned as text in
 * cReadXmlResult. Both directions rely on the shared name constants and on index positions that
 * line up with gM.nMT and the additional-text types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Training;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VF
{
    /// <summary>
    /// Stateless helper: all state is in constants, the static name arrays and the objects passed
    /// in, so the methods can be called independently of each other.
    /// </summary>
    internal static class cVFXml
    {
        // ReSharper disable InconsistentNaming
        private const string msXML_ELEM_VOCFILE = "vocfile";
        /// <summary>
        /// Element names below are shared by the writer and the reader; changing one string changes
        /// the format on both sides, and existing XML files that use the old name then no longer
        /// have that element found when read.
        /// </summary>
        private const string msXML_ELEM_VOCFILEINFO = "vocfileinfo";
        private const string msXML_ELEM_VOCFILEID = "vocfileid";
        private const string msXML_ELEM_VERSION = "version";
        private const string msXML_ELEM_REQUIREDVERSION = "requiredversion";
        private const string msXML_ELEM_USERACCESS = "useraccess";
        private const string msXML_ELEM_USERACCESS_FREEDEMO = "freedemo";
        /// <summary>
        /// Values of the useraccess element; ReadXml maps freedemo to mbForDemo and purchased to
        /// the Publisher author type, while usergenerated and unknown values leave vVFDest
        /// unchanged.
        /// </summary>
        private const string msXML_VALUE_USERACCESS_PURCHASED = "purchased";
        private const string msXML_VALUE_USERACCESS_USERGENERATED = "usergenerated";
        private const string msXML_ELEM_FOLDER = "folder";
        private const string msXML_ELEM_FOLDER_ISO = "folderiso";
        private const string msXML_ELEM_TARGET_GROUP = "targetgroup";
        private const string msXML_ELEM_TARGET_GROUP_ISO = "targetgroupiso";
        private const string msXML_ELEM_LANGUAGE1 = "language1";
        private const string msXML_ELEM_LANGUAGE2 = "language2";
        private const string msXML_ELEM_LANGUAGE1_ISO = "iso1";
        private const string msXML_ELEM_LANGUAGE2_ISO = "iso2";
        private const string msXML_ELEM_FILENAME = "filename";
        private const string msXML_ELEM_DATECREATED = "datecreated";
        private const string msXML_ELEM_DATECHANGED = "datechanged";
        private const string msXML_ELEM_SIGNATURE = "signature";
        private const string msXML_ELEM_AUTHOR = "author";
        private const string msXML_ELEM_COPYRIGHT = "copyright";
        private const string msXML_ELEM_CONTENTS = "contents";
        private const string msXML_ELEM_TECHNICALCOMMENT = "technicalcomment";
        private const string msXML_ELEM_ENFORCE_BOLD_STYLE_FOR_WORDS = "styleboldforwords";
        private const string msXML_ELEM_ALLOW_TRANSLATION = "allowtranslation";
        private const string msXML_ELEM_ALLOW_DICTATION = "allowdictation";
        private const string msXML_ELEM_ALLOW_RECOGNIZER = "allowrecognizer";
        private const string msXML_ELEM_PREFIXES_LANG1 = "prefixeslang1";
        private const string msXML_ELEM_PREFIXES_LANG2 = "prefixeslang2";
        private const string msXML_ELEM_ENTRYCOUNT = "entrycount";
        private const string msXML_ELEM_INFOURL = "infourl";
        private const string msXML_ELEM_PURCHASEURL = "purchaseurl";
        private const string msXML_ELEM_DOWNLOADURL = "downloadurl";
        private const string msXML_ELEM_ALLOWDIRECTION1TO2 = "allowdirection1to2";
        private const string msXML_ELEM_ALLOWDIRECTION2TO1 = "allowdirection2to1";
        private const string msXML_ELEM_DEFAULTDIRECTION = "defaultdirection";
        /// <summary>
        /// Values of defaultdirection; ReadXml treats any value other than "1to2", including an
        /// empty one, as direction 2 to 1.
        /// </summary>
        private const string msXML_ELEM_VALUE_DEFAULTDIRECTION_1TO2 = "1to2";
        private const string msXML_ELEM_VALUE_DEFAULTDIRECTION_2TO1 = "2to1";
        private const string msXML_ELEM_MEDIACOLL = "mediacoll";
        private const string msXML_ELEM_MEDIACOLLID = "mediacollid";
        private const string msXML_ELEM_MEDIA_ISO = "mediaiso";
        private const string msXML_ELEM_MEDIATYPE = "mediatype";
        private const string msXML_ELEM_MEDENTRYCOUNT = "medentrycount";
        private const string msXML_ELEM_MEDINDEXLINK = "medindexlink";
        private const string msXML_ELEM_MEDDATALINK = "meddatalink";
        private const string msXML_ELEM_MEDFILENAME = "medfilename";
        private const string msXML_ELEM_MEDFILESIZE = "medfilesize";
        private const string msXML_ELEM_MEDDOWNLOADURL = "meddownloadurl";
        private const string msXML_ELEM_ABBREVIATIONS = "abbreviations";
        private const string msXML_ELEM_ABBREV = "abbrev";
        private const string msXML_ELEM_SHORT = "short";
        private const string msXML_ELEM_LONG = "long";
        private const string msXML_ELEM_TOPICLIST = "topiclist";
        private const string msXML_ELEM_UNITLIST = "unitlist";
        private const string msXML_ELEM_POSLIST = "poslist";
        private const string msXML_ELEM_LEVELLIST = "levellist";
        private const string msXML_ELEM_SORTLEVEL = "sortlevel";
        private const string msXML_ELEM_CHAPTER = "chapter";
        private const string msXML_ELEM_REF = "ref";
        private const string msXML_ELEM_CAPTION = "caption";
        private const string msXML_ELEM_ENTRY = "entry";
        private const string msXML_ELEM_HASH = "hash";
        private const string msXML_ELEM_TOPICREF = "topicref";
        private const string msXML_ELEM_UNITREF = "unitref";
        private const string msXML_ELEM_POSREF = "posref";
        private const string msXML_ELEM_LEVELREF = "levelref";
        private const string msXML_ELEM_W1 = "w1";
        /// <summary>
        /// Word lines whose cVLin type is Form are written as w1.form or w2.form; all other word
        /// types use w1 or w2.
        /// </summary>
        private const string msXML_ELEM_W1_FORM = "w1.form";
        private const string msXML_ELEM_W2 = "w2";
        private const string msXML_ELEM_W2_FORM = "w2.form";
        private const string msXML_ELEM_S1 = "s1";
        private const string msXML_ELEM_S2 = "s2";
        private const string msXML_ELEM_SEP = "sep";
        private const string msXML_ELEM_NORMAL = "normal";
        private const string msXML_ELEM_ITALIC = "italic";
        private const string msXML_ELEM_BOLD = "bold";
        /// <summary>
        /// A gap element wraps the styled runs that belong to one gap in the line's text.
        /// </summary>
        private const string msXML_ELEM_GAP = "gap";

        private const string msXML_ATTR_TYPE = "type";

        private const string msXML_VALUE_HEADWORD = "headword";

        /// <summary>
        /// Category references wrapped in one pair of these quotes have the pair removed, both when
        /// written and when read.
        /// </summary>
        private const string msXML_CAT_ALIAS_QUOT = "\"";

        /// <summary>
        /// Control characters in separator text are written as these tags, and ReadXmlTreatLin
        /// passes the same tags to AddOrAppendTaggedText to turn them back.
        /// </summary>
        private const string msTAG_PAR = "[par]";
        private const string msTAG_LF = "[lf]";
        private const string msTAG_TAB = "[tab]";

        /// <summary>
        /// Index i of this array names additional-text type i; the loops over iiAT 0..4 in
        /// WriteXmlVLin and ReadXmlTreatLin depend on this order, and ReadXmlTreatLin checks index
        /// 3 for the marker text.
        /// </summary>
        private static readonly string[] msXML_ELEM_AT = InitXmlElemAT();
        /// <summary>
        /// Element names for line media, indexed by the numeric value of gM.nMT, since both
        /// directions cast the loop index to or from that enum.
        /// </summary>
        private static readonly string[] msXML_ELEM_MT = InitXmlElemMT();
        /// <summary>
        /// Values of the mediatype element of a media collection; WriteXml indexes it with
        /// (int)coll.MedType and ReadXml turns a matching position back into gM.nMT, so the order
        /// must follow that enum.
        /// </summary>
        private static readonly string[] msXML_VALUE_MT = InitXmlValueMT();

        private static string[] InitXmlElemAT()
        {
            string[] arr = { "given", "right", "wrong", "info", "puzzle" };
            // The assertion keeps the array at least five long because every caller indexes it
            // with 0..4.
            gM.AssertTrue(5 <= arr.Length);
            return arr;
        }

        private static string[] InitXmlValueMT()
        {
            return new[] { "audio", "pic", "video", "text", "phon" };
        }

        private static string[] InitXmlElemMT()
        {
            string[] arr = { "audio", "pic", "video", "text", "phon" };
            gM.AssertTrue(5 <= arr.Length);
            return arr;
        }

        /// <summary>
        /// Writes vVF to vsDestPth in a fixed order: header fields, media collections inside the
        /// header, abbreviations, four category lists, then entries. vsVocFileBase is stored as the
        /// filename element, which ReadXml returns as its new file name. vUI is only used to match
        /// localized category names.
        /// </summary>
        internal static void WriteXml(cVF vVF, string vsDestPth, string vsVocFileBase, cUI vUI)
        {
            // FileMode.Create creates the file or truncates an existing one; FileShare.None keeps
            // other handles from opening it until the stream is closed at the end.
            var fileStream = new FileStream(vsDestPth, FileMode.Create, FileAccess.Write, FileShare.None);
            // NewLineHandling.Entitize writes line breaks inside text as character references, so
            // a reader does not normalize them and they come back unchanged; Indent only adds
            // whitespace between elements.
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                Indent = true,
                IndentChars = "  ",
                NewLineHandling = NewLineHandling.Entitize,
                NewLineOnAttributes = false,
                OmitXmlDeclaration = false
            };
            XmlWriter xmlWriter = XmlWriter.Create(fileStream, xmlWriterSettings);

            // The root element is never closed explicitly; it remains open until the writer is
            // closed at the end of the method.
            xmlWriter.WriteStartElement(msXML_ELEM_VOCFILE);

            xmlWriter.WriteStartElement(msXML_ELEM_VOCFILEINFO);
            // The id is always written as 0 here, whatever vVF holds.
            xmlWriter.WriteElementString(msXML_ELEM_VOCFILEID, XmlConvert.ToString(0));
            // ReadXml compares this version against fixed thresholds to decide whether the bold,
            // translation, dictation, recognizer and prefix elements are present.
            xmlWriter.WriteElementString(msXML_ELEM_VERSION, XmlConvert.ToString(gM.miCUR_VERSION));
            xmlWriter.WriteElementString(msXML_ELEM_REQUIREDVERSION, XmlConvert.ToString(40102));
            // Access level is chosen in order: the demo flag wins; otherwise a Publisher author or
            // a train file ending in "-LKG" gives purchased; everything else is usergenerated.
            if (vVF.mbForDemo)
                xmlWriter.WriteElementString(msXML_ELEM_USERACCESS, msXML_ELEM_USERACCESS_FREEDEMO);
            else if (vVF.meAuthorType == gM.nAuthorType.Publisher || gV.StrEndsWithB(vVF.msTrainFile, "-LKG"))
                xmlWriter.WriteElementString(msXML_ELEM_USERACCESS, msXML_VALUE_USERACCESS_PURCHASED);
            else
                xmlWriter.WriteElementString(msXML_ELEM_USERACCESS, msXML_VALUE_USERACCESS_USERGENERATED);
            // Each language is written as a caption plus an ISO code element, and ReadXml pairs
            // the two back into one cLanguage.
            xmlWriter.WriteElementString(msXML_ELEM_FOLDER, vVF.Folder.Caption);
            xmlWriter.WriteElementString(msXML_ELEM_FOLDER_ISO, vVF.Folder.IsoLangCodeOrEmpty);
            xmlWriter.WriteElementString(msXML_ELEM_TARGET_GROUP, vVF.TargetGroup.Caption);
            xmlWriter.WriteElementString(msXML_ELEM_TARGET_GROUP_ISO, vVF.TargetGroup.IsoLangCodeOrEmpty);
            xmlWriter.WriteElementString(msXML_ELEM_LANGUAGE1, vVF.Lang(1).Caption);
            xmlWriter.WriteElementString(msXML_ELEM_LANGUAGE2, vVF.Lang(2).Caption);
            xmlWriter.WriteElementString(msXML_ELEM_LANGUAGE1_ISO, vVF.Lang(1).IsoLangCodeOrEmpty);
            xmlWriter.WriteElementString(msXML_ELEM_LANGUAGE2_ISO, vVF.Lang(2).IsoLangCodeOrEmpty);
                
            xmlWriter.WriteElementString(msXML_ELEM_FILENAME, vsVocFileBase);

            // Dates are written in UTC mode, and ReadXml parses them with the same mode so the
            // instant is kept.
            xmlWriter.WriteElementString(msXML_ELEM_DATECREATED, XmlConvert.ToString(vVF.mtDateTimeCreated, XmlDateTimeSerializationMode.Utc));
            xmlWriter.WriteElementString(msXML_ELEM_DATECHANGED, XmlConvert.ToString(vVF.mtDateTimeChanged, XmlDateTimeSerializationMode.Utc));
            // The signature element carries msTrainFile; ReadXml passes it back to NewDatabase as
            // the train file.
            xmlWriter.WriteElementString(msXML_ELEM_SIGNATURE, vVF.msTrainFile);
            xmlWriter.WriteElementString(msXML_ELEM_AUTHOR, vVF.msAuthor);
            xmlWriter.WriteElementString(msXML_ELEM_COPYRIGHT, vVF.msCopyright);
            xmlWriter.WriteElementString(msXML_ELEM_CONTENTS, vVF.msContents);
            xmlWriter.WriteElementString(msXML_ELEM_TECHNICALCOMMENT, vVF.msComment);
            // Bold enforcement is always written as false, so reading a file produced here never
            // calls StyBoldForKeywords.
            xmlWriter.WriteElementString(msXML_ELEM_ENFORCE_BOLD_STYLE_FOR_WORDS, XmlConvert.ToString(false));
            xmlWriter.WriteElementString(msXML_ELEM_ALLOW_TRANSLATION, XmlConvert.ToString(vVF.AllowTranslation));
            xmlWriter.WriteElementString(msXML_ELEM_ALLOW_DICTATION, XmlConvert.ToString(vVF.AllowsDictation));
            xmlWriter.WriteElementString(msXML_ELEM_ALLOW_RECOGNIZER, XmlConvert.ToString(vVF.AllowsRecognizer));
            xmlWriter.WriteElementString(msXML_ELEM_PREFIXES_LANG1, vVF.PrefixesLang1);
            xmlWriter.WriteElementString(msXML_ELEM_PREFIXES_LANG2, vVF.PrefixesLang2);
            // VocCount is written as the entry count; ReadXml builds its entries from the entry
            // elements, not from this number.
            xmlWriter.WriteElementString(msXML_ELEM_ENTRYCOUNT, XmlConvert.ToString(vVF.VocCount));
            xmlWriter.WriteElementString(msXML_ELEM_INFOURL, "");
            xmlWriter.WriteElementString(msXML_ELEM_PURCHASEURL, "");
            xmlWriter.WriteElementString(msXML_ELEM_DOWNLOADURL, "");
            xmlWriter.WriteElementString(msXML_ELEM_ALLOWDIRECTION1TO2, XmlConvert.ToString(vVF.AllowDirection1To2));
            xmlWriter.WriteElementString(msXML_ELEM_ALLOWDIRECTION2TO1, XmlConvert.ToString(vVF.AllowDirection2To1));
            // A single flag decides the value: true gives "1to2", false gives "2to1".
            xmlWriter.WriteElementString(msXML_ELEM_DEFAULTDIRECTION, vVF.DefaultDirection1To2 ? msXML_ELEM_VALUE_DEFAULTDIRECTION_1TO2 : msXML_ELEM_VALUE_DEFAULTDIRECTION_2TO1);

            // For each language (1 and 2) and each of the five media types, every non-dynamic
            // source of type MediaColl produces one mediacoll element; other source types and
            // dynamic sources are not written.
            for (int iiLang = 1; iiLang <= 2; iiLang++)
                for (int iiMT = 0; iiMT < 5; iiMT++)
                {
                    var eMT = (gM.nMT)iiMT;
                    cMediaTypeSources cSources = vVF.mMediaSources[iiLang].SourcesOfType(eMT);
                    if (!cSources.IsEmpty)
                        foreach (cMediaTypeSource cSrc in cSources.mSources)
                            if (cSrc.meSourceType == cMediaTypeSource.nType.MediaColl && !cSrc.mbIsDynamic)
                            {
                                string sSrcMi = cSrc.msSource;
                                // The source's own suffix is replaced by the V6 index suffix so
                                // the lookup in the media collection manager uses the same key as
                                // the loaded collection.
                                sSrcMi = gIO.WithExtension(gIO.NoExtension(sSrcMi, gIO.SuffixOfFile(sSrcMi, true)), gM.msSUFFIX_MI(gM.nVersion.V6));
                                cMediaColl coll = gM.mMediaCollManager.MediaColl(sSrcMi, eMT);
                                // If no loaded collection matches, an unexpected case is reported
                                // and nothing is written for this source; the loop goes on with
                                // the next one.
                                if (coll == null)
                                    gM.UnexpectedCase("");
                                else
                                {
                                    xmlWriter.WriteStartElement(msXML_ELEM_MEDIACOLL);
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDIACOLLID, XmlConvert.ToString(0));
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDIA_ISO, vVF.Lang(iiLang).IsoLangCodeOrEmpty);
                                    // The media type written comes from the collection itself
                                    // (coll.MedType), not from the loop's eMT.
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDIATYPE, msXML_VALUE_MT[(int)coll.MedType]);
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDENTRYCOUNT, XmlConvert.ToString(coll.MedRefCount));
                                    // Index and data links share the same file name (the source
                                    // without its suffix); only the size differs, taken from the
                                    // file with the index suffix and the file with the data suffix
                                    // respectively.
                                    string sSrcPth = gIO.NoExtension(cSrc.msSource, gIO.SuffixOfFile(cSrc.msSource, true));
                                    xmlWriter.WriteStartElement(msXML_ELEM_MEDINDEXLINK);
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDFILENAME, gIO.FileOf(sSrcPth));
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDFILESIZE, XmlConvert.ToString(gIO.SecureFileSize(gIO.WithExtension(sSrcPth, gM.msSUFFIX_MI(gM.nVersion.V6)))));
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDDOWNLOADURL, "");
                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteStartElement(msXML_ELEM_MEDDATALINK);
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDFILENAME, gIO.FileOf(sSrcPth));
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDFILESIZE, XmlConvert.ToString(gIO.SecureFileSize(gIO.WithExtension(sSrcPth, gM.msSUFFIX_MD(gM.nVersion.V6)))));
                                    xmlWriter.WriteElementString(msXML_ELEM_MEDDOWNLOADURL, "");
                                    xmlWriter.WriteEndElement();
                                    // This closes mediacoll; the two inner WriteEndElement calls
                                    // above close the index and data link elements.
                                    xmlWriter.WriteEndElement();
                                }
                            }
                }
            // Closes vocfileinfo, so the mediacoll elements end up as its children, which is where
            // ReadXml looks for them.
            xmlWriter.WriteEndElement();

            // The abbreviations element is left out entirely when there are none; ReadXml treats
            // its absence as an empty list.
            if (vVF.Abbrevs.Count > 0)
            {
                xmlWriter.WriteStartElement(msXML_ELEM_ABBREVIATIONS);
                foreach (cAbbrev oAbbrev in vVF.Abbrevs.Items)
                {
                    xmlWriter.WriteStartElement(msXML_ELEM_ABBREV);
                    xmlWriter.WriteElementString(msXML_ELEM_SHORT, oAbbrev.Abbrev);
                    xmlWriter.WriteElementString(msXML_ELEM_LONG, oAbbrev.Meaning);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }

            // Up to four categories are found by name, matching either the literal German name or
            // its localized resource text. If several categories match the same slot, the last one
            // in vVF.Cats wins; a slot with no match stays empty and its list and refs are
            // skipped.
            string sCatChapterName = "", sCatUnitName = "", sCaPosName = "", sCaLevelName = "";
            foreach (cCat oCat in vVF.Cats)
            {
                string sName = oCat.msName;
                if (sName == cUI.NoRes("Kapitel") || sName == vUI.Res(7260, "Kapitel")
                    || sName == cUI.NoRes("Thema") || sName == vUI.Res(7261, "Thema"))
                    sCatChapterName = sName;
                else if (sName == cUI.NoRes("Lektion") || sName == vUI.Res(7262, "Lektion{{unit}}"))
                    sCatUnitName = sName;
                else if (sName == cUI.NoRes("Wortart") || sName == vUI.Res(7263, "Wortart"))
                    sCaPosName = sName;
                else if (sName == cUI.NoRes("Wortschatz") || sName == vUI.Res(7264, "Wortschatz"))
                    sCaLevelName = sName;
            }

            // Each call returns the width used to pad numeric refs: 0 when the category is
            // missing, -1 when its scopes are not all single numeric and unique, otherwise a
            // positive digit count that WriteXmlCatRef reuses for that category's refs.
            int iiChapterDigits = WriteXmlCat(vVF, xmlWriter, sCatChapterName, msXML_ELEM_TOPICLIST);
            int iiUnitDigits    = WriteXmlCat(vVF, xmlWriter, sCatUnitName,    msXML_ELEM_UNITLIST);
            int iiPosDigits     = WriteXmlCat(vVF, xmlWriter, sCaPosName,      msXML_ELEM_POSLIST);
            int iiLevelDigits   = WriteXmlCat(vVF, xmlWriter, sCaLevelName,    msXML_ELEM_LEVELLIST);

            foreach (cVoc oVoc in vVF.Vocs)
            {
                // Three slots so that indices 1 and 2 match the language numbers; slot 0 is never
                // used.
                var arrEntries = new cVEntry[3];
                xmlWriter.WriteStartElement(msXML_ELEM_ENTRY);
                int iiLin;
                for (int di = 1; di <= 2; di++)
                    arrEntries[di] = new cVEntry(di, oVoc.VEntry(di), false, false, false, false, vVF, -1, false, "");
                // The hash element is written only when gV.Confirm(false) returns true.
                if (gV.Confirm(false))
                    xmlWriter.WriteElementString(msXML_ELEM_HASH, XmlConvert.ToString(oVoc.Hash));
                WriteXmlCatRef(vVF, xmlWriter, sCatChapterName, msXML_ELEM_TOPICREF, oVoc, iiChapterDigits);
                WriteXmlCatRef(vVF, xmlWriter, sCatUnitName,    msXML_ELEM_UNITREF,  oVoc, iiUnitDigits);
                WriteXmlCatRef(vVF, xmlWriter, sCaPosName,      msXML_ELEM_POSREF,   oVoc, iiPosDigits);
                WriteXmlCatRef(vVF, xmlWriter, sCaLevelName,    msXML_ELEM_LEVELREF, oVoc, iiLevelDigits);

                // All word lines come first: the first miWrdCount lines of language 1, then those
                // of language 2.
                for (int iiVL = 1; iiVL <= 2; iiVL++)
                {
                    cVEntry oVEntry = arrEntries[iiVL];
                    for (int iiWrd = 0; iiWrd < oVEntry.miWrdCount; iiWrd++)
                        WriteXmlVLin(vVF, xmlWriter, oVEntry.mVLins[iiWrd], iiVL);
                }

                // Remaining lines are phrases, written interleaved by position while either side
                // has more. Example: language 1 with 2 words and 3 lines, language 2 with 1 word
                // and 4 lines gives s1, s2 at iiLin 0, then s2 at 1 and s2 at 2. ReadXml appends
                // phrases per language, so this interleaving does not change what is rebuilt.
                for (iiLin = 0; arrEntries[1].miWrdCount + iiLin < arrEntries[1].LinCount || arrEntries[2].miWrdCount + iiLin < arrEntries[2].LinCount; iiLin++)
                    for (int iiVEntry = 1; iiVEntry <= 2; iiVEntry++)
                        if (arrEntries[iiVEntry].miWrdCount + iiLin < arrEntries[iiVEntry].LinCount)
                            WriteXmlVLin(vVF, xmlWriter, arrEntries[iiVEntry].mVLins[arrEntries[iiVEntry].miWrdCount + iiLin], iiVEntry);

                xmlWriter.WriteEndElement();

                // The temporary entries are disposed only after the entry element has been
                // written, since WriteXmlVLin reads their lines.
                for (int di = 1; di <= 2; di++)
                    arrEntries[di].Dispose();
            }

            // The writer is closed first so its buffered output reaches the stream before the
            // stream itself is closed.
            xmlWriter.Close();
            fileStream.Close();
        }

        /// <summary>
        /// Writes one line as w1, w1.form, w2, w2.form, s1 or s2, followed by its separator, styled
        /// text runs (with gap elements), additional texts and media. viILang (1 or 2) picks the
        /// element name suffix and the language's auto texts.
        /// </summary>
        private static void WriteXmlVLin(cVF vVF, XmlWriter vxwrNN, cVLin vVLin, int viILang)
        {
            string sElemName = null;
            // Only word lines distinguish the Form type; phrase lines are always s1 or s2 whatever
            // their type.
            if (vVLin.IsWrd)
            {
                switch (vVLin.meType)
                {
                    case cVLin.nType.Form:
                        sElemName = viILang == 1 ? msXML_ELEM_W1_FORM : msXML_ELEM_W2_FORM;
                        break;
                    default:
                        sElemName = viILang == 1 ? msXML_ELEM_W1 : msXML_ELEM_W2;
                        break;
                }
            }
            else
                sElemName = viILang == 1 ? msXML_ELEM_S1 : msXML_ELEM_S2;

            vxwrNN.WriteStartElement(sElemName);
            // Separator control characters become tags; "\r\n" is replaced before "\n" so a CRLF
            // becomes one [par] instead of a stray CR followed by [lf]. Example: "a\r\nb\tc"
            // becomes "a[par]b[tab]c".
            if (!vVLin.mSep.IsEmpty)
            {
                string sSepBits = vVLin.mSep.TextSum(false, cVBits.nGapStyle.None, cVBits.nControlStyle.ChrW);
                sSepBits = gV.SReplace(sSepBits, "\r\n", msTAG_PAR);
                sSepBits = gV.SReplace(sSepBits, "\n", msTAG_LF);
                sSepBits = gV.SReplace(sSepBits, "\t", msTAG_TAB);
                vxwrNN.WriteElementString(msXML_ELEM_SEP, sSepBits);
            }
            var oRtf = new cRtf();
            var sbRtfText = new StringBuilder();
            // Sort specials are removed from the line's own content, which here belongs to the
            // temporary cVEntry built in WriteXml.
            vVLin.mCont.RemoveSpecials(cVBit.nSpecial.Sort);
            // The loop below reads msMeta and msSty at every index of msText, so it relies on both
            // being at least as long as the text.
            oRtf.FromVocFormat(vVLin.mCont, 0, true, true, false, vVF.StysCommon);
            // An empty text still gets one empty normal element, so the line always has at least
            // one style child when read back.
            if (string.IsNullOrEmpty(oRtf.msText))
                vxwrNN.WriteElementString(msXML_ELEM_NORMAL, "");
            else
            {
                // Consecutive characters with the same element are collected in sbText and written
                // as one run when the element changes, at gap boundaries and at the end. Example:
                // styles normal, normal, bold over "abc" give a normal element with "ab" and a
                // bold element with "c".
                string sLastXmlElem = "";
                string sLastXmlType = "";
                var sbText = new StringBuilder();
                bool bIsBold = false;
                for (int iiChar = 0; iiChar < oRtf.msText.Length; iiChar++)
                {
                    char cMeta = oRtf.msMeta[iiChar];
                    // Meta value 1 starts a gap: the pending run is flushed so it stays outside
                    // the gap, and clearing sLastXmlElem makes the first character inside start a
                    // new run. Meta characters add no text.
                    if (cMeta == (char)1)
                    {
                        if (WriteXmlElement(vxwrNN, sLastXmlElem, sLastXmlType, sbText))
                            sbText = new StringBuilder();
                        vxwrNN.WriteStartElement(msXML_ELEM_GAP);
                        sLastXmlElem = "";
                        sLastXmlType = "";
                    }
                    else if (cMeta == (char)2)
                    {
                        if (WriteXmlElement(vxwrNN, sLastXmlElem, sLastXmlType, sbText))
                            sbText = new StringBuilder();
                        vxwrNN.WriteEndElement();
                        sLastXmlElem = "";
                        sLastXmlType = "";
                    }
                    else
                    {
                        // The character's style value is mapped to a valid index before indexing
                        // mSty.
                        int iiStyInd = vVF.StysCommon.ValidStyInd(oRtf.msSty[iiChar]);
                        cSty oSty = vVF.StysCommon.mSty[iiStyInd];
                        string sElem = null;
                        // Style precedence is mbAutoRigDel, then bold, then normal; ReadXmlStySc
                        // maps italic, bold and normal back to "k", "f" and "0".
                        if (oSty.mbAutoRigDel)
                        {
                            sElem = msXML_ELEM_ITALIC;
                            bIsBold = false;
                        }
                        else if (oSty.mbBold)
                        {
                            sElem = msXML_ELEM_BOLD;
                            bIsBold = true;
                        }
                        else
                        {
                            sElem = msXML_ELEM_NORMAL;
                            bIsBold = true;
                        }

                        if (sElem != sLastXmlElem)
                        {
                            if (WriteXmlElement(vxwrNN, sLastXmlElem, sLastXmlType, sbText))
                                sbText = new StringBuilder();
                            sLastXmlElem = sElem;
                            sLastXmlType = "";
                        }
                        sbText.Append(oRtf.msText[iiChar]);
                        // sbRtfText collects the characters of bold and normal runs but not italic
                        // ones; it is compared below with the automatic audio text.
                        if (bIsBold)
                            sbRtfText.Append(oRtf.msText[iiChar]);
                    }
                }
                // Flushes the last run, which the loop only writes when a later element change or
                // gap boundary occurs.
                if (WriteXmlElement(vxwrNN, sLastXmlElem, sLastXmlType, sbText))
                    sbText = new StringBuilder();
            }

            // Additional texts are written per type index; for type 0 and the Puz type only the
            // first element is written because of the break, while the other types write all their
            // elements.
            for (int iiAT = 0; iiAT < 5; iiAT++)
                foreach (cVAddElem oAdd in vVLin.mVAdds.mType[iiAT].mElems)
                {
                    vxwrNN.WriteElementString(msXML_ELEM_AT[iiAT], oAdd.mCont.TextSum(cVBits.nControlStyle.Ignore));
                    if (iiAT == 0 || (gM.nAddType)iiAT == gM.nAddType.Puz)
                        break;
                }
            // For each media type only the first element's text is written. For index 0 with no
            // element, an automatic audio text is computed from the file's settings and written
            // only if it has content and differs from the collected bold and normal text.
            for (int iiMT = 0; iiMT < 5; iiMT++)
            {
                cVMedType oMedType = vVLin.mVMeds.mType[iiMT];
                if (oMedType.HasElem)
                    vxwrNN.WriteElementString(msXML_ELEM_MT[iiMT], oMedType.FirstElem.msText);
                else if (iiMT == 0)
                {
                    string sAutoText = vVF.AutoTexts(viILang).AutoText(vVLin.IsPhr, cAutoText.nAutoType.Aud).ResultMed(vVLin, vVF.StysCommon);
                    if (gV.StrHasContent(sAutoText) && sAutoText != sbRtfText.ToString())
                        vxwrNN.WriteElementString(msXML_ELEM_MT[0], sAutoText);
                }
            }
            // Closes the line element opened with sElemName.
            vxwrNN.WriteEndElement();
        }

        /// <summary>
        /// Writes the pending run and tells the caller whether it did: false means no run was open
        /// (empty element name) and the caller keeps its builder; true means the text was written
        /// and the caller starts a new builder.
        /// </summary>
        private static bool WriteXmlElement(XmlWriter vxwrNN, string vsLastElem, string vsLastType, StringBuilder vsbText)
        {
            if (string.IsNullOrEmpty(vsLastElem))
                return false;
            if (string.IsNullOrEmpty(vsLastType))
                vxwrNN.WriteElementString(vsLastElem, vsbText.ToString());
            else
            {
                // With a type set, the run is written as an element with a type attribute and the
                // text as its value instead of the plain element form.
                vxwrNN.WriteStartElement(vsLastElem);
                vxwrNN.WriteAttributeString(msXML_ATTR_TYPE, vsLastType);
                vxwrNN.WriteValue(vsbText.ToString());
                vxwrNN.WriteEndElement();
            }
            return true;
        }

        /// <summary>
        /// Writes one category list under vsELEM and returns the pad width for its refs. When no
        /// category of that name exists nothing is written and 0 is returned.
        /// </summary>
        private static int WriteXmlCat(cVF vVF, XmlWriter vxwrNN, string vsTableName, string vsELEM)
        {
            var oCat = vVF.Cat(vsTableName);
            if (oCat == null)
                return 0;

            vxwrNN.WriteStartElement(vsELEM);

            // The sort level is the category's 1-based position in the table list mToc, or 0 if it
            // is not listed; ReadXml uses levels 1 to 4 to rebuild that list in order.
            int iiSortLevel = 0;
            for (int iiTable = 0; iiTable < vVF.mFieldListsSet.mToc.TableCount; iiTable++)
                if (vVF.mFieldListsSet.mToc.TableNames[iiTable] == oCat.msName)
                {
                    iiSortLevel = iiTable + 1;
                    break;
                }
            vxwrNN.WriteElementString(msXML_ELEM_SORTLEVEL, XmlConvert.ToString(iiSortLevel));

            // -1 means no padding. Only when the category reports single numeric unique scopes is
            // a minimum width chosen by name and then raised to the longest internal scope.
            // Example: a chapter category with scopes "1" to "12" gets max(3, 2) = 3, so "7" is
            // written as "007".
            int iiMaxDigits = -1;
            if (oCat.HasOnlySingleNumericAndUniqueScopes)
            {
                switch (oCat.msName)
                {
                    // The switch compares the literal German names; a category with a localized
                    // name falls to the default width of 3.
                    case "Wortschatz":
                        iiMaxDigits = 1;
                        break;
                    case "Wortart":
                        iiMaxDigits = 2;
                        break;
                    default:
                        iiMaxDigits = 3;
                        break;
                }
                foreach (cCatItem cItem in oCat.Items)
                    iiMaxDigits = Math.Max(iiMaxDigits, cItem.ScopeInternal.Length);
            }

            // Items without a name are skipped, so their scopes do not appear in the list,
            // although refs to them may still be written by WriteXmlCatRef.
            foreach (cCatItem cItem in oCat.Items)
                if (string.IsNullOrEmpty(cItem.Name))
                    continue;
                else
                {
                    vxwrNN.WriteStartElement(msXML_ELEM_CHAPTER);
                    string sScope = cItem.ScopeTextForDisplayEditAndExport;
                    // PadLeft runs only for shorter scopes; with a width of -1 nothing is padded.
                    if (sScope.Length < iiMaxDigits)
                        sScope = sScope.PadLeft(iiMaxDigits, '0');
                    vxwrNN.WriteElementString(msXML_ELEM_REF, sScope);
                    vxwrNN.WriteElementString(msXML_ELEM_CAPTION, cItem.Name);
                    vxwrNN.WriteEndElement();
                }

            vxwrNN.WriteEndElement();

            return iiMaxDigits;
        }

        /// <summary>
        /// Writes one ref element per reference bit of the vocabulary in the given category. Refs
        /// made only of digits are padded with zeros to viDigits, as the list was; others are
        /// written unpadded. Example: ref "5" with width 3 becomes "005".
        /// </summary>
        private static void WriteXmlCatRef(cVF vVF, XmlWriter vxwrNN, string vsTableName, string vsELEMREF, cVoc vVoc, int viDigits)
        {
            // An empty name means the category was not found in WriteXml, so no refs are written.
            if (string.IsNullOrEmpty(vsTableName))
                return;
            int iiTable = vVF.CatIndex(vsTableName);
            if (iiTable < 0)
                return;
            // A category with no reference bits for this vocabulary yields null and writes
            // nothing.
            List<cCatRefBit> oReferences = vVoc.RefObj(iiTable).RefBits;
            if (oReferences == null)
                return;
            foreach (cCatRefBit oRef in oReferences)
            {
                string sRefValue = oRef.msRef;
                if (viDigits > 0 && gV.StrConsistsOfDigits(sRefValue) && sRefValue.Length < viDigits)
                    sRefValue = sRefValue.PadLeft(viDigits, '0');
                vxwrNN.WriteElementString(vsELEMREF, ReadOrWriteXmlCatRemoveAliasQuots(sRefValue));
            }
        }

        /// <summary>
        /// Used on refs when writing and on refs and chapter refs when reading: one leading and one
        /// trailing double quote are removed when both are present and the text is at least two
        /// characters long. Example: "\"abc\"" becomes "abc"; a lone "\"" stays as it is; null or
        /// empty gives "".
        /// </summary>
        private static string ReadOrWriteXmlCatRemoveAliasQuots(string vsText)
        {
            if (string.IsNullOrEmpty(vsText))
                return "";
            if (vsText.Length >= 2
                && gV.StrBeginsWithB(vsText, msXML_CAT_ALIAS_QUOT)
                && gV.StrEndsWithB(vsText, msXML_CAT_ALIAS_QUOT))
                return vsText.Substring(msXML_CAT_ALIAS_QUOT.Length, vsText.Length - 2 * msXML_CAT_ALIAS_QUOT.Length);

            return vsText;
        }

        /// <summary>
        /// Fills vVFDest from the XML file and returns its filename element and the collected error
        /// text. Every exception is caught and logged, so a failure midway leaves whatever was
        /// already added in vVFDest and still returns a result.
        /// </summary>
        internal static cReadXmlResult ReadXml(cVF vVFDest, string vsXmlPth, string vsDestPth, cLangInfos vLangInfos, cUser vUser, cUI vUI)
        {
            // Shared by all lines of this read: once the user answers Yes or No about the marker
            // lines in ReadXmlTreatLin, later lines reuse the answer instead of asking again.
            var refKeepGruWo1999Phrases = new cBoxedTriState(gV.nTriState.UseDefault);
            var oErrorReport = new cXmlErrorLog(vUI);

            string sVocFileBase = "";
            // Root tag for the file; tags fetched with oErrorReport are expected elements, while
            // optional ones (media collections, abbreviations, category lists and refs) are
            // fetched without it and tested for null.
            var xmlTag = new cXmlTag(cXmlTag.nType.VF, vsXmlPth, oErrorReport, (cEDict)null, (cDict)null);

            try
            {
                cXmlTag xmlTag_vocfile = xmlTag.ChildTag(msXML_ELEM_VOCFILE, oErrorReport);
                cXmlTag xmlTag_vocfileinfo = xmlTag_vocfile.ChildTag(msXML_ELEM_VOCFILEINFO, oErrorReport);
                var oFolderLang = new cLanguage(xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_FOLDER, oErrorReport), xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_FOLDER_ISO, oErrorReport));
                var oTargetGroupLang = new cLanguage(xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_TARGET_GROUP, oErrorReport), xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_TARGET_GROUP_ISO, oErrorReport));
                sVocFileBase = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_FILENAME, oErrorReport);
                var oLang1 = new cLanguage(xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_LANGUAGE1, oErrorReport), xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_LANGUAGE1_ISO, oErrorReport));
                var oLang2 = new cLanguage(xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_LANGUAGE2, oErrorReport), xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_LANGUAGE2_ISO, oErrorReport));
                string sTrainFile = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_SIGNATURE, oErrorReport);
                // NewDatabase is given the languages, names and train file from the header before
                // any other header field is assigned to vVFDest.
                vVFDest.NewDatabase(cFile.nLocation.Common, null, oFolderLang, oTargetGroupLang, sVocFileBase, oLang1, oLang2, true, sTrainFile, vUI);

                vVFDest.ResetUnitOpt(false, cUnitOptEach.nSpecialVF.None);
                // oTrainCont accumulates data over all entries through Calc and is stored as
                // msTrainCont after the last entry.
                var oTrainCont = new cTrainCont();

                // XmlConvert.ToInt32 throws on non-numeric text; the catch below then ends the
                // whole read and logs the message.
                int iiVocFileId = XmlConvert.ToInt32(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_VOCFILEID, oErrorReport));
                int iiVersion = XmlConvert.ToInt32(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_VERSION, oErrorReport));
                int iiRequiredVersion = XmlConvert.ToInt32(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_REQUIREDVERSION, oErrorReport));
                // An unknown access value matches no case and leaves both fields as NewDatabase
                // set them, without any error.
                switch (xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_USERACCESS, oErrorReport))
                {
                    case msXML_ELEM_USERACCESS_FREEDEMO:
                        vVFDest.mbForDemo = true;
                        break;
                    case msXML_VALUE_USERACCESS_PURCHASED:
                        vVFDest.meAuthorType = gM.nAuthorType.Publisher;
                        break;
                    case msXML_VALUE_USERACCESS_USERGENERATED:
                        break;
                }

                vVFDest.mtDateTimeCreated = XmlConvert.ToDateTime(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_DATECREATED, oErrorReport), XmlDateTimeSerializationMode.Utc);
                vVFDest.mtDateTimeChanged = XmlConvert.ToDateTime(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_DATECHANGED, oErrorReport), XmlDateTimeSerializationMode.Utc);
                vVFDest.msAuthor = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_AUTHOR, oErrorReport);
                vVFDest.msCopyright = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_COPYRIGHT, oErrorReport);
                vVFDest.msContents = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_CONTENTS, oErrorReport);
                vVFDest.msComment = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_TECHNICALCOMMENT, oErrorReport);

                // These are the defaults for files with a version below the thresholds below: no
                // bold enforcement, translation and dictation allowed, and the recognizer allowed
                // only when both languages have a HAPI language other than None.
                bool bEnforceBoldStyleForWords = false;
                bool bAllowTranslation = true;
                bool bAllowDictation = true;
                bool bAllowRecognizer = vVFDest.meHapiLangs[1] != gM.nHapiLang.None && vVFDest.meHapiLangs[2] != gM.nHapiLang.None;
                string sPrefixesLang1 = "";
                string sPrefixesLang2 = "";
                // Files with a version of at least 40055 carry the bold element; files with at
                // least 40033 carry the translation, dictation, recognizer and prefix elements.
                if (iiVersion >= 40055)
                {
                    bEnforceBoldStyleForWords = XmlConvert.ToBoolean(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ENFORCE_BOLD_STYLE_FOR_WORDS, oErrorReport));
                }
                if (iiVersion >= 40033)
                {
                    bAllowTranslation = XmlConvert.ToBoolean(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ALLOW_TRANSLATION, oErrorReport));
                    bAllowDictation = XmlConvert.ToBoolean(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ALLOW_DICTATION, oErrorReport));
                    bAllowRecognizer = XmlConvert.ToBoolean(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ALLOW_RECOGNIZER, oErrorReport));
                    sPrefixesLang1 = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_PREFIXES_LANG1, oErrorReport);
                    sPrefixesLang2 = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_PREFIXES_LANG2, oErrorReport);
                }

                int iiEntryCount = XmlConvert.ToInt32(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ENTRYCOUNT, oErrorReport));
                string sInfoUrl = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_INFOURL, oErrorReport);
                string sPurchaseUrl = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_PURCHASEURL, oErrorReport);
                string sDownloadUrl = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_DOWNLOADURL, oErrorReport);

                bool bAllowDirection1To2 = XmlConvert.ToBoolean(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ALLOWDIRECTION1TO2, oErrorReport));
                bool bAllowDirection2To1 = XmlConvert.ToBoolean(xmlTag_vocfileinfo.ChildTagIsoText(msXML_ELEM_ALLOWDIRECTION2TO1, oErrorReport));
                // Any value other than "1to2" counts as direction 2 to 1.
                bool bDefaultDirection1To2 = xmlTag_vocfileinfo.ChildTagUnicodeText(msXML_ELEM_DEFAULTDIRECTION, oErrorReport) == msXML_ELEM_VALUE_DEFAULTDIRECTION_1TO2;

                bool bKeepGrWo1999Phrases = false;
                // For these two file base names every entry is passed through CorrectGruWo2009
                // after its lines are read.
                if (sVocFileBase == "Grundwortschatz 2009" || sVocFileBase == "Grund- und Aufbauwortschatz")
                    bKeepGrWo1999Phrases = true;

                // Before any collection is read, both languages are set to use media collections
                // of their own ISO code for every media type.
                for (int iiMT = 0; iiMT < 5; iiMT++)
                {
                    vVFDest.mUseMediaColls[iiMT, 1] = new cIsoLang(vVFDest.Lang(1).IsoLang.Code(true));
                    vVFDest.mUseMediaColls[iiMT, 2] = new cIsoLang(vVFDest.Lang(2).IsoLang.Code(true));
                }

                // Both languages are marked as referring to an audio media collection regardless
                // of what follows in the file.
                oTrainCont.SetRefersToMedCollAud(1, true);
                oTrainCont.SetRefersToMedCollAud(2, true);

                {
                    // Media collections are read from inside vocfileinfo, matching where WriteXml
                    // puts them, and visited through their mediacoll siblings.
                    cXmlTag xmlTag_mediacoll = xmlTag_vocfileinfo.ChildTag(msXML_ELEM_MEDIACOLL);
                    while (xmlTag_mediacoll != null)
                    {
                        int iiMedCollId = XmlConvert.ToInt32(xmlTag_mediacoll.ChildTagIsoText(msXML_ELEM_MEDIACOLLID, oErrorReport));
                        string sIsoLang = xmlTag_mediacoll.ChildTagUnicodeText(msXML_ELEM_MEDIA_ISO, oErrorReport);
                        var eMedType = gM.nMT.Unknown;
                        // The mediatype text is compared against each value in turn; a type that
                        // matches none leaves Unknown and the collection is skipped without an
                        // error.
                        for (int iiMT = 0; iiMT < 5; iiMT++)
                            if (xmlTag_mediacoll.ChildTagUnicodeText(msXML_ELEM_MEDIATYPE, oErrorReport) == msXML_VALUE_MT[iiMT])
                            {
                                eMedType = (gM.nMT)iiMT;
                                break;
                            }
                        if (eMedType == gM.nMT.Unknown)
                        {
                            xmlTag_mediacoll = xmlTag_mediacoll.NextBrotherTag(msXML_ELEM_MEDIACOLL);
                            continue;
                        }

                        // Only the index file name is used; the data link and both sizes are still
                        // parsed, so a non-numeric size throws and ends the read through the
                        // catch.
                        cXmlTag xmlTag_medindexlink = xmlTag_mediacoll.ChildTag(msXML_ELEM_MEDINDEXLINK, oErrorReport);
                        string sIndFileName = xmlTag_medindexlink.ChildTagUnicodeText(msXML_ELEM_MEDFILENAME, oErrorReport);
                        XmlConvert.ToInt64(xmlTag_medindexlink.ChildTagIsoText(msXML_ELEM_MEDFILESIZE, oErrorReport));
                        xmlTag_medindexlink.ChildTagUnicodeText(msXML_ELEM_MEDDOWNLOADURL, oErrorReport);
                        cXmlTag xmlTag_meddatalink = xmlTag_mediacoll.ChildTag(msXML_ELEM_MEDDATALINK, oErrorReport);
                        xmlTag_meddatalink.ChildTagUnicodeText(msXML_ELEM_MEDFILENAME, oErrorReport);
                        XmlConvert.ToInt64(xmlTag_meddatalink.ChildTagIsoText(msXML_ELEM_MEDFILESIZE, oErrorReport));
                        xmlTag_meddatalink.ChildTagUnicodeText(msXML_ELEM_MEDDOWNLOADURL, oErrorReport);

                        // The collection is added to every language whose ISO code matches
                        // case-insensitively, so both languages get it if they share a code and
                        // neither does if none matches; the path is the index file name inside the
                        // common media folder.
                        for (int iiLang = 1; iiLang <= 2; iiLang++)
                            if (vVFDest.Lang(iiLang).IsoLang.CodeUCase(true) == sIsoLang.ToUpper())
                            {
                                string sMediaColl = gIO.PthCombine(gM.mInstallInfo.Diry(cFile.nLocation.Common, cFile.nFolder.Media, vUser), sIndFileName);
                                vVFDest.mMediaSources[iiLang].SourcesOfType(eMedType).AddSource(cMediaTypeSource.nType.MediaColl, false, sMediaColl, false);
                            }

                        xmlTag_mediacoll = xmlTag_mediacoll.NextBrotherTag(msXML_ELEM_MEDIACOLL);
                    }
                }

                // Existing abbreviations are cleared first, then the file's pairs are added in
                // document order.
                vVFDest.Abbrevs.Clear();
                {
                    cXmlTag xmlTag_Abbreviations = xmlTag_vocfile.ChildTag(msXML_ELEM_ABBREVIATIONS);
                    if (xmlTag_Abbreviations != null)
                        for (cXmlTag xmlTag_Abbreviation = xmlTag_Abbreviations.ChildTag(msXML_ELEM_ABBREV, oErrorReport); xmlTag_Abbreviation != null; xmlTag_Abbreviation = xmlTag_Abbreviation.NextBrotherTag(msXML_ELEM_ABBREV))
                        {
                            string sShort = xmlTag_Abbreviation.ChildTagUnicodeText(msXML_ELEM_SHORT, oErrorReport);
                            string sLong = xmlTag_Abbreviation.ChildTagUnicodeText(msXML_ELEM_LONG, oErrorReport);
                            vVFDest.Abbrevs.Add(sShort, sLong);
                        }
                }

                // These three arrays are parallel by index 0..3: list element, ref element and the
                // category name used in vVFDest. Categories are created under the localized
                // default names, not under any name from the file.
                string[] arrTableNodeNames = { msXML_ELEM_TOPICLIST, msXML_ELEM_UNITLIST, msXML_ELEM_POSLIST, msXML_ELEM_LEVELLIST };
                string[] elemRefs = { msXML_ELEM_TOPICREF, msXML_ELEM_UNITREF, msXML_ELEM_POSREF, msXML_ELEM_LEVELREF };
                string[] defaultCatNames = { vUI.Res(8551, "Kapitel"), vUI.Res(8552, "Lektion{{unit}}"), vUI.Res(8553, "Wortart"), vUI.Res(8554, "Wortschatz") };
                // Five slots so that sort levels 1 to 4 index directly; slot 0 stays unused.
                string[] sNrTables = new string[5];

                for (int ii = 0; ii < 4; ii++)
                {
                    string sNodeTableName = arrTableNodeNames[ii];
                    string sTableName = defaultCatNames[ii];
                    cXmlTag xmlTag_TOCList = xmlTag_vocfile.ChildTag(sNodeTableName);
                    if (xmlTag_TOCList != null)
                    {
                        // A sort level above 4 is logged as an error and leaves the category out
                        // of the table list; 0 or below also leaves it out. If two lists share a
                        // level, the later one overwrites the earlier in sNrTables. The category
                        // is created in every case.
                        int iiSortLevel = XmlConvert.ToInt32(xmlTag_TOCList.ChildTagIsoText(msXML_ELEM_SORTLEVEL, oErrorReport));
                        if (iiSortLevel > 4)
                            oErrorReport.AppendError(gV.Tx(vUI.Res(9510, "Zusatztabelle '~1'"), sNodeTableName), gV.Tx(vUI.Res(9511, "Wert für '~1' zu hoch! (~2)"), msXML_ELEM_SORTLEVEL, xmlTag_TOCList.ChildTag(msXML_ELEM_SORTLEVEL).DebugInfo));
                        else if (iiSortLevel > 0)
                            sNrTables[iiSortLevel] = sTableName;
                        var oCat = new cCat(sTableName);
                        // Each chapter adds one item from its trimmed caption and its trimmed ref
                        // with alias quotes removed.
                        for (cXmlTag xmlTag_chapter = xmlTag_TOCList.ChildTag(msXML_ELEM_CHAPTER, oErrorReport); xmlTag_chapter != null; xmlTag_chapter = xmlTag_chapter.NextBrotherTag(msXML_ELEM_CHAPTER))
                            oCat.Add(xmlTag_chapter.ChildTagUnicodeText(msXML_ELEM_CAPTION, oErrorReport).Trim(), ReadOrWriteXmlCatRemoveAliasQuots(xmlTag_chapter.ChildTagUnicodeText(msXML_ELEM_REF, oErrorReport).Trim()), "");
                        vVFDest.AddCat(oCat, cVF.nCatVis.Show, cVF.nCatVis.Show, null);
                    }
                }

                // The table list is rebuilt in sort-level order, skipping empty levels. Example:
                // topiclist at level 2 and unitlist at level 1 give the unit table first, then the
                // chapter table.
                vVFDest.mFieldListsSet.mToc = new cVFTableList();
                for (int iiNrTableNumbers = 1; iiNrTableNumbers <= 4; iiNrTableNumbers++)
                {
                    string sNrTable = sNrTables[iiNrTableNumbers];
                    if (!string.IsNullOrEmpty(sNrTable))
                    {
                        // A name that is an ID-ref column is reported as unexpected and replaced
                        // by its table name before being added.
                        if (cVFVT4.IsIDRefColumn(sNrTable))
                        {
                            gM.UnexpectedCase("");
                            sNrTable = cVFVT4.TableOfIDRefColumn(sNrTable);
                        }
                        vVFDest.mFieldListsSet.mToc.Add(sNrTable);
                    }
                }

                // Line elements, then the styled-run elements with and without gap; gaps may only
                // appear directly in a line, and only plain runs inside a gap.
                string[] arrVEStyElems = { msXML_ELEM_W1, msXML_ELEM_W1_FORM, msXML_ELEM_W2, msXML_ELEM_W2_FORM, msXML_ELEM_S1, msXML_ELEM_S2 };
                string[] arrVLinStyElems = { msXML_ELEM_NORMAL, msXML_ELEM_BOLD, msXML_ELEM_ITALIC, msXML_ELEM_GAP };
                string[] arrVLinStyElems1 = { msXML_ELEM_NORMAL, msXML_ELEM_BOLD, msXML_ELEM_ITALIC };
                for (cXmlTag xmlTag_voc = xmlTag_vocfile.ChildTag(msXML_ELEM_ENTRY, oErrorReport); xmlTag_voc != null; xmlTag_voc = xmlTag_voc.NextBrotherTag(msXML_ELEM_ENTRY))
                {
                    // All refs of one kind in an entry are joined with ";". Example: topicref "1"
                    // and topicref "3" give "1;3".
                    var sCatIds = new string[4];
                    for (int iiElem = 0; iiElem < 4; iiElem++)
                    {
                        string sCatRefElem = elemRefs[iiElem];
                        string sCatTable = defaultCatNames[iiElem];
                        var sbCatIds = new StringBuilder();
                        cXmlTag xmlTag_FirstCatRef = xmlTag_voc.ChildTag(sCatRefElem);
                        for (var xmlTag_CatRefElem = xmlTag_FirstCatRef; xmlTag_CatRefElem != null; xmlTag_CatRefElem = xmlTag_CatRefElem.NextBrotherTag(sCatRefElem))
                        {
                            if (sbCatIds.Length > 0)
                                sbCatIds.Append(";");
                            sbCatIds.Append(ReadOrWriteXmlCatRemoveAliasQuots(xmlTag_CatRefElem.TextTag().UnicodeText(false).Trim()));
                        }

                        // Refs pointing to a category whose list was missing from the file are
                        // logged as an error and dropped; the entry itself is still added.
                        if (sbCatIds.Length > 0)
                            if (!vVFDest.ContainsCat(sCatTable))
                            {
                                oErrorReport.AppendError(gV.Tx(vUI.Res(9512, "Eintrag Nr. ~1"), gV.CultStr(vVFDest.VocCount + 1, true)), gV.Tx(vUI.Res(9513, "Das Element '~1' verweist auf eine Tabelle, die nicht definiert ist! Bitte ergänzen Sie einen '~2'-Abschnitt! (~3)"), sCatRefElem, arrTableNodeNames[iiElem], xmlTag_FirstCatRef.DebugInfo));
                            }
                            else
                                sCatIds[iiElem] = sbCatIds.ToString();
                    }

                    var arrVEntries = new cVEntry[3];
                    arrVEntries[1] = new cVEntry(1);
                    arrVEntries[2] = new cVEntry(2);
                    // Visits, in document order, every child whose name is one of the six line
                    // elements.
                    for (cXmlTag xmlTag_ve = xmlTag_voc.ChildTag(arrVEStyElems, oErrorReport); xmlTag_ve != null; xmlTag_ve = xmlTag_ve.NextBrotherTag(arrVEStyElems))
                        ReadXmlTreatLin(vVFDest, arrVEntries, xmlTag_ve, arrVLinStyElems1, arrVLinStyElems, refKeepGruWo1999Phrases, vUI, oErrorReport);

                    if (bKeepGrWo1999Phrases)
                    {
                        arrVEntries[1].CorrectGruWo2009();
                        arrVEntries[2].CorrectGruWo2009();
                    }

                    // Training data is computed from the parsed entries before they are turned
                    // into strings and disposed; refs are set on the vocabulary before it is
                    // appended with AddVoc.
                    cVoc oVoc = vVFDest.NewVoc();
                    oTrainCont.Calc(1, arrVEntries[1]);
                    oTrainCont.Calc(2, arrVEntries[2]);
                    oVoc.SetVEntries(arrVEntries[1].ToStringV(false), arrVEntries[2].ToStringV(false));
                    arrVEntries[1].Dispose();
                    arrVEntries[2].Dispose();
                    for (int iiCatId = 0; iiCatId < 4; iiCatId++)
                        if (gV.StrHasContent(sCatIds[iiCatId]))
                            oVoc.SetRef(defaultCatNames[iiCatId], sCatIds[iiCatId]);
                    vVFDest.AddVoc(oVoc, -1);
                }

                // Directions are disallowed only after all entries were passed to Calc, then the
                // training data is stored.
                if (!bAllowDirection1To2)
                    oTrainCont.Disallow1To2();
                if (!bAllowDirection2To1)
                    oTrainCont.Disallow2To1();
                vVFDest.msTrainCont = oTrainCont.ToStringV();

                // Flags are applied after all entries; prefixes only overwrite the current values
                // when the file gives non-empty ones.
                vVFDest.AllowTranslation = bAllowTranslation;
                vVFDest.AllowsDictation = bAllowDictation;
                vVFDest.AllowsRecognizer = bAllowRecognizer;
                if (gV.StrHasContent(sPrefixesLang1))
                    vVFDest.PrefixesLang1 = sPrefixesLang1;
                if (gV.StrHasContent(sPrefixesLang2))
                    vVFDest.PrefixesLang2 = sPrefixesLang2;

                // StyBoldForKeywords runs last so it applies to every entry already added.
                if (bEnforceBoldStyleForWords)
                    vVFDest.StyBoldForKeywords();
            }
            catch (Exception ex)
            {
                // The exception is reported to the developer and appended as an error; it is not
                // rethrown, so the caller learns of it only through msErrorMsg.
                gM.ErrorMsgDev(ex, "", "");
                oErrorReport.Append(cXmlErrorLog.nType.Err, "", ex.Message);
            }

            // The error text is read before the log is disposed. sVocFileBase stays empty when the
            // read failed before the filename element was reached.
            string sErrors = oErrorReport.ToText();
            oErrorReport.Dispose();
            return new cReadXmlResult(sVocFileBase, sErrors);
        }

        /// <summary>
        /// Builds one line from vILin inside the language's entry in vVEntry. Word lines are
        /// inserted at miWrdCount, the end of the word block before the phrases, and phrase lines
        /// are appended at LinCount, so words and phrases may appear in any order in the XML.
        /// </summary>
        private static void ReadXmlTreatLin(cVF vVFDest, cVEntry[] vVEntry, cXmlTag vILin, string[] vsStyElem, string[] vsStyElemOrGap, cBoxedTriState vKeepGruWo1999Phrases, cUI vUI, cXmlErrorLog vErrorLog)
        {
            cVEntry oVE = null;
            // ReadXml only passes tags named in arrVEStyElems, so one of the six named cases
            // always applies there.
            switch (vILin.msName)
            {
                case msXML_ELEM_W1:
                case msXML_ELEM_W1_FORM:
                case msXML_ELEM_S1:
                    oVE = vVEntry[1];
                    break;
                case msXML_ELEM_W2:
                case msXML_ELEM_W2_FORM:
                case msXML_ELEM_S2:
                    oVE = vVEntry[2];
                    break;
                default:
                    gM.UnexpectedCase("");
                    oVE = null;
                    break;
            }
            cVLin oVLin = null;
            switch (vILin.msName)
            {
                case msXML_ELEM_W1:
                case msXML_ELEM_W2:
                    oVLin = oVE.InsertEmptyLin(false, oVE.miWrdCount, cVLin.nType.Normal);
                    break;
                case msXML_ELEM_W1_FORM:
                case msXML_ELEM_W2_FORM:
                    oVLin = oVE.InsertEmptyLin(false, oVE.miWrdCount, cVLin.nType.Form);
                    break;
                case msXML_ELEM_S1:
                case msXML_ELEM_S2:
                    oVLin = oVE.InsertEmptyLin(true, oVE.LinCount, cVLin.nType.Normal);
                    break;
                default:
                    gM.UnexpectedCase("");
                    oVLin = null;
                    break;
            }

            // The separator gets the same character normalization as the text, then its [par],
            // [lf] and [tab] tags are turned back into control characters with style "0".
            string sSep = vILin.ChildTagUnicodeText(msXML_ELEM_SEP, vErrorLog);
            if (gV.StrHasContent(sSep))
            {
                sSep = ReadXmlReplaceSpecialChars(sSep, vUI, vErrorLog, vVFDest.VocCount);
                var sepBits = new cVBits();
                sepBits.AddOrAppendTaggedText(sSep, "0", msTAG_PAR, msTAG_LF, msTAG_TAB);
                oVLin.SetNewSep(sepBits);
            }

            // binText collects all runs of the line; runs outside gaps get -1, runs inside a gap
            // get the value AddVGap returns for that gap.
            var binText = new cVBits();
            cXmlTag xmlTag_StyElem = vILin.ChildTag(vsStyElemOrGap, vErrorLog);
            while (xmlTag_StyElem != null)
            {
                if (xmlTag_StyElem.msName == msXML_ELEM_GAP)
                {
                    // Inside a gap only normal, bold and italic children are read; a nested gap
                    // element is not looked for.
                    int bGap = oVLin.AddVGap(new cVGap(oVLin, oVLin.IsPhr, false));
                    for (cXmlTag xmlTag_StyTag = xmlTag_StyElem.ChildTag(vsStyElem, vErrorLog); xmlTag_StyTag != null; xmlTag_StyTag = xmlTag_StyTag.NextBrotherTag(vsStyElem))
                        if (xmlTag_StyTag.TextTag() != null)
                        {
                            string sString = ReadXmlReplaceSpecialChars(xmlTag_StyTag.TextTag().UnicodeText(false), vUI, vErrorLog, vVFDest.VocCount);
                            binText.AddOrAppendText(sString, ReadXmlStySc(xmlTag_StyTag), bGap);
                        }
                        else
                            vErrorLog.AppendWarning(gV.Tx(vUI.Res(9514, "Eintrag Nr. ~1"), gV.CultStr(vVFDest.VocCount + 1, true)), gV.Tx(vUI.Res(9515, "<~1> enthält keinen Text: ~2"), xmlTag_StyTag.msName, xmlTag_StyTag.DebugInfo));
                    xmlTag_StyElem = xmlTag_StyElem.NextBrotherTag(vsStyElemOrGap);
                    continue;
                }

                if (xmlTag_StyElem.TextTag() != null)
                {
                    string sString = ReadXmlReplaceSpecialChars(xmlTag_StyElem.TextTag().UnicodeText(false), vUI, vErrorLog, vVFDest.VocCount);
                    binText.AddOrAppendText(sString, ReadXmlStySc(xmlTag_StyElem), -1);
                }
                else
                    vErrorLog.AppendWarning(gV.Tx(vUI.Res(9516, "Eintrag Nr. ~1"), gV.CultStr(vVFDest.VocCount + 1, true)), gV.Tx(vUI.Res(9517, "<~1> enthält keinen Text: ~2"), xmlTag_StyElem.msName, xmlTag_StyElem.DebugInfo));

                xmlTag_StyElem = xmlTag_StyElem.NextBrotherTag(vsStyElemOrGap);
            }
            // The collected runs replace the line's text in one call.
            oVLin.SetNewText(binText, null);

            // Scans the line's text for "[" and "]" and warns when either has a letter or digit
            // directly on both sides. Example: "Ha[us]" warns that the "[" begins mid-word, then
            // stops because the "]" is the last character. A "[" at position 0 is stepped over
            // without checking its "]".
            string sTempBits = oVLin.mCont.TextSum(false, cVBits.nGapStyle.DispReplacements, cVBits.nControlStyle.Ignore);
            for (int ii = 0; ;)
            {
                ii = sTempBits.IndexOf("[", ii, StringComparison.Ordinal);
                if (ii < 0)
                    break;
                if (ii == 0)
                    ii += "[".Length;
                else
                {
                    int iPos = ii + "[".Length;
                    if (iPos >= sTempBits.Length)
                        break;
                    if (char.IsLetterOrDigit(sTempBits[ii - 1]) && char.IsLetterOrDigit(sTempBits[iPos]))
                        vErrorLog.AppendWarning(gV.Tx(vUI.Res(9518, "Eintrag Nr. ~1"), gV.CultStr(vVFDest.VocCount + 1, true)), gV.Tx(vUI.Res(9519, "Lücke beginnt mitten im Wort: ~1"), sTempBits));
                    ii = iPos;
                    ii = sTempBits.IndexOf("]", ii, StringComparison.Ordinal);
                    if (ii < 0)
                    {
                        gM.UnexpectedCase("");
                        break;
                    }
                    iPos = ii + "]".Length;
                    if (iPos >= sTempBits.Length)
                        break;
                    if (char.IsLetterOrDigit(sTempBits[ii - 1]) && char.IsLetterOrDigit(sTempBits[iPos]))
                        vErrorLog.AppendWarning(gV.Tx(vUI.Res(9520, "Eintrag Nr. ~1"), gV.CultStr(vVFDest.VocCount + 1, true)), gV.Tx(vUI.Res(9521, "Lücke endet mitten im Wort: ~1"), sTempBits));
                    ii = iPos;
                }
            }

            // All elements of each additional-text type are read. A type-3 text that begins with
            // "###GruWo-1999" and ends with "###" is not stored; it only marks the line for the
            // question below.
            bool bTreatGruWo1999Cl = false;
            for (int iiAT = 0; iiAT < 5; iiAT++)
                for (cXmlTag xmlTag_AddText = vILin.ChildTag(msXML_ELEM_AT[iiAT]); xmlTag_AddText != null; xmlTag_AddText = xmlTag_AddText.NextBrotherTag(msXML_ELEM_AT[iiAT]))
                    if (xmlTag_AddText.HasTextTag)
                    {
                        string sSething = xmlTag_AddText.TextTag().UnicodeText(false);
                        sSething = ReadXmlReplaceSpecialChars(sSething, vUI, vErrorLog, vVFDest.VocCount);
                        if (iiAT == 3 && gV.StrBeginsWithB(sSething, "###GruWo-1999") && gV.StrEndsWithB(sSething, "###"))
                            bTreatGruWo1999Cl = true;
                        else
                        {
                            cVBits sVBits = cVBits.FromVText(sSething);
                            oVLin.mVAdds.mType[iiAT].AddElem(null, sVBits, true);
                        }
                    }

            // Only one text per media type is read, and empty ones are not added.
            for (int iiMT = 0; iiMT < 5; iiMT++)
            {
                string sText = vILin.ChildTagUnicodeText(msXML_ELEM_MT[iiMT], vErrorLog);
                if (gV.StrHasContent(sText))
                    oVLin.mVMeds.mType[iiMT].AddElem(sText, false);
            }

            // For a marked line the user is asked unless an earlier line already got a Yes or No;
            // a No deletes this line from its entry.
            if (bTreatGruWo1999Cl)
            {
                if (vKeepGruWo1999Phrases.mtriValue == gV.nTriState.UseDefault)
                    switch (vUI.MsgBoxWithProgramTitle(vUI.Res(9672, "Sollen die Sätze aus dem Grundwortschatz 1999 mit eingelesen werden?"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxDefaultButton.Button1))
                    {
                        case cOS.DialogResult.Yes:
                            vKeepGruWo1999Phrases.mtriValue = gV.nTriState.True;
                            break;
                        case cOS.DialogResult.No:
                            vKeepGruWo1999Phrases.mtriValue = gV.nTriState.False;
                            break;
                        default:
                            gM.UnexpectedCase("");
                            break;
                    }
                if (vKeepGruWo1999Phrases.mtriValue == gV.nTriState.False)
                    oVE.DeleteVLin(oVLin.IndexInEntry);
            }
        }

        /// <summary>
        /// Replaces typographic characters with plain ones: the ellipsis character with "...", en
        /// and em dashes with "-", no-break spaces with spaces, and curly and angle quotes with
        /// straight ones. Each kind found adds one note for entry viNVoc + 1 when a log is given.
        /// Example: "„Hallo“ – ja…" becomes "\"Hallo\" - ja...".
        /// </summary>
        internal static string ReadXmlReplaceSpecialChars(string vsText, cUI vUI, cXmlErrorLog vErrorLog = null, int viNVoc = 0)
        {
            if (vsText.Contains("…"))
            {
                vsText = gV.SReplace(vsText, "…", "...");
                vErrorLog?.AppendNote(gV.Tx(vUI.Res(9522, "Eintrag Nr. ~1"), gV.CultStr(viNVoc + 1, true)), gV.Tx(vUI.Res(9413, "Auslassungszeichen sollten nicht mit dem Sonderzeichen '~1', sondern mit drei Punkten '~2' geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."), "…", "..."));
            }

            if (gV.StrContains(vsText, '–') || gV.StrContains(vsText, '—'))
            {
                vsText = gV.SReplace(vsText, '–', '-');
                vsText = gV.SReplace(vsText, '—', '-');
                vErrorLog?.AppendNote(gV.Tx(vUI.Res(9523, "Eintrag Nr. ~1"), gV.CultStr(viNVoc + 1, true)), gV.Tx(vUI.Res(9524, "Gedankenstriche sollten nicht mit dem Sonderzeichen '~1' (Halbgeviertstrich) oder '~2' (Geviertstrich), sondern mit einem Minuszeichen '~3' geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."), '–'.ToString(), '—'.ToString(), '-'.ToString()));
            }

            if (gV.StrContains(vsText, '\u00A0'))
            {
                vsText = gV.SReplace(vsText, '\u00A0', ' ');
                vErrorLog?.AppendNote(gV.Tx(vUI.Res(9525, "Eintrag Nr. ~1"), gV.CultStr(viNVoc + 1, true)), vUI.Res(9526, "Leerzeichen sollten nicht als geschützte Leerzeichen geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."));
            }

            // Each call handles one left/right pair; the spaced angle-quote strings are handled
            // before the bare « and », so the spaced forms are replaced as a whole first.
            vsText = ReadXmlReplaceQuotMarks(vsText, '‘', '’', '\'', vUI, vErrorLog, viNVoc);
            vsText = ReadXmlReplaceQuotMarks(vsText, '‚', '‛', '\'', vUI, vErrorLog, viNVoc);
            vsText = ReadXmlReplaceQuotMarks(vsText, '“', '”', '"', vUI, vErrorLog, viNVoc);
            vsText = ReadXmlReplaceQuotMarks(vsText, '„', '‟', '"', vUI, vErrorLog, viNVoc);
            vsText = ReadXmlReplaceQuotMarks(vsText, cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT_SPACED, cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT_SPACED, cVF.msQUOT_MARK_DOUBLE_CORRECT, vUI, vErrorLog, viNVoc, true);
            vsText = ReadXmlReplaceQuotMarks(vsText, '«', '»', '"', vUI, vErrorLog, viNVoc);

            return vsText;
        }

        /// <summary>
        /// With vbOnlyIfLeftBeforeRight the text is left unchanged unless both marks occur and the
        /// first left mark comes before the first right one. Otherwise all left marks, then all
        /// right marks, are replaced, with one note per mark kind found, not per occurrence.
        /// </summary>
        private static string ReadXmlReplaceQuotMarks(string vsText, string vsQUOT_MARK_LEFT, string vsQUOT_MARK_RIGHT, string vsQUOT_MARK_CORRECT, cUI vUI, cXmlErrorLog vErrorLog = null, int viNVoc = 0, bool vbOnlyIfLeftBeforeRight = false)
        {
            if (vbOnlyIfLeftBeforeRight)
            {
                int iLeft = vsText.IndexOf(vsQUOT_MARK_LEFT, StringComparison.Ordinal);
                int iRight = vsText.IndexOf(vsQUOT_MARK_RIGHT, StringComparison.Ordinal);
                if (iLeft < 0 || iRight < 0 || iLeft > iRight)
                    return vsText;
            }

            if (vsText.Contains(vsQUOT_MARK_LEFT))
            {
                vsText = gV.SReplace(vsText, vsQUOT_MARK_LEFT, vsQUOT_MARK_CORRECT);
                ReadXmlReplaceQuotMarksAddError(vsQUOT_MARK_LEFT, vUI, vErrorLog, viNVoc);
            }

            if (vsText.Contains(vsQUOT_MARK_RIGHT))
            {
                vsText = gV.SReplace(vsText, vsQUOT_MARK_RIGHT, vsQUOT_MARK_CORRECT);
                ReadXmlReplaceQuotMarksAddError(vsQUOT_MARK_RIGHT, vUI, vErrorLog, viNVoc);
            }

            return vsText;
        }

        /// <summary>
        /// Same as the string overload for single characters: every occurrence of each mark is
        /// replaced and one note is added per mark kind present.
        /// </summary>
        private static string ReadXmlReplaceQuotMarks(string vsText, char vaQUOT_MARK_LEFT, char vaQUOT_MARK_RIGHT, char vaQUOT_MARK_CORRECT, cUI vUI, cXmlErrorLog vErrorLog = null, int viNVoc = 0, bool vbOnlyIfLeftBeforeRight = false)
        {
            if (vbOnlyIfLeftBeforeRight)
            {
                int iLeft = vsText.IndexOf(vaQUOT_MARK_LEFT);
                int iRight = vsText.IndexOf(vaQUOT_MARK_RIGHT);
                if (iLeft < 0 || iRight < 0 || iLeft > iRight)
                    return vsText;
            }

            if (gV.StrContains(vsText, vaQUOT_MARK_LEFT))
            {
                vsText = gV.SReplace(vsText, vaQUOT_MARK_LEFT, vaQUOT_MARK_CORRECT);
                ReadXmlReplaceQuotMarksAddError(vaQUOT_MARK_LEFT.ToString(), vUI, vErrorLog, viNVoc);
            }

            if (gV.StrContains(vsText, vaQUOT_MARK_RIGHT))
            {
                vsText = gV.SReplace(vsText, vaQUOT_MARK_RIGHT, vaQUOT_MARK_CORRECT);
                ReadXmlReplaceQuotMarksAddError(vaQUOT_MARK_RIGHT.ToString(), vUI, vErrorLog, viNVoc);
            }

            return vsText;
        }

        /// <summary>
        /// Adds a note naming the replaced quote mark for entry viNVoc + 1; does nothing when no
        /// log was given.
        /// </summary>
        private static void ReadXmlReplaceQuotMarksAddError(string vsQuotMark, cUI vUI, cXmlErrorLog vErrorLog, int viNVoc)
        {
            vErrorLog?.AppendNote(gV.Tx(vUI.Res(9527, "Eintrag Nr. ~1"), gV.CultStr(viNVoc + 1, true)), gV.Tx(vUI.Res(9415, "Anführungszeichen sollten nicht mit dem Sonderzeichen ~1 sondern als gerade Anführungszeichen geschrieben werden, damit sie beim V+training mit Tastatureingabe leichter einzugeben sind. Das Sonderzeichen wurde ersetzt."), vsQuotMark));
        }

        /// <summary>
        /// Turns a style element back into the style code passed to AddOrAppendText: normal "0",
        /// bold "f", italic "k". Any other name is reported as unexpected and treated as normal.
        /// </summary>
        private static string ReadXmlStySc(cXmlTag vStyTag)
        {
            switch (vStyTag.msName)
            {
                case msXML_ELEM_NORMAL:
                    return "0";
                case msXML_ELEM_BOLD:
                    return "f";
                case msXML_ELEM_ITALIC:
                    return "k";
            }
            gM.UnexpectedCase("");
            return "0";
        }

        /// <summary>
        /// Result of ReadXml: msNewFile holds the filename element (empty if reading failed before
        /// it), msErrorMsg the text of all logged errors, warnings and notes.
        /// </summary>
        internal class cReadXmlResult
        {
            internal readonly string msNewFile;
            internal readonly string msErrorMsg;

            internal cReadXmlResult(string vsNewFile, string vsErrorMsg)
            {
                msNewFile = vsNewFile;
                msErrorMsg = vsErrorMsg;
            }
        }
    }
}
