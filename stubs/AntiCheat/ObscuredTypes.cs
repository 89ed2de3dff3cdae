// Stand-in for CodeStage Anti-Cheat Toolkit (CodeStage.AntiCheat.ObscuredTypes): the obscured value
// types as plain values with their conversions, and ObscuredPrefs kept in the PlayerPrefs store.
// Nothing is encrypted.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt : IEquatable<ObscuredInt>
    {
        readonly int value;
        ObscuredInt(int v) { value = v; }
        public static implicit operator ObscuredInt(int v) => new ObscuredInt(v);
        public static implicit operator int(ObscuredInt o) => o.value;
        public bool Equals(ObscuredInt o) => value == o.value;
        public override bool Equals(object o) => o is ObscuredInt i && Equals(i);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
    }

    public struct ObscuredLong : IEquatable<ObscuredLong>
    {
        readonly long value;
        ObscuredLong(long v) { value = v; }
        public static implicit operator ObscuredLong(long v) => new ObscuredLong(v);
        public static implicit operator long(ObscuredLong o) => o.value;
        public bool Equals(ObscuredLong o) => value == o.value;
        public override bool Equals(object o) => o is ObscuredLong i && Equals(i);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
    }

    public static class ObscuredPrefs
    {
        /// <summary>
        /// Keys and values go into PlayerPrefs exactly as given, so an entry written here is the
        /// same one PlayerPrefs reads; the toolkit stores ObscuredPrefs entries encrypted, under
        /// encrypted keys.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => PlayerPrefs.GetInt(key, defaultValue);
        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
        public static float GetFloat(string key, float defaultValue = 0f) => PlayerPrefs.GetFloat(key, defaultValue);
        public static void SetFloat(string key, float value) => PlayerPrefs.SetFloat(key, value);
        public static string GetString(string key, string defaultValue = "") => PlayerPrefs.GetString(key, defaultValue);
        public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
        public static bool GetBool(string key, bool defaultValue = false) => PlayerPrefs.Get(key, defaultValue);
        public static void SetBool(string key, bool value) => PlayerPrefs.Set(key, value);
        public static void DeleteAll() => PlayerPrefs.DeleteAll();
    }
}
