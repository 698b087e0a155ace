// Replacement for Anti-Cheat Toolkit's ObscuredPrefs: keeps ints by key in memory.
using System.Collections.Generic;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        private static readonly Dictionary<string, int> ints = new();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;
    }
}
