/*
 * Holds the drawing parameters for a box-system graphic: size proportions, thickness and gap
 * factors, fonts, and which colour entry of a cColors table each painted part uses. The
 * constructor fixes the system type and fills the numeric and font fields in one pass through
 * SetPrefs. SetPrefs picks one set of values when gM.Skin.V7 is on and another otherwise. The
 * colour methods hold no colours themselves: each maps the stored type, and for the base colours
 * also the box position, to a cColors.nType key and asks the passed cColors for it, so one style
 * works with any colour table.
 */
using Vok.Core.UI;

namespace Vok.Core.Training.Sys
{
  public class cGraphStyle
  {
    /// <summary>
    /// Selects the Learn colour keys or the Tut keys in every Col method; any value other than
    /// Learn gets the Tut keys.
    /// </summary>
    public gM.nSysType meType;

    
    /// <summary>
    /// When true, the box number is painted on the base; SetPrefs sets it only for Tut systems and
    /// only without the V7 skin.
    /// </summary>
    public bool mbPaintBoxNumOnBase;

    /// <summary>
    /// The V7 branch of SetPrefs returns before setting the proportion factors, so with that skin
    /// they keep the field default of zero, as do mfBaseGapFac and the two SideLarger fields.
    /// </summary>
    public float mfPropFacX;
    public float mfPropFacY;
    public float mfBaseCardFac;
    public float mfCardGapFac;
    public float mfBaseGapFac;
    /// <summary>
    /// Card thickness and gap are non-zero only for Learn systems without the V7 skin (0.06 and
    /// 1.6); every other case sets both to zero.
    /// </summary>
    public float mfCardThickFac;
    public float mfBaseThickFac;
    public int miCardSideLarger;
    public int miBaseSideLarger;
    /// <summary>
    /// All four fonts are replaced on each SetPrefs call by new Arial fonts from gV.NewSecureFont;
    /// the V7 sizes are 10, 10, 7 and 8, the others are all 8.
    /// </summary>
    public System.Drawing.Font mfntVocMarkCount;
    public System.Drawing.Font mfntVocCount;
    public System.Drawing.Font mfntBoxNum;
    public System.Drawing.Font mfntDelay;
    
    /// <summary>
    /// The style is complete once SetPrefs has filled the numeric and font fields, so no further
    /// setup call is needed before the Col methods are used.
    /// </summary>
    internal cGraphStyle(gM.nSysType veType, bool vbForTheo, bool vbUseSystemColors)
    {
      meType = veType;
      SetPrefs(veType, vbForTheo, vbUseSystemColors);
    }
    private void SetPrefs(gM.nSysType veType, bool vbForTheo, bool vbUseSystemColors)
    {
      meType = veType;
      // With the V7 skin only the base factors, the zero card factors and the larger fonts are
      // set, and the early return skips the proportion, base-gap and side values below.
      if (gM.Skin.V7) {
        mbPaintBoxNumOnBase = false;
        mfBaseCardFac = 0.8f;
        mfBaseThickFac = 0.1f;
        if (veType == gM.nSysType.Learn) {
          mfCardThickFac = 0;
          mfCardGapFac = 0;
        } else {
          mfCardThickFac = 0;
          mfCardGapFac = 0;
        }

        mfntVocMarkCount = gV.NewSecureFont("Arial", 10, System.Drawing.FontStyle.Regular);
        mfntVocCount = gV.NewSecureFont("Arial", 10, System.Drawing.FontStyle.Bold);
        mfntBoxNum = gV.NewSecureFont("Arial", 7, System.Drawing.FontStyle.Bold);
        mfntDelay = gV.NewSecureFont("Arial", 8, System.Drawing.FontStyle.Regular);
        return;
      }

      // True only for Tut, so Learn systems and any other type leave the box number off the base.
      mbPaintBoxNumOnBase = veType == gM.nSysType.Tut;
      mfPropFacX = 0.3f;
      mfPropFacY = 0.5f;
      mfBaseCardFac = 0.75f;
      mfBaseGapFac = 1.4f;
      mfBaseThickFac = 0.25f;
      if (veType == gM.nSysType.Learn) {
        mfCardThickFac = 0.06f;
        mfCardGapFac = 1.6f;
      } else {
        mfCardThickFac = 0;
        mfCardGapFac = 0;
      }

      // The base side gets one extra unit and the card side none; these integer fields are set
      // only on this path.
      miCardSideLarger = 0;
      miBaseSideLarger = 1;

      mfntVocMarkCount = gV.NewSecureFont("Arial", 8, System.Drawing.FontStyle.Bold);
      mfntVocCount = gV.NewSecureFont("Arial", 8, System.Drawing.FontStyle.Regular);
      mfntBoxNum = gV.NewSecureFont("Arial", 8, System.Drawing.FontStyle.Bold);
      mfntDelay = gV.NewSecureFont("Arial", 8, System.Drawing.FontStyle.Regular);
    }

