/*
 * Collects welcome users and tracks the two with the latest logout as they are added. It sorts by
 * name lazily, when SortedItems is first requested after a change. Sorting also marks neighbouring
 * users with equal names as twins, so their display text includes the shortcut. Name and shortcut
 * lookups compare after converting both sides to upper case with the invariant culture.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.User
{
  internal class cWelcomeUsers
  {
    private cWelcomeUser mMostCurrentUser = null;  // user wo last logout war
    private cWelcomeUser mSecondMostCurrentUser = null;
    private bool mbSorted;

    public int Count { get { return mUsers.Count; } }

    public cWelcomeUser this[int vjIndex] { get { return mUsers[vjIndex]; } }

    internal cWelcomeUser MostCurrentUser { get { return mMostCurrentUser; } }

    /// <summary>
    /// The index follows the current list order, which changes once sorting has run.
    /// </summary>
    internal int IndexOfMostCurrentUser { get { return mMostCurrentUser != null ? mUsers.IndexOf(mMostCurrentUser) : -1; } }

    internal cWelcomeUser SecondMostCurrentUser { get { return mSecondMostCurrentUser; } }

    private List<cWelcomeUser> mUsers = new List<cWelcomeUser>();

    internal cWelcomeUsers()
    {
    }

    internal void Clear()
    {
      mUsers.Clear();
      mMostCurrentUser = null;
      mSecondMostCurrentUser = null;
    }

    internal void Add(cWelcomeUser vUser)
    {
      mUsers.Add(vUser);
      // Keeps the top two in one pass: a later logout pushes the current most recent user down to
      // second, and otherwise the new user may replace only the second. Ties keep the earlier
      // user. Example: logouts 5, 9, 7 added in that order give most 9 and second 7.
      if (mMostCurrentUser == null || vUser.WasLoggedOutMoreCurrentlyThan(mMostCurrentUser))
      {
        mSecondMostCurrentUser = mMostCurrentUser;
        mMostCurrentUser = vUser;
      }
      else if (mSecondMostCurrentUser == null || vUser.WasLoggedOutMoreCurrentlyThan(mSecondMostCurrentUser))
        mSecondMostCurrentUser = vUser;
      // Every add invalidates the order, so the next SortedItems sorts again.
      mbSorted = false;
    }


    public cWelcomeUser[] SortedItems
    {
      get
      {
        if (!mbSorted)
          SortAndIdentifyTwins();
        // ToArray returns a new array, so callers cannot reorder the internal list through it.
        return mUsers.ToArray();
      }
    }
      
    // Namen NICHT case-sensitiv sortieren, aber auch einheitliche Kriterien falls 2 Leute fast gleich heißen
    
    internal void SortAndIdentifyTwins()
    {
      mUsers.Sort(new cWelcomeUser.cSortComparer());
      // After sorting, equal names sit next to each other, so checking each neighbour pair finds
      // every twin. Flags are only ever cleared to not unique, never set back.
      for (int i = 1; i < mUsers.Count; i++)
        mUsers[i - 1].CheckTwin(mUsers[i]);
      mbSorted = true;
    }

    internal bool ContainName(string vsName)
    {
      vsName = vsName.ToUpperInvariant();
      foreach (cWelcomeUser lUser in mUsers)
        if (lUser.Name.ToUpperInvariant() == vsName)
          return true;
      return false;
    }


    internal bool ContainShortcut(string vsShortcut)
    {
      vsShortcut = vsShortcut.ToUpperInvariant();
      foreach (cWelcomeUser lUser in mUsers)
        if (lUser.Shortcut.ToUpperInvariant() == vsShortcut)
          return true;
      return false;
    }
	}
}
