/*
 * Pairs one key record with the collection it belongs to and resolves its media record through
 * that collection. It exposes display helpers such as format and length, the collection's base
 * file name, and flags derived from two click distances. The click flags count only positive
 * distances below fixed limits, and zero means no value.
 */
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Med
{
  public class cMediaEditItem {
    internal cMediaColl mMediaColl;
    internal cMediaCollKeyRef mKeyRef;
    internal bool mbChanged;

    internal double mdFirstClickDist_s_DEV;
    internal double mdLastClickDist_s_DEV;


    public cMediaCollKeyRef KeyRef {
      get { return mKeyRef; }
    }


    public cMediaCollMedRef MedRef {
      get {
        // Without a key record there is no media record, and FormatInfo then returns "".
        if (mKeyRef != null)
          return mMediaColl.MedRef(mKeyRef);
        else
          return null;
      }
    }


    internal cMediaEditItem(cMediaColl vMediaColl, cMediaCollKeyRef vKeyRef) {
      mMediaColl = vMediaColl;
      mKeyRef = vKeyRef;
      mbChanged = false;
    }

    public string FormatInfo(cUI vUI) {
      cMediaCollMedRef oMedRef = MedRef;
      if (oMedRef != null)
        return mMediaColl.Format(oMedRef, vUI) + ", " + gV.CultFileLength(oMedRef.miLength, vUI);
      else
        return "";
    }

    /// <summary> The FileName of the MediaCollection, which is independent of the KeyString. </summary>
    public string MediaCollFileBase {
      // Strips the V6 index suffix from the index file name, so the result does not depend on any
      // key.
      get { return gIO.NoExtension(gIO.FileOf(mMediaColl.IndexPth), gM.msSUFFIX_MI(gM.nVersion.V6)); }
    }

    public string HebrewTranscription {
      get {
        return cTheoFonts.LatinOfUnicodeHebrew_DEV(this.mKeyRef.msKey);
      }
    }

    public bool HasClickInfo_DEV {
      get { return (mdFirstClickDist_s_DEV != 0) || (mdLastClickDist_s_DEV != 0); }
    }

    internal bool HasClickAtBeginningOrEnd_DEV {
      get {
        return (HasClickAtBeginning_DEV || HasClickAtEnd_DEV);
      }
    }

    internal bool HasClickAtBeginning_DEV {
      get {
        // Only a value strictly between 0 and 0.073 counts; the end check uses 0.148 instead.
        return ((mdFirstClickDist_s_DEV > 0)
         && (mdFirstClickDist_s_DEV < 0.073));
      }
    }

    internal bool HasClickAtEnd_DEV {
      get {
        return ((mdLastClickDist_s_DEV > 0)
         && (mdLastClickDist_s_DEV < 0.148));
      }
    }



  }

}
