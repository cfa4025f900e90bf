/*
 * Builds one action of an exercise page from an XML element, turning its attributes into typed
 * fields that other code reads directly. The constructor reads the common id, title and type
 * attributes first. It then validates the element's attribute set against the shared lists plus
 * the lists for the parsed type. Next it fills the one destination field that the type calls for,
 * and finally reads the remaining optional settings, each with its fallback value. The parent page
 * is kept so the constructor can reach the lesson GUID and exercise object id, which single out
 * specific actions for separate handling.
 */
using System.Collections.Generic;
using System.Xml;

namespace Vok.Core.Course
{
    /// <summary>
    /// Holds one parsed action; it has no methods besides the constructor, so every value is fixed
    /// once construction finishes.
    /// </summary>
    class cCExercisePageAction
    {
        /// <summary>
        /// Passed as the last argument when reading action ids (id, aggregateaction, onend,
        /// onplayerclose), in contrast to "page", "area" and "file" for the other id kinds.
        /// </summary>
        internal const string msPREFIX = "action";
        internal int miID;
        internal string msTitle;
        /// <summary>
        /// Set from the type attribute in the constructor's switch; it decides which attribute
        /// lists apply and which destination field is filled.
        /// </summary>
        internal nType meType;

        /// <summary>
        /// The destination fields default to -1 or null, and for any given type at most one of them
        /// is filled from "dest". For example, a changepage action sets only miDest_PageID and
        /// leaves miDest_AreaID at -1.
        /// </summary>
        internal int miDest_AreaID = -1;
        internal int miDest_PageID = -1;
        internal string msDest_Sim;
        internal string msDest_Value;
        internal string msDest_Step;

        /// <summary>
        /// Holds -1 when the aggregateaction attribute is absent, because that is the fallback
        /// passed in the constructor.
        /// </summary>
        internal int miAggregateAction_ActionID;
        internal int miDelay_ms = -1;
        /// <summary>
        /// Action ids read from the onend attribute as a semicolon-separated list, for example
        /// "3;7".
        /// </summary>
        internal int[] miOnEnd_ActionID;

        internal bool mbWizard;

        internal bool mbShowPlayer;
        internal int miFileID;
        /// <summary>
        /// Action ids read from onplayerclose with the same semicolon separator; of all the
        /// per-type lists, only the sound list allows this attribute.
        /// </summary>
        internal int[] miOnPlayerClose_ActionID;

        internal bool mbIgnorePlausibility;

        /// <summary>
        /// Stays -1 unless a "z" attribute is present; among the per-type lists, only changezorder
        /// permits it.
        /// </summary>
        internal int miZ = -1;

        /// <summary>
        /// Used only during construction to look up the lesson GUID and exercise object id for the
        /// special cases.
        /// </summary>
        private cCExercisePage mParentPage;
        /// <summary>
        /// Fallbacks passed to the GetOptional* readers when the matching attribute is missing.
        /// </summary>
        const bool mbDEFAULT_WIZARD = false;
        const bool mbDEFAULT_SHOW_PLAYER = false;
        const bool mbDEFAULT_IGNORE_PLAUSIBILITY = false;
        const int miDEFAULT_DELAY = -1;
        const int miDEFAULT_Z = -1;

        /// <summary>
        /// Attributes every action must carry whatever its type; each AssertAttributes call passes
        /// these together with the type-specific pair.
        /// </summary>
        static string[] msREQUIRED_ATTRS = new string[] {
            "id",
            "title",
            "type"
        };
        static string[] msOPTIONAL_ATTRS = new string[] {
        };

        /// <summary>
        /// Each type has a pair of lists: attributes it must have, and attributes it may have in
        /// addition to the common ones.
        /// </summary>
        static string[] msREQUIRED_ATTRS_SHOWAREA = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_SHOWAREA = new string[] {
            "dest",
            "delay",
            "onstart",
            "onend",
            "aggregateaction",
            "wizard",
            "fileid",
            "ignoreplausibility",
        };

