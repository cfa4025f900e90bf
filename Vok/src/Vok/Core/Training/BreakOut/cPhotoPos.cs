/*
 * Marks a rectangle of the playfield that shows part of a photo, holding an index into the static
 * mPhotos bitmap list shared by all instances. Save writes the base rectangle first and then the
 * index. The reading constructor lets the base read its part before Load reads the index, so both
 * sides must keep that order. SourceRectangle maps a sub-rectangle inside this area to the
 * matching pixel rectangle of the bitmap, and IsValid and PhotoBitmap return false or null for an
 * index outside the list or an empty slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vok.Core.Training.BreakOut
{
  internal class cPhotoPos : cRectangle
  {
    internal int mjBitmapIndex;

    #region MyRegion "Method"
    internal static Vok.Core.UI.cCheckedList<string> ToCheckedList_DEV_UNUSED(string vsCheckedItemsSum)
    {
      if (gV.Confirm(true))
        return null;
      gM.UnexpectedCase("");
      return new Vok.Core.UI.cCheckedList<string>(-1);
    }

    /// <summary>
    /// Disposes and clears all current bitmaps first, so a null list leaves no photos loaded. Each
    /// checked item name is combined with the folder and loaded as a new bitmap.
    /// </summary>
    internal static void LoadPhotos_UNUSED(string vsDiry, Vok.Core.UI.cCheckedList<string> vCheckedList = null)
    {
      {
        foreach (System.Drawing.Bitmap imgCur in mPhotos)
        {
          if (imgCur != null)
            imgCur.Dispose();
        }
      }
      mPhotos.Clear();
      if (vCheckedList == null)
        return;
      for (int i = 0, loopTo = vCheckedList.ItemCount - 1; i <= loopTo; i++)
      {
        {
          var lItem = vCheckedList.Item(i);
          if (lItem.Checked)
            AddPhoto_UNUSED(gIO.PthCombine(vsDiry, lItem.Item));
        }
      }
    }

    private static void AddPhoto_UNUSED(string vsPth)
    {
      {
        mPhotos.Add(new System.Drawing.Bitmap(vsPth));
      }
    }
    #endregion

    internal cPhotoPos(int vjBitmapIndex, cVector vEdgeTL, cVector vEdgeBR) : base(vEdgeTL, vEdgeBR, 0, cRectangle.nOrientation.Irrelevant)
    {
      mjBitmapIndex = vjBitmapIndex;
    }

    internal cPhotoPos(cDataReader vDrd) : base(vDrd)
    {
      Load(vDrd);
    }

    internal override void Save(cDataWriter vDwr)
    {
      base.Save(vDwr);
      vDwr.Write(mjBitmapIndex);
    }

    private void Load(cDataReader vDrd)
    {
      mjBitmapIndex = vDrd.ReadInt32();
    }

    /// <summary>
    /// Offsets are taken from this position's top-left and scaled by bitmap size over own size.
    /// Example: position TL (100, 50), size 200 x 100, bitmap 400 x 300, and sub-rectangle (150,
    /// 60) to (250, 110). The offsets are (50, 10), the size is 100 x 50 and the scales are 2 and
    /// 3, giving (100, 30, 200, 150).
    /// </summary>
    internal Rectangle SourceRectangle(cRectangle vRectangle)
    {
      if (mjBitmapIndex >= mPhotos.Count)
        return new Rectangle(0, 0, 0, 0);
      var vvDifTL = vRectangle.mEdgeTL.Subtract(mEdgeTL);
      var vvDifBR = vRectangle.mEdgeBR.Subtract(mEdgeTL);
      double vdSourceXDif = vvDifBR.mdX - vvDifTL.mdX;
      double vdSourceYDif = vvDifBR.mdY - vvDifTL.mdY;
      double vdSourceXFac = mPhotos[mjBitmapIndex].Width / (double)Width;
      double vdSourceYFac = mPhotos[mjBitmapIndex].Height / (double)Height;
      return new Rectangle(Convert.ToInt32(vvDifTL.mdX * vdSourceXFac), Convert.ToInt32(vvDifTL.mdY * vdSourceYFac), Convert.ToInt32(vdSourceXDif * vdSourceXFac), Convert.ToInt32(vdSourceYDif * vdSourceYFac));
    }

    internal bool IsValid
    {
      get
      {
        return mjBitmapIndex >= 0 && mjBitmapIndex < mPhotos.Count && mPhotos[mjBitmapIndex] != null;
      }
    }

    internal System.Drawing.Bitmap PhotoBitmap
    {
      get
      {
        if (!IsValid)
          return null;
        return mPhotos[mjBitmapIndex];
      }
    }

    /// <summary>
    /// Shared by every cPhotoPos, so reloading it changes what all positions draw.
    /// </summary>
    internal static List<System.Drawing.Bitmap> mPhotos = new List<System.Drawing.Bitmap>();
  }
}
