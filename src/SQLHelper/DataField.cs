/*
 * Holds one raw value and converts it on demand, treating null like DBNull; other values go
 * through Convert, which can throw when the value doesn't fit.
 */
using System;

namespace SQLHelper
{
    // A value read from a data reader; DBNull reads as "" and 0.
    public class DataField
    {
        private object fValue = null;

        public object Value
        {
            get { return fValue; }
            set { fValue = value; }
        }

        private bool IsNull()
        {
            return (fValue == null) || (fValue is DBNull);
        }

        public string AsString()
        {
            return IsNull() ? "" : Convert.ToString(fValue);
        }

        public int AsInteger()
        {
            return IsNull() ? 0 : Convert.ToInt32(fValue);
        }
    }
}