        static string[] msREQUIRED_ATTRS_HIDEAREA = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_HIDEAREA = new string[] {
            "dest",
            "fileid",
            "delay",
            "onend",
            "aggregateaction",
            "wizard",
        };

        /// <summary>
        /// Only changezorder, changepage, openacgroup, enable, disable, setvalue, incvalue and
        /// gotostep make "dest" required; in the other types it is optional or not listed.
        /// </summary>
        static string[] msREQUIRED_ATTRS_CHANGEZORDER = new string[] {
            "dest",
        };
        static string[] msOPTIONAL_ATTRS_CHANGEZORDER = new string[] {
            "aggregateaction",
            "z",
            "delay",
            "onend",
            "wizard",
        };

        static string[] msREQUIRED_ATTRS_CHANGEPAGE = new string[] {
            "dest",
        };
        static string[] msOPTIONAL_ATTRS_CHANGEPAGE = new string[] {
            "onend",
            "ignoreplausibility",
        };

        static string[] msREQUIRED_ATTRS_SOUND = new string[] {
            "fileid"
        };
        static string[] msOPTIONAL_ATTRS_SOUND = new string[] {
            "showplayer",
            "dest",
            "aggregateaction",
            "delay",
            "onstart",
            "onend",
            "onplayerclose"
        };

        static string[] msREQUIRED_ATTRS_STOPSOUND = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_STOPSOUND = new string[] {
            "aggregateaction",
            "delay",
            "wizard"
        };

        /// <summary>
        /// Showeval is the only type that requires "delay", and it permits no other type-specific
        /// attributes.
        /// </summary>
        static string[] msREQUIRED_ATTRS_SHOWEVAL = new string[] {
            "delay"
        };
        static string[] msOPTIONAL_ATTRS_SHOWEVAL = new string[] {
        };

        static string[] msREQUIRED_ATTRS_OPENACGROUP = new string[] {
            "dest"
        };
        static string[] msOPTIONAL_ATTRS_OPENACGROUP = new string[] {
        };

        static string[] msREQUIRED_ATTRS_ENABLE = new string[] {
            "dest"
        };
        static string[] msOPTIONAL_ATTRS_ENABLE = new string[] {
        };

        static string[] msREQUIRED_ATTRS_DISABLE = new string[] {
            "dest"
        };
        static string[] msOPTIONAL_ATTRS_DISABLE = new string[] {
        };

        static string[] msREQUIRED_ATTRS_DICTIONARY = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_DICTIONARY = new string[] {
            "fileid",
            "dest"
        };

        static string[] msREQUIRED_ATTRS_CLOSEWINDOW = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_CLOSEWINDOW = new string[] {
            "dest"
        };

        static string[] msREQUIRED_ATTRS_SETVALUE = new string[] {
            "dest"
        };
        static string[] msOPTIONAL_ATTRS_SETVALUE = new string[] {
            "delay"
        };

        static string[] msREQUIRED_ATTRS_INCVALUE = new string[] {
            "dest"
        };
        static string[] msOPTIONAL_ATTRS_INCVALUE = new string[] {
        };

        static string[] msREQUIRED_ATTRS_GOTOSTEP = new string[] {
            "dest"
        };
        static string[] msOPTIONAL_ATTRS_GOTOSTEP = new string[] {
            "delay",
            "ignoreplausibility"
        };

        static string[] msREQUIRED_ATTRS_NEXTSTEP = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_NEXTSTEP = new string[] {
            "dest",
            "fileid",
        };

        static string[] msREQUIRED_ATTRS_UNDEFINED = new string[] {
        };
        static string[] msOPTIONAL_ATTRS_UNDEFINED = new string[] {
            "fileid",
        };

