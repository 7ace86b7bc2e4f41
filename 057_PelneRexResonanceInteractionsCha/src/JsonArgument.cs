using System;
using System.Collections;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    /// <summary>
    /// One argument of a realtime trigger (as the trigger's JSON message carries it), handed on as
    /// the one-item list that the builders of the cache records take.
    /// </summary>
    internal sealed class JsonArgument<T> : IReadOnlyList<T>
    {
        private readonly T _argument;

        public JsonArgument(T argument)
        {
            _argument = argument;
        }

        public T this[int index] => index == 0 ? _argument : throw new ArgumentOutOfRangeException(nameof(index));

        public int Count => 1;

        public IEnumerator<T> GetEnumerator()
        {
            yield return _argument;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
