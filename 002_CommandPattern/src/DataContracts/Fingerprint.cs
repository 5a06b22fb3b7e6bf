/*
 * Compares machine fingerprints made of components separated by '-'. Distance adds a weight for
 * each position whose components differ or are blank or "0". IsSame checks that sum against a
 * threshold. Merge copies meaningful components over differing ones, and IsValid rejects prints
 * that are mostly blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DataContracts
{
    /// <summary>
    /// The default tolerance is 2; Strict makes Value return 0 whatever number is stored.
    /// </summary>
    public class FprintThreshold
    {
        private int _diff = 2;

        public bool Strict { get; set; }

        public int Value
        {
            get { return Strict ? 0 : _diff; }
            set { _diff = value; }
        }
    }

    public struct  Fingerprint : IMachineId
    {
        const char delimiter = '-';
        readonly List<string> values;
        FprintThreshold threshold;

        public string Value
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var v in this.values)
                {
                    sb.AppendFormat("{0}{1}", v, delimiter);
                }
                var val = sb.ToString();
                // TrimEnd removes the trailing delimiter and also any trailing empty components:
                // the values A, blank, blank build "A---", which becomes "A".
                return val.TrimEnd(delimiter);
            }
        }
        
        public static Fingerprint Parse(string value)
        {
            return new Fingerprint(value);
        }

        public Fingerprint(IMachineId fprint) : this(fprint.Value)
        {
        }

        public Fingerprint(string fprint)
        {
            // Splitting "A-B-C" gives three components; an empty string gives one empty component.
            var splitchars = fprint.Split(delimiter);
            values = new List<string>();
            values.AddRange(splitchars);
            threshold = new FprintThreshold();
        }

        /// <summary>
        /// The weights depend only on this print's component count. Each weight is one plus the sum
        /// of the weights after the first, giving 1, 1, 2, 4, 8 before the list is reversed. Four
        /// components therefore weigh 4, 2, 1, 1, and the first equals the sum of all later ones.
        /// </summary>
        IList<int> InitWeights(Fingerprint fprint)
        {
            var weights = new List<int>();

            // the very first is always 1
            weights.Add(1);

            // make it the next highest number than the dimention of the fingerprint
            int dimension_size = 1;
            for (int ix = dimension_size; ix < values.Count; ix++)
            {
                int calc = weights[0]; // element [i]=[i-1]+prev(i-1)
                for (int prev = dimension_size; prev < ix; prev++)
                {
                    calc += weights[prev];
                }
                weights.Add(calc);
            }
            weights.Reverse();
            return weights;
        }

        public void Merge(Fingerprint other)
        {
            if (this.values.Capacity < other.values.Capacity)
            {
                this.values.Capacity = other.values.Capacity;
            }

            // Distance throws when the component counts differ, so the loop only runs on prints of
            // equal length; a distance of zero skips the loop.
            if (this.Distance(other) > 0) // no sense to reinitialize
            {
                for (int ix = 0; ix < other.values.Count; ix++)
                {
                    if (!string.IsNullOrEmpty(other.values[ix]) 
                        && other.values[ix] != "0" 
                        && this.values[ix] != other.values[ix])
                    {
                        this.values[ix] = other.values[ix];
                    }
                }
            }
        }

        private bool areEqual(string a, string b)
        {
            // Blank or "0" components never count as equal, even to each other, so they always add
            // their weight.
            return !string.IsNullOrEmpty(a)
                && !string.IsNullOrEmpty(b)
                && a != "0"
                && b != "0"
                && a == b;
        }

        public bool IsSame(IMachineId other, bool strict = false)
        {
            return IsSame(new Fingerprint(other), strict);
        }

        public bool IsSame(Fingerprint other, bool strict = false)
        {
            // The strict argument overrides the threshold; non-strict comparison uses
            // threshold.Value, which is 2 unless changed.
            if (!strict)
                return this.Distance(other) <= this.threshold.Value;
            return this.Distance(other) == 0;
        }

        public int Distance(IMachineId other)
        {
            return Distance(new Fingerprint(other));
        }

        public int Distance(Fingerprint other)
        {
            if (other.values.Count != this.values.Count)
                throw new ArgumentException("Size mismatch");
            var weights = this.InitWeights(other);
            int merged = 0;
            for (int ix = 0; ix < this.values.Count; ix++)
            {
                // Example: "A-B-C-D" against "A-X-C-0" mismatches at positions 1 and 3, with
                // weights 2 and 1, so the distance is 3 and the prints aren't the same under the
                // default threshold.
                if (!this.areEqual(this.values[ix], other.values[ix]))
                {
                    merged += weights[ix];
                }
            }
            return merged;
        }

        public override bool Equals(object obj)
        {
            return obj is Fingerprint && this.Value == ((Fingerprint)obj).Value;
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public override string ToString()
        {
            return this.Value;
        }

        public bool IsValid()
        {
            int iszeros = 0;
            foreach (var val in this.values)
            {
                if (string.IsNullOrEmpty(val) || val == "0") ++iszeros;
            }
            // Uses integer division: with 5 components at most 1 may be blank or "0", and a print
            // with 1 component is never valid.
            return iszeros < (this.values.Count / 2);
        }
    }
}
