/*
 * Keeps a ListBox of link items in step with the links of one cUrlConfig. Each add or delete goes
 * to the config first, then the list is changed and an item is selected again. Rows are matched to
 * links by index, so the list order must stay the same as the order of mLinks.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Online;

namespace Vok.GUI.Win.Online
{

// kleine Helfer-Klasse, um die Liste mlstLinks fortpfkanzen zu lassen.        BindingSource w.n.

internal class cUrlConfigList
   {
   ListBox mlstLinks;

   internal cUrlConfigList(ListBox vlstLinks)
      {
      mlstLinks = vlstLinks;
      }

   internal cUrlConfigLink AddLink(cUrlConfig vConfig, cUI vUI)
      {
      cUrlConfigLink NewLink = vConfig.AddLink();
      mlstLinks.Items.Add(new cUrlConfigLinkItem(NewLink, vUI));
      SetLinkAsSelectedItem(NewLink);
      return NewLink;
      }

   internal void DeleteLink(cUrlConfig vConfig, cUrlConfigLink vLink)
      {
      // A negative index ends the call here, leaving the list unchanged; otherwise the same index
      // is removed from the ListBox.
      int i = vConfig.DeleteLink(vLink);

      if (i < 0) return;
      mlstLinks.Items.RemoveAt(i);

      if (vConfig.mLinks.Count > 0)
         {
         // Selects the link that moved into the freed slot, or the new last one. Example: with 3
         // links, deleting index 2 leaves 2 links, and Min(2, 1) selects index 1.
         SetLinkAsSelectedItem(vConfig.mLinks[Math.Min(i, vConfig.mLinks.Count - 1)]);
         }
      }

   internal bool SetLinkAsSelectedItem(cUrlConfigLink vLink)
      {

      // setting a special item in the list

      for (int i = 0; i < mlstLinks.Items.Count; i++)
         {
         // The match is by reference against the link each list item wraps, so only the same
         // object is found.
         if (((cUrlConfigLinkItem)mlstLinks.Items[i]).UrlConfigLink == vLink)
            {
            gF.SetLst(mlstLinks, i);
            return true;
            }
         }

      return false;
      }

    }
}
