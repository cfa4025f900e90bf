/*
 * Connects a WinForms list box, buttons and optional text boxes to the settings-file logic of the
 * base cFileList. The constructor stores the controls and subscribes the handlers. The CreateList
 * and Add overrides mirror the base entries into the list box as captions. The button and key
 * handlers turn the selected caption back into a path or name and call the base operations: load,
 * save, mark as standard, and delete. When the file and description boxes are absent, the base
 * fields msSettingsFile and msSettingsDescription hold the values alone. The static Shared*
 * helpers are also used by wSaveSettings for its own text boxes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Vok.Core;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.GUI.Win.Settings
{
internal class cFileListWin : cFileList
   {
	 ListBox mlstSettings;
	 Button mcmdSettingsStandard;
	 Button mcmdLoadSettings;
	 TextBox mtxtSettingsFile;
	 Button mcmdSaveSettings;
	 TextBox mtxtSettingsDescription;
	 ToolTip mToolTip;

   internal cFileListWin
      (ShowSaveSettings vdelShowSaveSettings, ToolTip vToolTip, ListBox vlstFileList,
      Button vcmdSettingsStandard, Button vcmdLoadSettings, Button vcmdSaveSettings, TextBox vtxtSettingsFile=null, TextBox vtxtSettingsDescription=null)

      : base(vdelShowSaveSettings)
      {
      // While this is false, lstSettings_SelectedIndexChanged returns at once and updates neither
      // the button nor the tooltip.
      mbInitialized= false;
      mlstSettings = vlstFileList;
      mlstSettings.DoubleClick += lstSettings_DoubleClick;
      mlstSettings.KeyDown += lstSettings_KeyDown;
      mlstSettings.SelectedIndexChanged += lstSettings_SelectedIndexChanged;

      mcmdSettingsStandard = vcmdSettingsStandard;
      mcmdSettingsStandard.Click += cmdSettingsStandard_Click;
      // The standard button starts disabled. It is enabled only once a list entry is selected.
      ShowCmdStandard(false);

      mcmdLoadSettings = vcmdLoadSettings;
      mcmdLoadSettings.Click += cmdLoadSettings_Click;

      mcmdSaveSettings = vcmdSaveSettings;
      mcmdSaveSettings.Click += cmdSaveSettings_Click;

  	  mtxtSettingsFile = vtxtSettingsFile;
      // Both text boxes are optional (null by default). Their handlers are attached only when a
      // box exists, and every later access checks for null first.
      if (mtxtSettingsFile != null)
         {
         mtxtSettingsFile.Enter += txtSettingsFile_Enter;
         mtxtSettingsFile.KeyPress += txtSettingsFile_KeyPress;
         mtxtSettingsFile.Validating += txtSettingsFile_Validating;
         }

      mtxtSettingsDescription = vtxtSettingsDescription;
      if (mtxtSettingsDescription != null)
         {
         mtxtSettingsDescription.KeyPress += txtSettingsDescription_KeyPress;
         }
 
      mToolTip = vToolTip;
      }

      protected override void Dispose_UNUSED()
	      {
	      base.Dispose_UNUSED();

	      mlstSettings = null;
	      mcmdSettingsStandard = null;
	      mcmdLoadSettings = null;
	      mtxtSettingsFile = null;
	      mcmdSaveSettings = null;
	      mtxtSettingsDescription = null;
	      mToolTip = null;
	      }

   /// <summary>
   /// Also empties the optional boxes, so the visible text agrees with the cleared base values.
   /// </summary>
   public override void ClearFileAndDescription()
      {
      base.ClearFileAndDescription();

      if (mtxtSettingsFile != null)
         {
         mtxtSettingsFile.Text = "";
         }

      if (mtxtSettingsDescription != null)
         {
         mtxtSettingsDescription.Text = "";
         }
      }

   public override string Description
      {
       get
         {
         // When the box exists, its current text wins over msSettingsDescription, so edits that
         // are typed but not yet set are returned.
         if (mtxtSettingsDescription != null)
             {
   	         return mtxtSettingsDescription.Text;
   	         }
   	      return msSettingsDescription;
         }
       set
         {
         msSettingsDescription = value;
         if (mtxtSettingsDescription != null)
            {
            mtxtSettingsDescription.Text = value;
            }
         }
      }

   protected override void CreateList()
      {
      try
         { 
         // Emptied first, so any items that the Add override appends during the rebuild do not
         // land after the old ones.
         mlstSettings.Items.Clear();
 
         // Erst mal alle oben einlesen
         base.CreateList();
 
         // Button "Einstellung anwenden" aktivieren (wenn Liste nicht leer)
         if (meType != cFileList.nType.Unknown)
             {
             // For type Unknown the button keeps its earlier state. Otherwise it is enabled only
             // when the rebuilt list has a selection.
             ShowCmdStandard(mlstSettings.SelectedIndex >= 0);
             }
		   }
       catch (Exception z)
         {
         // ignore
         }
      }

   protected override cFileListElem Add(string vsElemPth, cFile.nLocation veLocation)
      {
      cFileListElem E = base.Add(vsElemPth, veLocation);

      try
         { 
    	   // base.Add may return null, and then no row is added. Rows hold display captions (with
    	   // a standard marker), not paths, which is why the handlers below convert captions back.
    	   if (E != null) mlstSettings.Items.Add(E.CaptionWithStandard(mUI));
   	   }
      catch (Exception z)
         {
         // ignore
         }

      return E;
      }

   private void cmdSettingsStandard_Click(object sender, EventArgs e)

      {
  
      // Standardeinstellungen ändern, indem ein Eintrag in Liste mit markierten Standards versehen oder demarkiert wird
      if (meType == cFileList.nType.Unknown) return;
         if (mlstSettings.SelectedIndex == -1)
            {
            mUI.MsgBoxWithProgramTitle(mUI.Res(2716, "Bitte klicken Sie zuerst einen Eintrag in der Liste der verfügbaren Einstellungen an!"));

            gF.SecureSetFocus(mlstSettings);
            return;
            }

         // Toggles the standard mark. If the selected caption already has the standard suffix, an
         // empty path is passed. Otherwise the caption without any suffix becomes the new standard
         // file.
         string sPth = cFileListElem.CaptionHasStandardSuffix(mlstSettings.Text, mUI) ? "" : cFileListElem.NoStandardSuffix(mlstSettings.Text, mUI); 
   
         SetStandardFile(sPth);
      }

   private void cmdSaveSettings_Click(object sender, EventArgs e)


      {

      // Without a file box, null goes to SaveSettings_. With one, its text is used as it stands.
      string sFile = (mtxtSettingsFile == null)  ? null : mtxtSettingsFile.Text;
      var eResult = SaveSettings_(sFile);
      // This handler gives feedback only for a missing name; other results show no message here.
      if (eResult == cFileList.nSaveSettingsResult.NameMissing)
         {
         mUI.MsgBoxWithProgramTitle(mUI.Res(2713, "Bitte geben Sie einen Namen für die Einstellungen ein!"));
 
         if (mtxtSettingsFile != null)
            {
   	        gF.SecureSetFocus(mtxtSettingsFile);
   	        }
         }
      }

   private void cmdLoadSettings_Click(object sender, EventArgs e)

      {
 
      string sCaption = mlstSettings.Text;
      // Empty Text means no row is selected, so nothing is loaded.
      if (string.IsNullOrEmpty(sCaption))
         {
         mUI.MsgBoxWithProgramTitle(mUI.Res(3244, "Bitte markieren Sie die Einstellungs-Datei, die Sie laden möchten!"));
         gF.SecureSetFocus(mlstSettings);
         return;
         }

      // The path is worked out from the full caption. Only the name shown in the box has the
      // standard suffix and location prefix removed.
      string sPth = PthOfCaption(sCaption, false);

       // Textfeld für Dateiname mit Name der anzuzeigenden Datei füllen

      msSettingsFile = cFileListElem.NoLocationPrefix(cFileListElem.NoStandardSuffix(sCaption, mUI));
      if (mtxtSettingsFile != null)
         {
         mtxtSettingsFile.Text = msSettingsFile;
         }
      LoadSettings_(sPth);
      }


   private void lstSettings_DoubleClick(object sender, EventArgs e)

      {
      // Reuses the load handler, which reads neither sender nor e, so passing null is enough.
      cmdLoadSettings_Click(null, null);
      }

   private void lstSettings_KeyDown(object sender, KeyEventArgs e)

      {

      // Taste Del löscht Einstellung aus Liste
      // *Nur* *ohne* Shift, Alt, Ctrl

      if (e.KeyCode == Keys.Delete && (e.Shift == false && e.Control == false && e.Alt == false))
         {
         
         // Textfeld für Dateiname mit Name der zu löschenden Datei füllen

         msSettingsFile = cFileListElem.NoStandardSuffix(mlstSettings.Text, mUI);

         if (mtxtSettingsFile != null)
            {
            mtxtSettingsFile.Text = msSettingsFile;
            }
         // KillElement gets the full caption, suffix included, while the file box shows the
         // caption without the standard suffix.
         KillElement(mlstSettings.Text);
           }
      }

   private void lstSettings_SelectedIndexChanged(object sender, EventArgs e)
      {

      if (!mbInitialized) return;

      // Änderung der Auswahl in der Liste, wenn bereits ein Eintrag markiert ist

      try
         {
         if (meType != cFileList.nType.Unknown)
             {
             ShowCmdStandard(mlstSettings.SelectedIndex >= 0);
             }
         // Tooltip aktualisieren

           String sPth = PthOfCaption(mlstSettings.Text, false);
         // The tooltip combines the caption with the description read from the file at the
         // resolved path.
         mToolTip.SetToolTip(mlstSettings, ToolTip(mlstSettings.Text, DescriptionOfFile(sPth)));
         }
      catch (Exception z)
         {
         // The exception goes to gM.ErrorMsgDev and is not rethrown, so the event handler returns
         // normally.
         gM.ErrorMsgDev(z, "", "");
         }
      }

   private void txtSettingsFile_Enter(object sender, EventArgs e)

      {
      // Texte in Textfeldern beim Besuchen bereits Markieren (weil man sie meist überschreiben will)

      gF.TxtEnter(sender, e);
      }

   private void txtSettingsFile_KeyPress(object sender, KeyPressEventArgs e)
      {
      // Returns true only for Enter with a known type; in that case the box saves at once, as the
      // Save button does.
      if (SharedTxtSettingsFile_KeyPress(meType, e) == true)
         {
         cmdSaveSettings_Click(null, null);
         }
      }

   /// <summary>
   /// Static so that wSaveSettings can apply the same key rules to its own box. Enter is always
   /// marked handled, but returns true only when veType is not Unknown. Characters that
   /// gIO.IsInvalidFileNameChar rejects are swallowed. Example: Enter with type Unknown is consumed
   /// and returns false.
   /// </summary>
   internal static bool SharedTxtSettingsFile_KeyPress(cFileList.nType veType, KeyPressEventArgs e)
      {

      // Wenn im Textfeld für den Dateinamen  Enter gedrückt wird, Einstellungsdatei speichern

      bool bEnter = false;

      if (e.KeyChar == '\r')
         {
         if (veType != cFileList.nType.Unknown) bEnter = true;
         e.Handled = true;
         }
      else if (gIO.IsInvalidFileNameChar(e.KeyChar, true, false))
         {
         e.Handled = true;
         }

      return bEnter;
      }

   private void txtSettingsFile_Validating(Object sender, CancelEventArgs e)
      {
      SharedTxtSettingsFile_Validating(mtxtSettingsFile);
      }

   internal static void SharedTxtSettingsFile_Validating(TextBox vtxtSettingsFile)
      {
      // The handler never cancels validation; it only replaces the text with what
      // gIO.FileNameOfStr returns for it.
      vtxtSettingsFile.Text = gIO.FileNameOfStr(vtxtSettingsFile.Text, false, 40, true);
      }

   private void txtSettingsDescription_KeyPress(object sender, KeyPressEventArgs e)
      {
      SharedTxtSettingsDescription_KeyPress(sender, e);
      }

   /// <summary>
   /// Static for reuse by wSaveSettings. It changes the typed character in place, so the box
   /// receives a single quote instead of a double quote.
   /// </summary>
   internal static void SharedTxtSettingsDescription_KeyPress(object sender, KeyPressEventArgs e)
      {
      // " durch ' ersetzen (Quotes in HTML knallt)

      if (e.KeyChar == '"')
         {
         e.KeyChar = '\'';
         }
      }


/// <summary>
/// The button is always made visible; only its Enabled state follows vbActive. Without a button the
/// call does nothing.
/// </summary>
private void ShowCmdStandard(bool vbActive)
      {
      if (mcmdSettingsStandard != null)
         {
         mcmdSettingsStandard.Enabled = vbActive;
         gF.SetCtrVisible(mcmdSettingsStandard, true);
     	}
      }

}
}
