/*
 * Wraps a GurdantClient, asking it for the key list on each Keys call and holding the caller's
 * chosen key, which starts as null.
 */
using System.Collections.Generic;
using System;

namespace ManagerUI.PresentationLayer
{
    public class HwSelectKey
    {
        readonly ManagerUI.Common.GurdantClient _grd;

        public HwSelectKey(ManagerUI.Common.GurdantClient grd)
        {
            _grd = grd;
        }

        public IList<UInt32> Keys() 
        {
            return _grd.GetKeyList();
        }

        public uint? SelectedKey { get; set; }
    }
    
}
