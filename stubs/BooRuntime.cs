// Replacement for the Boo and UnityScript runtime that compiled UnityScript code calls
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array, UnityRuntimeServices, UnityBuiltins):
// only the members the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
            return Equals(lhs, rhs);
        }

        public static long UnboxInt64(object value) => Convert.ToInt64(value);
    }
}

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        internal List<object> items = new List<object>();

        public void Push(object value) => items.Add(value);

        public void Sort() => items.Sort();

        public void Reverse() => items.Reverse();

        public IEnumerator GetEnumerator() => new Enumerator { array = this };

        internal class Enumerator : IEnumerator
        {
            internal Array array;
            internal int index = -1;

            public object Current => array.items[index];

            public bool MoveNext() => ++index < array.items.Count;

            public void Reset() => index = -1;
        }
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object collection) => ((IEnumerable)collection).GetEnumerator();

        /// <summary>Writes the loop's current value back into the array it comes from.</summary>
        public static void Update(IEnumerator enumerator, object current)
        {
            if (enumerator is Array.Enumerator e)
                e.array.items[e.index] = current;
        }
    }

    public static class UnityBuiltins
    {
        public static int parseInt(string value) => int.Parse(value, CultureInfo.InvariantCulture);
    }
}
