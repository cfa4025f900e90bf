/*
 * Holds an ordered list of items, each paired with a checked flag, plus optional default selected
 * and top indices. Items are only appended through AddItem, which returns the new index. The item
 * wrappers have no setters, so a flag cannot change after the item is added. The Has flags record
 * whether a default index was ever assigned, since -1 is both the initial value and a value a
 * caller may set. ToItemArray and ToBoolArray give parallel arrays in list order.
 */
using System;
using System.Collections.Generic;

using static Vok.Core.gM;

namespace Vok.Core.UI
{
	public class cCheckedList< cType >
	{
		private List< cCheckedListItem< cType > >
			mItems;

		public IEnumerable< cCheckedListItem< cType > >
			Items
		{
			get
			{
				return mItems;
			}
		}

		public int
			ItemCount
		{
			get
			{
				return mItems.Count;
			}
		}

		public bool
			IsEmpty
		{
			get
			{
				return mItems.Count == 0;
			}
		}

		public cCheckedListItem< cType >
			Item( int vjIndex )
		{
			return mItems[ vjIndex ];
		}


		private bool
			mbHasDefaultSelectedIndex,
			mbHasDefaultTopIndex;
		public bool HasDefaultSelectedIndex
		{
			get
			{
				return mbHasDefaultSelectedIndex;
			}
		}

		public bool HasDefaultTopIndex
		{
			get
			{
				return mbHasDefaultTopIndex;
			}
		}


		private int
			miDefaultSelectedIndex = -1;

		private int
			mjDefaultTopIndex = -1;


		/// <summary>
		/// Any capacity of zero or less, including the default of -1, leaves the list at its
		/// default initial capacity.
		/// </summary>
		public cCheckedList( int viCapacity = -1 )
		{
			if( viCapacity > 0 )
			{
				mItems = new List< cCheckedListItem< cType > >( viCapacity );
			}
			else
			{
				mItems = new List< cCheckedListItem< cType > >();
			}
		}

		public int AddItem( cType vItem , bool vbChecked )
		{
			mItems.Add( new cCheckedListItem< cType >( vItem , vbChecked ) );
			return mItems.Count - 1;
		}

		public cCheckedListItem< cType >
			FirstCheckedItem
		{
			get
			{
				foreach( cCheckedListItem< cType > lItem in mItems )
				{
					if( lItem.Checked )
					{
						return lItem;
					}
				}

				// Null when no item is checked or the list is empty.
				return null;
			}
		}

		public int DefaultSelectedIndex
		{
			get
			{
				return miDefaultSelectedIndex;
			}
			set
			{
				miDefaultSelectedIndex = value;
				mbHasDefaultSelectedIndex = true;
			}
		}

		public int DefaultTopIndex
		{
			get
			{
				return mjDefaultTopIndex;
			}
			set
			{
				mjDefaultTopIndex = value;
				mbHasDefaultTopIndex = true;
			}
		}

		internal cCheckedListItem< cType >
			DefaultTopItem
		{
			get
			{
				if( !mbHasDefaultTopIndex )
				{
					return null;
				}

				// An index set out of range, for example 5 on a three-item list, yields null
				// rather than throwing.
				if( mjDefaultTopIndex < 0 || mjDefaultTopIndex >= mItems.Count )
				{
					return null;
				}

				return mItems[ mjDefaultTopIndex ];
			}
		}

		internal cType[]
			ToItemArray()
		{
			// An empty list yields null, not an empty array, so callers must check for null.
			if( mItems.Count == 0 )
			{
				return null;
			}

			cType[] lItemArray = new cType[ mItems.Count ];

			for( int i = 0 ; i < mItems.Count ; i++ )
			{
				lItemArray[ i ] = mItems[ i ].Item;
			}

			return lItemArray;
		}

		internal bool[]
			ToBoolArray()
		{
			if( mItems.Count == 0 )
			{
				return null;
			}

			bool[] lbArray = new bool[ mItems.Count ];

			for( int i = 0 ; i < mItems.Count ; i++ )
			{
				lbArray[ i ] = mItems[ i ].Checked;
			}

			return lbArray;
		}

		public int CheckedCount
		{
			get
			{
				int
					liCheckedCount = 0;

				for( int i = 0 ; i < mItems.Count ; i++ )
				{
					if( mItems[ i ].Checked )
					{
						liCheckedCount++;
					}
				}

				return liCheckedCount;
			}
		}
	}

	public class cCheckedListItem< cType >
	{
		private cType
			mItem;
		public cType
			Item
		{
			get
			{
				return mItem;
			}
		}


		private bool
			mbChecked;
		public bool
			Checked
		{
			get
			{
				return mbChecked;
			}
		}


		internal cCheckedListItem( cType vItem , bool vbChecked )
		{
			mItem = vItem;
			mbChecked = vbChecked;
		}
	}
}
