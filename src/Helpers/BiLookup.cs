using System.Collections;
using System.Collections.Generic;

namespace LannoMex.Helpers
{
    /// <summary>
    /// A two-way map: each value is looked up from either side by the indexer.
    /// </summary>
    internal class BiLookup<TFirst, TSecond> : IEnumerable
    {
        private readonly Dictionary<TFirst, TSecond> firstToSecond = new Dictionary<TFirst, TSecond>();
        private readonly Dictionary<TSecond, TFirst> secondToFirst = new Dictionary<TSecond, TFirst>();

        public void Add(TFirst first, TSecond second)
        {
            firstToSecond.Add(first, second);
            secondToFirst.Add(second, first);
        }

        public TSecond this[TFirst first] => firstToSecond[first];

        public TFirst this[TSecond second] => secondToFirst[second];

        IEnumerator IEnumerable.GetEnumerator() => firstToSecond.GetEnumerator();
    }
}
