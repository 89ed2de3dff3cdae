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

    public struct ObscuredFloat : IEquatable<ObscuredFloat>
    {
        readonly float value;
        ObscuredFloat(float v) { value = v; }
        public static implicit operator ObscuredFloat(float v) => new ObscuredFloat(v);
        public static implicit operator float(ObscuredFloat o) => o.value;
        public bool Equals(ObscuredFloat o) => value.Equals(o.value);
        public override bool Equals(object o) => o is ObscuredFloat f && Equals(f);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
    }

    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        readonly bool value;
        ObscuredBool(bool v) { value = v; }
        public static implicit operator ObscuredBool(bool v) => new ObscuredBool(v);
        public static implicit operator bool(ObscuredBool o) => o.value;
        public bool Equals(ObscuredBool o) => value == o.value;
        public override bool Equals(object o) => o is ObscuredBool b && Equals(b);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
    }

    public sealed class ObscuredString
    {
        readonly string value;
        ObscuredString(string v) { value = v; }
        public static implicit operator ObscuredString(string v) => v == null ? null : new ObscuredString(v);
        public static implicit operator string(ObscuredString o) => o?.value;
        public override bool Equals(object o) => o is ObscuredString s ? s.value == value : o is string t && t == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value;
    }

    public struct ObscuredVector3
    {
        readonly Vector3 value;
        ObscuredVector3(Vector3 v) { value = v; }
        public static implicit operator ObscuredVector3(Vector3 v) => new ObscuredVector3(v);
        public static implicit operator Vector3(ObscuredVector3 o) => o.value;
        public override string ToString() => value.ToString();
    }

    public static class ObscuredPrefs
    {
        public static int GetInt(string key, int defaultValue = 0) => PlayerPrefs.GetInt(key, defaultValue);
        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
        public static float GetFloat(string key, float defaultValue = 0f) => PlayerPrefs.GetFloat(key, defaultValue);
        public static void SetFloat(string key, float value) => PlayerPrefs.SetFloat(key, value);
        public static string GetString(string key, string defaultValue = "") => PlayerPrefs.GetString(key, defaultValue);
        public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
        public static bool GetBool(string key, bool defaultValue = false) => PlayerPrefs.Get(key, defaultValue);
        public static void SetBool(string key, bool value) => PlayerPrefs.Set(key, value);
        public static long GetLong(string key, long defaultValue = 0) => PlayerPrefs.Get(key, defaultValue);
        public static void SetLong(string key, long value) => PlayerPrefs.Set(key, value);
        public static bool HasKey(string key) => PlayerPrefs.HasKey(key);
        public static void DeleteKey(string key) => PlayerPrefs.DeleteKey(key);
        public static void DeleteAll() => PlayerPrefs.DeleteAll();
    }
}
