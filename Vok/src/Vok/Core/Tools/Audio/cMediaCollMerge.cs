/*
 * Opens an audio media collection at a path and holds a content filter and a product filter that
 * audio table files are tested against. When vbCreateNew is true, the constructor first creates
 * the directory for the path and removes any existing file there. Matches applies the content
 * filter first and returns early on failure, then applies the product filter.
 */
namespace Vok.Core.Tools.Audio;

using Vok.Core.Med;

internal class cMediaCollMerge {
   internal cMediaColl mMediaCollAud;
   internal nCont meCont;

   internal nProduct meProduct;
   internal cMediaCollMerge (string vsPth, nCont veCont, nProduct veProduct,
   string vsDummy,
   bool vbCreateNew) {
      if (vbCreateNew) {
         gIO.CreateDiryForPth (vsPth);
         gIO.SecureKill (vsPth);
      }
      mMediaCollAud = new cMediaColl (gM.nMT.Aud, vsPth, gM.nAuthorType.Publisher, true);
      meCont = veCont; meProduct = veProduct;
   }//new
   /// <summary>
   /// A file passes only if both filters accept it. For example, ExclusivePhr rejects a file with
   /// mbWrd set even when mbPhr is also set.
   /// </summary>
   internal bool Matches (cAudioTableFile vFile) {
      bool b = true;
      switch (meCont) {
      case nCont.InclusiveWrd:
         if (!vFile.mbWrd)
            b = false;
         break;
      case nCont.ExclusivePhr:
         if (vFile.mbWrd || !vFile.mbPhr)
            b = false;
         break;
      case nCont.All:
         break;
      }//switch
      // Product checks run only after the content filter has passed.
      if (!b)
         return false;
      switch (meProduct) {
      // Exclusive cases need a nonzero count for that product and a ProductCount of at most 1. For
      // example, miCountEn=2 with ProductCount=1 passes ExclusiveEn, while ProductCount=2 fails
      // it.
      case nProduct.ExclusiveBu:
         if ((vFile.miCountBu == 0) || vFile.ProductCount > 1)
            b = false;
         break;
      case nProduct.ExclusiveEn:
         if ((vFile.miCountEn == 0) || vFile.ProductCount > 1)
            b = false;
         break;
      case nProduct.ExclusiveFr:
         if ((vFile.miCountFr == 0) || vFile.ProductCount > 1)
            b = false;
         break;
      case nProduct.ExclusiveIt:
         if ((vFile.miCountIt == 0) || vFile.ProductCount > 1)
            b = false;
         break;
      case nProduct.ExclusiveSp:
         if ((vFile.miCountSp == 0) || vFile.ProductCount > 1)
            b = false;
         break;
      // Inclusive cases only need a nonzero count for the product, whatever other products the
      // file has.
      case nProduct.InclusiveBu:
         if (vFile.miCountBu == 0)
            b = false;
         break;
      case nProduct.InclusiveEn:
         if (vFile.miCountEn == 0)
            b = false;
         break;
      case nProduct.InclusiveFr:
         if (vFile.miCountFr == 0)
            b = false;
         break;
      case nProduct.InclusiveIt:
         if (vFile.miCountIt == 0)
            b = false;
         break;
      case nProduct.InclusiveSp:
         if (vFile.miCountSp == 0)
            b = false;
         break;
      // Multiple accepts a ProductCount of 2 or more.
      case nProduct.Multiple:
         if (vFile.ProductCount < 2)
            b = false;
         break;
      }//switch
      return b;
   }
   /// <summary>
   /// Both enums start at 1. A value of 0, or any value with no matching case, leaves b true, so
   /// that filter accepts every file.
   /// </summary>
   internal enum nProduct { ExclusiveBu = 1, ExclusiveEn, ExclusiveFr, ExclusiveIt, ExclusiveSp, InclusiveBu, InclusiveEn, InclusiveFr, InclusiveIt, InclusiveSp, Multiple }
   internal enum nCont { InclusiveWrd = 1, ExclusivePhr = 2, All = 3 }
}//cMediaCollMerge
