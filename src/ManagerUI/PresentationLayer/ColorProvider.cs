/*
 * Assigns alternating colors to keys by their row index. Each Add records or updates a key's index
 * and then rebuilds the whole color map. The keys are sorted by index, the lowest gets the primary
 * color, and each later key gets the opposite of the color before it.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace ManagerUI.PresentationLayer
{
    internal class ColorProvider
    {
        private readonly Color primary;
        private readonly Color secondary;
        IDictionary<object, int> positions = new Dictionary<object,int>();
        IDictionary<object, Color> scheme = new Dictionary<object, Color>();
        public ColorProvider(Color primary, Color secondary)
        {
            this.primary = primary;
            this.secondary = secondary;
        }
        public void Add(object key, int index)
        {
            if(!positions.ContainsKey(key))
            {
                positions.Add(key, index);
                ResetScheme();
            }
            else
            {
                positions[key] = index;
                ResetScheme();
            }
        }
        void ResetScheme()
        {
            scheme.Clear();
            // OrderBy is stable, so keys with equal indexes keep their dictionary enumeration
            // order. For example, A at 0, B at 3 and C at 7 come out primary, secondary, primary.
            var orderedPositions = positions.OrderBy(i=>i.Value);
            foreach(var p in orderedPositions)
            {
                AddToScheme(p.Key);
            }
        }
        void AddToScheme(object key)
        {
            if(scheme.Count==0)
                scheme.Add(key, primary);
            else
                scheme.Add(key, GetAlternateColor(scheme.ElementAt(scheme.Count - 1).Value));
            
        }
        Color GetAlternateColor(Color color)
        {
            if(color==primary)
                return secondary;
            return primary;
        }
        public Color ElementAt(object key)
        {
            // Throws KeyNotFoundException for a key that was never added or has not been added
            // again since Clear.
            return scheme[key];
        }

        public bool ContainsKey(object key, int index)
        {
            return positions.ContainsKey(key) && positions[key] == index;
        }

        public void Clear()
        {
            positions.Clear();
            scheme.Clear();
        }
    }
}
