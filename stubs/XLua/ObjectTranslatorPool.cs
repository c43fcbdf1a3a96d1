// Stand-in for xLua's ObjectTranslatorPool: finds the translator of a Lua state.
using System;
using System.Collections.Generic;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        private readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();
        private ObjectTranslator last;

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
            last = translator;
        }

        public void Remove(IntPtr L)
        {
            if (translators.TryGetValue(L, out var translator) && last == translator)
            {
                last = null;
            }
            translators.Remove(L);
        }

        /// <summary>
        /// A coroutine runs on a state of its own, so a state that is not a main state belongs to
        /// the newest environment.
        /// </summary>
        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator translator;
            return translators.TryGetValue(L, out translator) ? translator : last;
        }
    }
}
