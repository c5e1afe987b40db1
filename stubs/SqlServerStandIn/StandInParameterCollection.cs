// SQL Server stand-in: the parameters of a command; takes any DbParameter (a SqlParameter too) and reads it via the base type.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace SqlServerStandIn
{
    /// <summary>
    /// Keeps command parameters in a list in the order added; lookups by name ignore case, and a
    /// missing name throws IndexOutOfRangeException.
    /// </summary>
    public sealed class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return items; }
        }

        public override int Add(object value)
        {
            // This stub does not check whether the parameter already belongs to another
            // collection, while SqlParameterCollection rejects such a parameter with
            // ArgumentException.
            items.Add(Check(value));
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as DbParameter);
        }

        // Names compare without regard to case, as SQL Server's do.
        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, Check(value));
        }

        public override void Remove(object value)
        {
            // A parameter that is not in the list is ignored here, while SqlParameterCollection
            // throws ArgumentException.
            items.Remove(value as DbParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(Find(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[Find(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = Check(value);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[Find(parameterName)] = Check(value);
        }

        private int Find(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new IndexOutOfRangeException("No parameter named '" + parameterName + "'.");
            }
            return index;
        }

        private static DbParameter Check(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            var parameter = value as DbParameter;
            if (parameter == null)
            {
                throw new InvalidCastException("Not a DbParameter: " + value.GetType().FullName);
            }
            return parameter;
        }
    }
}
