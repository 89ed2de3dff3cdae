// Stand-in for System.SecureInt64 (a protected 64-bit integer type that the game uses): a plain
// long inside, with the conversions and arithmetic the scripts use.
namespace System
{
    public struct SecureInt64 : IEquatable<SecureInt64>
    {
        readonly long value;
        SecureInt64(long v) { value = v; }
        public static implicit operator SecureInt64(long v) => new SecureInt64(v);
        public static implicit operator long(SecureInt64 s) => s.value;
        public static explicit operator int(SecureInt64 s) => (int)s.value;
        public static SecureInt64 operator +(SecureInt64 a, SecureInt64 b) => new SecureInt64(a.value + b.value);
        public bool Equals(SecureInt64 o) => value == o.value;
        public override bool Equals(object o) => o is SecureInt64 s && Equals(s);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
    }
}