    /// <summary>
    /// The three places a box index can fall into: before the first box, within the boxes, or after
    /// the last box.
    /// </summary>
    private enum nCardPos
    {
      Supply,
      Boxes,
      Learned
    }
    /// <summary>
    /// Classifies a box index against the box count: for viNBox = 5, index 0 or below is Supply, 1
    /// to 5 are Boxes, and 6 or more is Learned. viNBox itself is not checked.
    /// </summary>
    private static nCardPos CardPosOfBox(int viIBox, int viNBox)
    {
      if (viIBox <= 0)
      {
        return nCardPos.Supply;
      }
      else if (viIBox > viNBox)
      {
        return nCardPos.Learned;
      }
      else
      {
        return nCardPos.Boxes;
      }
    }

    /// <summary>
    /// Picks the base front colour from two choices: the system type selects the Learn or Tut set,
    /// and the box position selects suffix 0, 1 or 2 for Supply, Boxes or Learned. For example, a
    /// Learn system with 5 boxes and index 6 gets LearnBaseFront_2.
    /// </summary>
    public System.Drawing.Color ColBaseFront(int viIBox, int viNBox, cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          switch (CardPosOfBox(viIBox, viNBox))
          {
            case nCardPos.Supply:
              return vColors.Col(cColors.nType.LearnBaseFront_0);
            case nCardPos.Boxes:
              return vColors.Col(cColors.nType.LearnBaseFront_1);
            case nCardPos.Learned:
              return vColors.Col(cColors.nType.LearnBaseFront_2);
            // Reached only for a position outside the three enum values; it reports the case
            // through gM.UnexpectedCase and still returns black so painting can go on.
            default:
              gM.UnexpectedCase();
              return System.Drawing.Color.Black;
          }
        default:
          switch (CardPosOfBox(viIBox, viNBox))
          {
            case nCardPos.Supply:
              return vColors.Col(cColors.nType.TutBaseFront_0);
            case nCardPos.Boxes:
              return vColors.Col(cColors.nType.TutBaseFront_1);
            case nCardPos.Learned:
              return vColors.Col(cColors.nType.TutBaseFront_2);
            default:
              gM.UnexpectedCase();
              return System.Drawing.Color.Black;
          }
      }
    }

