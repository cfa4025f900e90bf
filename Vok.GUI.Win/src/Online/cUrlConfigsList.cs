/*
 * Mirrors a cUrlConfigs collection in a ListBox of cUrlConfigItem rows. AddConfig and DeleteConfig
 * change the collection first and then the list at the matching index, and afterwards select an
 * item. FillLst rebuilds the whole list and keeps the earlier selection. All selection goes
 * through SetConfigAsSelectedItem, which finds the row by reference.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Online;


namespace Vok.GUI.Win.Online
{

// kleine Helfer-Klasse, um die Liste mlstConfigs fortpfkanzen zu lassen.        BindingSource w.n.

internal class cUrlConfigsList
   {
   ListBox mlstConfigs;

   internal cUrlConfigsList(ListBox vlstConfigs)
      {
      mlstConfigs = vlstConfigs;
      }

   internal void Dispose()
      {
      // After this, no other method may be called, because every one of them reads mlstConfigs.
      mlstConfigs = null;
      }

   internal cUrlConfig AddConfig(cUrlConfigs vConfigs, cUI vUI)
      {
      cUrlConfig NewConfig = new cUrlConfig();
      // The config is added to the collection before its row is appended, so both get the same
      // last index.
      vConfigs.Add(NewConfig);
      mlstConfigs.Items.Add(new cUrlConfigItem(NewConfig, vUI));
      SetConfigAsSelectedItem(NewConfig);
      return NewConfig;
      }

   internal void DeleteConfig(cUrlConfigs vConfigs, cUrlConfig vConfig)
      {
      int i = vConfigs.DeleteConfig(vConfig);

      if (i < 0) return;
         
      mlstConfigs.Items.RemoveAt(i);

      if (vConfigs.mConfigs.Count > 0)
         {
         // Selects the config now at the deleted position, or the last one if the deleted config
         // was last. Example: deleting index 0 of 1 leaves an empty list, and the Count check
         // skips selection.
         SetConfigAsSelectedItem(vConfigs.mConfigs[Math.Min(i, vConfigs.mConfigs.Count - 1)]);
         }
      }

   internal void FillLst(cUrlConfigs vConfigs, cUI vUI)
      {

      // Laden der Fundort-Konfigurationen in die Liste mlstConfigs

      cUrlConfig SelectedConfig = null;

      // The selected config object is saved before Clear, because Clear drops the selection. After
      // the refill it is found again by reference. If the config is no longer in vConfigs, nothing
      // is selected.
      if (mlstConfigs.SelectedItem != null)
         {
         SelectedConfig = ((cUrlConfigItem)mlstConfigs.SelectedItem).UrlConfig;
         }

      mlstConfigs.Items.Clear();

      foreach (cUrlConfig cUrlConfig in vConfigs.mConfigs)
         {
         mlstConfigs.Items.Add(new cUrlConfigItem(cUrlConfig, vUI));
         }

      if (SelectedConfig != null)
         {
         SetConfigAsSelectedItem(SelectedConfig);
         }
      }

   internal bool SetConfigAsSelectedItem(cUrlConfig vConfig)
      {

      // setting a special item in the list

      for (int i = 0; i < mlstConfigs.Items.Count; i++)
         {
         if (((cUrlConfigItem)mlstConfigs.Items[i]).UrlConfig == vConfig)
            {
            gF.SetLst(mlstConfigs, i);
            return true;
            }
         }

      return false;
      }
   }
}