        /// <summary>
        /// Reads id, title and type before anything else, because the type determines which lists
        /// validate the rest. All later optional reads run for every type, so a missing attribute
        /// simply yields its fallback.
        /// </summary>
        internal cCExercisePageAction(cCExercisePage vParentPage,
                XmlNode vNode)
        {
            mParentPage = vParentPage;
            XmlAttributeCollection a = vNode.Attributes;
            miID = cCCourse.GetRequiredInt(a, "id", msPREFIX);
            msTitle = cCCourse.GetRequiredString(a, "title");
            // Each case first records the type and then validates the attributes with that type's
            // lists. Any type string not listed here falls through to the default branch.
            switch (cCCourse.GetRequiredString(a, "type")) {
            case "showarea":
                meType = nType.ShowArea;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_SHOWAREA, msOPTIONAL_ATTRS_SHOWAREA);
                break;
            case "hidearea":
                meType = nType.HideArea;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_HIDEAREA, msOPTIONAL_ATTRS_HIDEAREA);
                break;
            case "sound":
                meType = nType.Sound;
                // For one action, matched by lesson GUID, exercise object id and action id 1230,
                // the case sets meType to Sound but breaks before the attribute check.
                if (mParentPage.ParentExercise.mParentLesson.msGuid == "ED3300E3DF604cbcAB95B18B3151543C" && mParentPage.ParentExercise.msObjID == "acgroups\\local-91-1" && miID == 1230) {
                    break;
                }
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_SOUND, msOPTIONAL_ATTRS_SOUND);
                break;
            case "stopsound":
                meType = nType.StopSound;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_STOPSOUND, msOPTIONAL_ATTRS_STOPSOUND);
                break;
            case "changezorder":
                meType = nType.ChangeZOrder;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_CHANGEZORDER, msOPTIONAL_ATTRS_CHANGEZORDER);
                break;
            case "changepage":
                meType = nType.ChangePage;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_CHANGEPAGE, msOPTIONAL_ATTRS_CHANGEPAGE);
                break;
            case "showeval":
                meType = nType.ShowEval;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_SHOWEVAL, msOPTIONAL_ATTRS_SHOWEVAL);
                break;
            case "openacgroup":
                meType = nType.OpenAcGroup;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_OPENACGROUP, msOPTIONAL_ATTRS_OPENACGROUP);
                break;
            case "enable":
                meType = nType.Enable;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_ENABLE, msOPTIONAL_ATTRS_ENABLE);
                break;
            case "disable":
                meType = nType.Disable;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_DISABLE, msOPTIONAL_ATTRS_DISABLE);
                break;
            case "dictionary":
                meType = nType.Dictionary;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_DICTIONARY, msOPTIONAL_ATTRS_DICTIONARY);
                break;
            case "closewindow":
                meType = nType.CloseWindow;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_CLOSEWINDOW, msOPTIONAL_ATTRS_CLOSEWINDOW);
                break;
            case "setvalue":
                meType = nType.SetValue;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_SETVALUE, msOPTIONAL_ATTRS_SETVALUE);
                break;
            case "incvalue":
                meType = nType.IncValue;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_INCVALUE, msOPTIONAL_ATTRS_INCVALUE);
                break;
            case "nextstep":
                meType = nType.NextStep;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_NEXTSTEP, msOPTIONAL_ATTRS_NEXTSTEP);
                break;
            case "gotostep":
                meType = nType.GotoStep;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_GOTOSTEP, msOPTIONAL_ATTRS_GOTOSTEP);
                break;
            case "undefined":
                meType = nType.Undefined;
                cCCourse.AssertAttributes(a, msREQUIRED_ATTRS, msOPTIONAL_ATTRS, msREQUIRED_ATTRS_UNDEFINED, msOPTIONAL_ATTRS_UNDEFINED);
                break;
            default:
                gM.UnexpectedCase("");
                break;
            }

            // The dest attribute is read differently per type. It is a required page id for
            // changepage, an optional page id for closewindow, a string for openacgroup, setvalue,
            // incvalue, gotostep and nextstep, and an optional area id otherwise. The two empty
            // branches skip reading dest for one closewindow action and for the sound action
            // exempted above, so their destination fields keep -1 or null.
            if (meType == nType.ChangePage) {
                miDest_PageID = cCCourse.GetRequiredInt(a, "dest", "page");
            } else if (meType == nType.CloseWindow && mParentPage.ParentExercise.mParentLesson.msGuid == "7F7A9D74190846beA5948F675ED3286B" && mParentPage.ParentExercise.msObjID == "acgroups\\local-79-1" && miID == 630) {
            } else if (meType == nType.CloseWindow) {
                // Without a dest attribute, a closewindow action keeps -1 as its page id.
                miDest_PageID = cCCourse.GetOptionalInt(a, "dest", -1, "page");
            } else if (meType == nType.OpenAcGroup) {
                msDest_Sim = cCCourse.GetRequiredString(a, "dest");
            } else if (meType == nType.SetValue || meType == nType.IncValue) {
                msDest_Value = cCCourse.GetRequiredString(a, "dest");
            } else if (meType == nType.GotoStep) {
                msDest_Step = cCCourse.GetRequiredString(a, "dest");
            } else if (meType == nType.NextStep) {
                // Nextstep may omit dest, in which case the optional reader supplies msDest_Step.
                msDest_Step = cCCourse.GetOptionalString(a, "dest");
            } else if (meType == nType.Sound && mParentPage.ParentExercise.mParentLesson.msGuid == "ED3300E3DF604cbcAB95B18B3151543C" && mParentPage.ParentExercise.msObjID == "acgroups\\local-91-1" && miID == 1230) {
            } else {
                // This branch covers showarea, hidearea, changezorder, sound, stopsound, showeval,
                // enable, disable, dictionary and undefined. For changezorder, enable and disable,
                // dest was required by validation, so a value is present here.
                miDest_AreaID = cCCourse.GetOptionalInt(a, "dest", -1, "area");
            }

            // Read for every type; a missing aggregateaction attribute gives -1.
            miAggregateAction_ActionID = cCCourse.GetOptionalInt(a, "aggregateaction", -1, msPREFIX);
            mbWizard = cCCourse.GetOptionalBool(a, "wizard", mbDEFAULT_WIZARD);

            // Missing fileid gives -1. Sound requires fileid through its list, while several other
            // types only permit it.
            miFileID = cCCourse.GetOptionalInt(a, "fileid", -1, "file");
            // Player settings are read for every type, but only the sound list permits
            // onplayerclose and showplayer.
            miOnPlayerClose_ActionID = cCCourse.GetOptionalIntArray(a, "onplayerclose", msPREFIX, ';');
            mbShowPlayer = cCCourse.GetOptionalBool(a, "showplayer", mbDEFAULT_SHOW_PLAYER);
            // Overwrites the field initializer with the attribute value, or with -1 when delay is
            // absent.
            miDelay_ms = cCCourse.GetOptionalInt(a, "delay", miDEFAULT_DELAY);
            // Read with the same semicolon separator and action prefix as onplayerclose.
            miOnEnd_ActionID = cCCourse.GetOptionalIntArray(a, "onend", msPREFIX, ';');

            mbIgnorePlausibility = cCCourse.GetOptionalBool(a, "ignoreplausibility", mbDEFAULT_IGNORE_PLAUSIBILITY);

            // Read last, using the same -1 fallback as the field initializer.
            miZ = cCCourse.GetOptionalInt(a, "z", miDEFAULT_Z);
        }

        /// <summary>
        /// Action kinds, one for each type string accepted by the constructor's switch.
        /// </summary>
        internal enum nType
        {
            ShowArea,
            HideArea,
            ChangeZOrder,
            ChangePage,
            Sound,
            StopSound,
            ShowEval,
            OpenAcGroup,
            Enable,
            Disable,
            Dictionary,
            CloseWindow,
            SetValue,
            IncValue,
            NextStep,
            GotoStep,
            Undefined,
        }
    }
}