    /// <summary>
    /// Same type-and-position lookup as ColBaseFront, for the top face of the base.
    /// </summary>
    public System.Drawing.Color ColBaseTop(int viIBox, int viNBox, cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          switch (CardPosOfBox(viIBox, viNBox))
          {
            case nCardPos.Supply:
              return vColors.Col(cColors.nType.LearnBaseTop_0);
            case nCardPos.Boxes:
              return vColors.Col(cColors.nType.LearnBaseTop_1);
            case nCardPos.Learned:
              return vColors.Col(cColors.nType.LearnBaseTop_2);
            default:
              gM.UnexpectedCase();
              return System.Drawing.Color.Black;
          }
        default:
          switch (CardPosOfBox(viIBox, viNBox))
          {
            case nCardPos.Supply:
              return vColors.Col(cColors.nType.TutBaseTop_0);
            case nCardPos.Boxes:
              return vColors.Col(cColors.nType.TutBaseTop_1);
            case nCardPos.Learned:
              return vColors.Col(cColors.nType.TutBaseTop_2);
            default:
              gM.UnexpectedCase();
              return System.Drawing.Color.Black;
          }
      }
    }
    /// <summary>
    /// Same lookup again for the side face; the three base methods use the same
    /// Supply/Boxes/Learned to _0/_1/_2 mapping, so the faces of one base match.
    /// </summary>
    public System.Drawing.Color ColBaseSide(int viIBox, int viNBox, cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          switch (CardPosOfBox(viIBox, viNBox))
          {
            case nCardPos.Supply:
              return vColors.Col(cColors.nType.LearnBaseSide_0);
            case nCardPos.Boxes:
              return vColors.Col(cColors.nType.LearnBaseSide_1);
            case nCardPos.Learned:
              return vColors.Col(cColors.nType.LearnBaseSide_2);
            default:
              gM.UnexpectedCase();
              return System.Drawing.Color.Black;
          }
        default:
          switch (CardPosOfBox(viIBox, viNBox))
          {
            case nCardPos.Supply:
              return vColors.Col(cColors.nType.TutBaseSide_0);
            case nCardPos.Boxes:
              return vColors.Col(cColors.nType.TutBaseSide_1);
            case nCardPos.Learned:
              return vColors.Col(cColors.nType.TutBaseSide_2);
            default:
              gM.UnexpectedCase();
              return System.Drawing.Color.Black;
          }
      }
    }

    /// <summary>
    /// The base light colour depends only on the system type, not on the box position.
    /// </summary>
    public System.Drawing.Color ColBaseLight(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnBaseLight);
        default:
          return vColors.Col(cColors.nType.TutBaseLight);
      }
    }

    /// <summary>
    /// Card colours come in a normal set and a mark set, each with front, top and side faces;
    /// unlike the base colours, they ignore box position and pick by type alone.
    /// </summary>
    public System.Drawing.Color ColCardNormalFront(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnCardNormalFront);
        default:
          return vColors.Col(cColors.nType.TutCardNormalFront);
      }
    }
    public System.Drawing.Color ColCardNormalTop(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnCardNormalTop);
        default:
          return vColors.Col(cColors.nType.TutCardNormalTop);
      }
    }
    public System.Drawing.Color ColCardNormalSide(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnCardNormalSide);
        default:
          return vColors.Col(cColors.nType.TutCardNormalSide);
      }
    }
    /// <summary>
    /// Mark colours follow the same three-face, Learn-or-Tut pattern as the normal card colours
    /// above.
    /// </summary>
    public System.Drawing.Color ColCardMarkFront(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnCardMarkFront);
        default:
          return vColors.Col(cColors.nType.TutCardMarkFront);
      }
    }
    public System.Drawing.Color ColCardMarkTop(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnCardMarkTop);
        default:
          return vColors.Col(cColors.nType.TutCardMarkTop);
      }
    }
    public System.Drawing.Color ColCardMarkSide(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnCardMarkSide);
        default:
          return vColors.Col(cColors.nType.TutCardMarkSide);
      }
    }

    /// <summary>
    /// Text colours come in plain and selected pairs for text below the base and on the base, plus
    /// one colour each for the voc count and the voc mark count.
    /// </summary>
    public System.Drawing.Color ColTextBelowBase(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnTextBelowBase);
        default:
          return vColors.Col(cColors.nType.TutTextBelowBase);
      }
    }
    public System.Drawing.Color ColTextBelowBaseSelected(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnTextBelowBaseSelected);
        default:
          return vColors.Col(cColors.nType.TutTextBelowBaseSelected);
      }
    }
    public System.Drawing.Color ColTextOnBase(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnTextOnBase);
        default:
          return vColors.Col(cColors.nType.TutTextOnBase);
      }
    }
    public System.Drawing.Color ColTextOnBaseSelected(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnTextOnBaseSelected);
        default:
          return vColors.Col(cColors.nType.TutTextOnBaseSelected);
      }
    }
    public System.Drawing.Color ColTextVocCount(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnTextVocCount);
        default:
          return vColors.Col(cColors.nType.TutTextVocCount);
      }
    }
    public System.Drawing.Color ColTextVocMarkCount(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnTextVocMarkCount);
        default:
          return vColors.Col(cColors.nType.TutTextVocMarkCount);
      }
    }
    /// <summary>
    /// The arrow colours are internal, unlike the public colour methods above, and follow the same
    /// Learn-or-Tut split.
    /// </summary>
    internal System.Drawing.Color ColWrongArrow(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnWrongArrow);
        default:
          return vColors.Col(cColors.nType.TutWrongArrow);
      }
    }

    internal System.Drawing.Color ColArrow(cColors vColors)
    {
      switch (meType)
      {
        case gM.nSysType.Learn:
          return vColors.Col(cColors.nType.LearnArrow);
        default:
          return vColors.Col(cColors.nType.TutArrow);
      }
    }
  }
}
