/*
 * A tree list view that, when KeepSameColorForSubitems is on, paints each root row and all of its
 * descendants in one background color. Colors alternate across roots between BackColor and
 * AlternateRowBackColor. They come from a ColorProvider keyed by ParentKeyGetter applied to the
 * root. Root rows register their display index, and child rows reuse their root's color.
 * SetObjects clears the provider.
 */
using DataContracts;
using System;
using BrightIdeasSoftware;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    class CustomTreeListView: TreeListView
    {
        
        ColorProvider scheme;
        bool keepSameColorForSubitems;
        public bool KeepSameColorForSubitems
        {
            get { return keepSameColorForSubitems; }
            set { keepSameColorForSubitems = value; }
        }

        public delegate object ParentKeyGetterDelegate(object parent);
        /// <summary>
        /// Defaults to using the root object itself as the key, matched by the dictionary's default
        /// equality.
        /// </summary>
        ParentKeyGetterDelegate parentKeyGetter = o=> o;
        public ParentKeyGetterDelegate ParentKeyGetter
        {
            get { return parentKeyGetter; }
        set{parentKeyGetter = value;}
        }

        public override void SetObjects(IEnumerable collection)
        {
            base.SetObjects(collection);
            if (scheme != null)
                scheme.Clear();
        }
        protected override void OnSelectionChanged(System.EventArgs e)
        {
            base.OnSelectionChanged(e);
        }
        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            base.OnItemSelectionChanged(e);
        }

        protected override void PostProcessOneRow(int rowIndex, int displayIndex, OLVListItem olvi)
        {
            
            // Created on the first processed row, so later changes to BackColor or
            // AlternateRowBackColor are not picked up.
            if(scheme==null)
                scheme = new ColorProvider(BackColor, AlternateRowBackColor);
            base.PostProcessOneRow(rowIndex, displayIndex, olvi);
            if(KeepSameColorForSubitems)
            {
                var root = GetRootParent(olvi.RowObject);
                if (root.Equals(olvi.RowObject))
                {
                    var key = ParentKeyGetter(root);
                    // Adds only when the index changed, because every Add rebuilds and recolors
                    // all roots.
                    if(!scheme.ContainsKey(key, displayIndex))
                            scheme.Add(key, displayIndex);
                    olvi.BackColor = scheme.ElementAt(key);
                    
                }
                else{
                    var parent = ParentKeyGetter(root);
                    // Throws if this row's root has not been registered by an earlier root row.
                    var parentColor = scheme.ElementAt(parent);
                    olvi.BackColor = parentColor;
                }
            }

        }

        /// <summary>
        /// Walks GetParent upward until it returns null, and a row with no parent is its own root.
        /// </summary>
        public object GetRootParent(object child)
        {
            var currentParent = GetParent(child);
            if (currentParent == null)
                return child;
            var next = currentParent;
            while (next != null)
            {
                currentParent = next;
                next = GetParent(currentParent);
            }
            return currentParent;
        }
    }

    }
