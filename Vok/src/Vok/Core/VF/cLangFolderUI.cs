/*
 * Provides the abstract base for a UI list of language folders, plus the base for each folder's
 * item. Init builds one item per cDirFolder through the subclass's CreateLangFolderUI. Opening a
 * folder first calls the SelectedLangFolderChanged delegate with the new and the previous folder,
 * then marks only that item open and asks the subclass to Refresh at its index. Choosing the
 * folder that is already open closes all folders instead.
 */
using System;
using System.Collections.Generic;
namespace Vok.Core.VF {

public abstract class cLangFoldersUI {

   /// <summary>
   /// The first argument is the folder being opened; the second is the folder open until then,
   /// which may be null.
   /// </summary>
   public delegate void SelectedLangFolderChanged( cLangFolderUI vCurLangFolder,cLangFolderUI vLastLangFolder);
   internal SelectedLangFolderChanged mdelSelectedLangFolderChanged;
   List<cLangFolderUI>  mLangFolders = new List<cLangFolderUI>();

   protected cLangFolderUI mCurLangFolder;
   protected cUI           mUI;

   protected cLangFoldersUI( SelectedLangFolderChanged vdelLangFolderChanged) {
      mdelSelectedLangFolderChanged = vdelLangFolderChanged;
   }

   /// <summary>
   /// Clear runs first, so calling Init again replaces the earlier items and the current selection.
   /// IsInitialized becomes true once mUI is set here.
   /// </summary>
   internal void Init(cUI vUI, List<cDirFolder> vFolders) {
      mUI = vUI;
      Clear();
      foreach( cDirFolder myDirFolder in vFolders ) {
         mLangFolders.Add(CreateLangFolderUI(myDirFolder));
      }
   } // Init

   protected bool IsInitialized { get { return mUI != null; }}

   protected abstract cLangFolderUI CreateLangFolderUI(cDirFolder vLangFolder);

   /// <summary>
   /// Returns null for an index out of range instead of throwing.
   /// </summary>
   protected cLangFolderUI this[int vjLangFolder] { get {
      if( vjLangFolder >=0 && vjLangFolder < mLangFolders.Count )
         return mLangFolders[vjLangFolder];
      return null;
   }}

   protected internal virtual void Clear() {
      mLangFolders.Clear();
      mCurLangFolder = null;
   }

   protected int IndexOf(cLangFolderUI vLangFolder) {
      return mLangFolders.IndexOf(vLangFolder);
   }

   public int Count { get { return mLangFolders.Count; }}

   protected void OpenOrCloseLangFolder(cLangFolderUI vLangFolder) {
      if( vLangFolder == mCurLangFolder ) {
         CloseAllLangFolders();
      } else {
         OpenLangFolder(vLangFolder);
      }
   }

   /// <summary>
   /// Does not call the delegate: only opening a folder reports a change.
   /// </summary>
   protected void CloseAllLangFolders() {
      mCurLangFolder = null;
      foreach( var LangFolder in mLangFolders )
         LangFolder.IsOpen = false;
      Refresh();
   } // CloseAllLangFolders

   protected void OpenLangFolder(cLangFolderUI vLangFolder,bool vbRefresh=true) {
      // Called before mCurLangFolder is updated, so handlers receive the previous folder as the
      // second argument.
      if( mdelSelectedLangFolderChanged != null)
         mdelSelectedLangFolderChanged( vLangFolder, mCurLangFolder );
      mCurLangFolder = vLangFolder;

      for( int mi = 0; mi < Count; mi++ ) {
         // A folder that is not in the list leaves every item closed, and IndexOf then passes -1
         // to Refresh.
         mLangFolders[mi].IsOpen = mLangFolders[mi] == vLangFolder;
      }
      if( vbRefresh )
         Refresh( IndexOf(vLangFolder) );
   } // OpenLangFolder

   /// <summary>
   /// CloseAllLangFolders calls this with the default value -1.
   /// </summary>
   protected internal abstract void Refresh(int vjShowLangFolder = -1);
} // cLangFoldersUI



/// <summary>
/// Wraps one cDirFolder and takes its caption, language and new-folder state from it. IsOpen can be
/// set only from inside the assembly, such as by the parent list.
/// </summary>
public abstract class cLangFolderUI {
   cLangFoldersUI  mParentLangFolders;
   internal cDirFolder mLangFolder;
   bool            mbIsOpen;

   public cLangFolderUI(cLangFoldersUI vParentLangFolders, cDirFolder vLangFolder) {
      mParentLangFolders = vParentLangFolders;
      mLangFolder = vLangFolder;
      mbIsOpen = false;
   }

   public bool IsOpen { get {
      return mbIsOpen;
   } internal set {
      mbIsOpen = value;
   }}

   public bool IsNewFolderButton { get {
      return mLangFolder.IsNewFolderButton;
   }}

   public string Caption { get { return mLangFolder.Caption; }}

   public Lang.cIsoLang IsoLang { get { return mLangFolder.IsoLang; }}

} // cLangFolderUI
} // Vok.Core.VF
