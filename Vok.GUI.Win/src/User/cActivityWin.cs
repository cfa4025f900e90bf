/*
 * Keeps one activity row's vertical position and height for the Windows list, plus tooltip text
 * for each column. Top is set from outside. Bottom and TotalHeight are derived from scaled pixel
 * heights, and the details height is added only while IsOpen is true.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.User;

namespace Vok.GUI.Win.User {
internal class cActivityWin : cActivityUI {

  private cActivitiesWin mParentActivities;
  private string[] msToolTips;

  internal int Top { get; set; }
  internal int Bottom { get { return Top + TotalHeight; } }

  internal cActivityWin (cActivitiesWin vParentActivities, cActivity vActivity) :
  base (vParentActivities, vActivity) {
    mParentActivities = vParentActivities;
    // Seven slots, indexed by the column enum's integer value. Column None is never stored and
    // reads back as an empty string.
    msToolTips = new string [7]; }

  public int EntryHeight { get { return cOS.Pix (60); } }
  protected int DetailsHeight { get { return mParentActivities.DetailsHeight (Type); } }
  protected int SepHeight { get { return cOS.Pix (4); } }
  /// <summary>
  /// A closed entry is Pix(60) + Pix(4). An open one also adds the parent's details height for this
  /// activity type.
  /// </summary>
  public int TotalHeight { get { return EntryHeight + (IsOpen ? DetailsHeight : 0) + SepHeight; } }

  internal void SetToolTip (cActivitiesUI.nColumn veColumn, string vsText) {
    if (veColumn == cActivitiesUI.nColumn.None) return;
    msToolTips [(int)veColumn] = vsText; }

  internal string GetToolTip (cActivitiesUI.nColumn veColumn) {
    if (veColumn == cActivitiesUI.nColumn.None) return "";
    return msToolTips [(int)veColumn]; } }}
