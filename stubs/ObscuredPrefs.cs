// Stand-in for the anti-cheat package's stored preferences (CodeStage.AntiCheat.ObscuredPrefs):
// values kept in memory for the process, plainly, with no cipher. Own code, written from the
// callers in src/.
using System.Collections.Generic;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) { return values.TryGetValue(key, out var v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static bool GetBool(string key) { return GetInt(key) != 0; }
        public static void SetBool(string key, bool value) { SetInt(key, value ? 1 : 0); }
        public static void DeleteAll() { values.Clear(); }
    }
}

namespace CodeStage.AntiCheat.Detectors { }
namespace CodeStage.AntiCheat.Storage { }
namespace CodeStage.AntiCheat.Time { }
