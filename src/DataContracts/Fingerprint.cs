/*
 * Represents a machine fingerprint as '-'-separated segments and compares two fingerprints by a
 * weighted sum over differing segments, where earlier segments weigh more. Distance gives that
 * sum, and IsSame checks it against a threshold that is 2 by default and 0 in strict mode. Merge
 * copies meaningful segments from another fingerprint. Segments that are empty, blank or all zeros
 * never count as matching, and both sides must have the same segment count.
 */
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System;

namespace DataContracts
{
    public class FprintThreshold
    {
        /// <summary>
        /// Tolerance used when Strict is off. A value set while Strict is on is kept, but reported
        /// only after Strict is cleared.
        /// </summary>
        private int _diff = 2;
        public Boolean Strict { get; set; }

        public int Value
        {
            get
            {
                if (Strict) return 0;
                else
                    return _diff;
            }
            set { _diff = value; }
        }
    }

    public struct Fingerprint : IMachineId
    {
        private const char delimiter = '-';
        private readonly List<String> _values;
        private readonly FprintThreshold _threshold;
        private readonly String _inputValue;

        #region Accessors
        public String Value { get { return ToString(); } }
        #endregion

        public static Fingerprint Parse(String value)
        {
            return new Fingerprint(value);
        }

        public Fingerprint(IMachineId fprint, Boolean isStrict = false)
            : this(fprint.Value, isStrict) { }

        public Fingerprint(String fprint, Boolean isStrict=false)
        {
            _inputValue = fprint;
            _values = new List<String>();
            _values.AddRange(fprint.Split(delimiter));
            _threshold = new FprintThreshold() { Strict = isStrict };
        }

		/// <summary>
		/// Weights for n segments are 1, 1, 2, 4, ..., each the sum of all before it. They are then
		/// reversed so the first segment weighs most; for 5 segments the result is 8, 4, 2, 1, 1.
		/// </summary>
		private IList<System.Int32> InitWeights(Fingerprint fprint)
		{
			var result = new List<Int32>();
			result.Add(1);

            Int32 initialIndex = 1;

            for (var i = initialIndex; i < this._values.Count; i++)
            {
                Int32 currentWeight = result[0];
                for (Int32 j = initialIndex; j < i; j++)
                {
                    currentWeight += result[j];
                }
                result.Add(currentWeight);
            }
            
			result.Reverse();
			return result;
		}

		/// <summary>
		/// Changes the shared segment list in place and does nothing when Distance is 0. Distance
		/// throws on a count mismatch before any copying. The stored input text is not updated, so
		/// the identical-input shortcut still compares the original string.
		/// </summary>
		public Fingerprint Merge(Fingerprint other)
		{
            if (this._values.Capacity < other._values.Capacity)
                this._values.Capacity = other._values.Capacity;

            if (Distance(other) > 0)
 			for (var i = 0; i < other._values.Count; i++)
                if (other._values[i].IsNullEmptyWhiteSpaceOrZero() == false)
                    if (this._values[i] != other._values[i])
				this._values[i] = other._values[i];
			return this;
		}

		private bool areEqual(string a, string b)
        {
            return a.IsNullEmptyWhiteSpaceOrZero() == false 
                && b.IsNullEmptyWhiteSpaceOrZero() == false
                && a == b;
        }

		public Boolean IsSame(IMachineId other, Boolean strict=false)
		{
			var val = new Fingerprint(other);
			return this.IsSame(val, strict);
		}

        /// <summary>
        /// With 5 segments, a single difference in any of the last three gives at most 2 and counts
        /// as the same under the default threshold. A difference in the second segment gives 4 and
        /// does not. strict demands distance 0.
        /// </summary>
        public Boolean IsSame(Fingerprint other, Boolean strict = false)
        {
            if (strict == false)
                if (_threshold.Strict == false)
                    if (other._threshold.Strict == false)
                        if (other._inputValue == this._inputValue)
                            return true;

            if (strict == false)
                return Distance(other) <= _threshold.Value;
            
            return Distance(other) == 0;
        }

        public Int32 Distance(IMachineId other)
        {
            var val = new Fingerprint(other);
            return Distance(val);
        }

        public Int32 Distance(Fingerprint other)
        {
            // Identical input text short-circuits to 0 only when neither side is strict. In strict
            // mode "A-0-C" against itself gives 1, because the zero segment never matches.
            if (_threshold.Strict == false)
                if (other._threshold.Strict == false)
					if (other._inputValue == this._inputValue)
						return 0;

            if (other._values.Count != this._values.Count)
                throw new ArgumentException("Size mismatch");
                        
            var weights = InitWeights(other);

            Int32 result = 0;

            for (var i = 0; i < this._values.Count; i++)
                if (areEqual(this._values[i], other._values[i]) == false)
                result+= weights[i];
            
            return result;
        }

        public override Boolean Equals(object obj)
        {
            if (!(obj is Fingerprint))
                return false;

            return this.Value == ((Fingerprint)obj).Value;
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        /// <summary>
        /// Empty segments print as "0", so "A--C" becomes "A-0-C". Equals and GetHashCode use this
        /// text, which makes those two equal.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            foreach (var part in _values)
            {
                var item = "0";
                if (String.IsNullOrEmpty(part) == false) item = part;
                builder.AppendFormat("{0}{1}", item, delimiter);
            }
            return builder.ToString().TrimEnd(delimiter);
        }

        /// <summary>
        /// Valid when fewer than half the segments (by integer division) are empty, blank or zero.
        /// With 5 segments at most 1 may be, and a single-segment fingerprint is never valid.
        /// </summary>
        public Boolean IsValid()
    	{
            var cnt = 0;
            foreach (var part in this._values)
			if (part.IsNullEmptyWhiteSpaceOrZero()) 
                cnt++;

            return cnt < this._values.Count / 2;		
    	}
    }
}
