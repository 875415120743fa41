// Stand-in for Semver 2.x (Semver.SemVersion): the only Semver a package registry serves is 3.0.0, which has
// no implicit conversion from string, no <, <=, >, >= operators and no (major, minor, patch, prerelease) ctor.
// The module's firmware versions ("4.00.00", "5.30", "6.2.0-beta.1.alpha.1") are compared by SemVer 2.0
// precedence; null is lower than any version.

using System;
using System.Text.RegularExpressions;

namespace Semver
{
    [Serializable]
    public sealed class SemVersion : IComparable<SemVersion>, IComparable
    {
        private static readonly Regex ParseRegex = new Regex(
            @"^(\d+)(?:\.(\d+))?(?:\.(\d+))?(?:-([0-9A-Za-z.-]+))?(?:\+([0-9A-Za-z.-]+))?$",
            RegexOptions.CultureInvariant);

        public SemVersion(int major, int minor = 0, int patch = 0, string prerelease = "", string build = "")
        {
            Major = major;
            Minor = minor;
            Patch = patch;
            Prerelease = prerelease ?? "";
            Build = build ?? "";
        }

        public int Major { get; private set; }

        public int Minor { get; private set; }

        public int Patch { get; private set; }

        public string Prerelease { get; private set; }

        public string Build { get; private set; }

        /// <summary>Not strict: minor and patch may be left out (0) and numbers may have leading zeros ("4.00.00").</summary>
        public static SemVersion Parse(string version, bool strict = false)
        {
            var match = ParseRegex.Match(version);
            if (!match.Success
                || (strict && (!match.Groups[2].Success || !match.Groups[3].Success
                    || HasLeadingZero(match.Groups[1].Value) || HasLeadingZero(match.Groups[2].Value) || HasLeadingZero(match.Groups[3].Value))))
            {
                throw new ArgumentException("Versão inválida: " + version, nameof(version));
            }
            return new SemVersion(
                int.Parse(match.Groups[1].Value),
                match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0,
                match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : 0,
                match.Groups[4].Value,
                match.Groups[5].Value);
        }

        public static implicit operator SemVersion(string version)
        {
            return Parse(version);
        }

        /// <summary>Orders by precedence, then by build metadata, so that 0 means equal; null comes first.</summary>
        private static int Compare(SemVersion versionA, SemVersion versionB)
        {
            if (ReferenceEquals(versionA, versionB))
            {
                return 0;
            }
            if (ReferenceEquals(versionA, null))
            {
                return -1;
            }
            return versionA.CompareTo(versionB);
        }

        public int CompareTo(SemVersion other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }
            var result = CompareByPrecedence(other);
            // Build metadata is compared here as one ordinal string, so build "10" sorts below
            // build "2". Semver 2.x compares build metadata identifier by identifier, as it does
            // the prerelease, with numeric parts taken as numbers, so it puts "2" first.
            return result != 0 ? result : string.CompareOrdinal(Build, other.Build);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((SemVersion)obj);
        }

        private int CompareByPrecedence(SemVersion other)
        {
            var result = Major.CompareTo(other.Major);
            if (result == 0)
            {
                result = Minor.CompareTo(other.Minor);
            }
            if (result == 0)
            {
                result = Patch.CompareTo(other.Patch);
            }
            return result != 0 ? result : ComparePrerelease(Prerelease, other.Prerelease);
        }

        public override bool Equals(object obj)
        {
            var other = obj as SemVersion;
            return !ReferenceEquals(other, null)
                && Major == other.Major && Minor == other.Minor && Patch == other.Patch
                && Prerelease == other.Prerelease && Build == other.Build;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = Major;
                hash = hash * 31 + Minor;
                hash = hash * 31 + Patch;
                hash = hash * 31 + Prerelease.GetHashCode();
                return hash * 31 + Build.GetHashCode();
            }
        }

        public override string ToString()
        {
            var version = Major + "." + Minor + "." + Patch;
            if (Prerelease.Length > 0)
            {
                version += "-" + Prerelease;
            }
            if (Build.Length > 0)
            {
                version += "+" + Build;
            }
            return version;
        }

        public static bool operator ==(SemVersion left, SemVersion right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(SemVersion left, SemVersion right)
        {
            return !(left == right);
        }

        public static bool operator <(SemVersion left, SemVersion right)
        {
            return Compare(left, right) < 0;
        }

        public static bool operator <=(SemVersion left, SemVersion right)
        {
            return Compare(left, right) <= 0;
        }

        public static bool operator >(SemVersion left, SemVersion right)
        {
            return Compare(left, right) > 0;
        }

        public static bool operator >=(SemVersion left, SemVersion right)
        {
            return Compare(left, right) >= 0;
        }

        private static bool HasLeadingZero(string number)
        {
            return number.Length > 1 && number[0] == '0';
        }

        private static int ComparePrerelease(string a, string b)
        {
            if (a.Length == 0 || b.Length == 0)
            {
                return b.Length.CompareTo(a.Length);
            }
            var partsA = a.Split('.');
            var partsB = b.Split('.');
            for (var i = 0; i < partsA.Length && i < partsB.Length; i++)
            {
                var result = CompareIdentifier(partsA[i], partsB[i]);
                if (result != 0)
                {
                    return result;
                }
            }
            return partsA.Length.CompareTo(partsB.Length);
        }

        /// <summary>Numeric identifiers compare as numbers and are lower than alphanumeric ones, which compare in ASCII order.</summary>
        private static int CompareIdentifier(string a, string b)
        {
            var isNumberA = IsNumber(a);
            var isNumberB = IsNumber(b);
            if (isNumberA && isNumberB)
            {
                a = a.TrimStart('0');
                b = b.TrimStart('0');
                var result = a.Length.CompareTo(b.Length);
                return result != 0 ? result : string.CompareOrdinal(a, b);
            }
            if (isNumberA != isNumberB)
            {
                return isNumberA ? -1 : 1;
            }
            return string.CompareOrdinal(a, b);
        }

        private static bool IsNumber(string identifier)
        {
            foreach (var c in identifier)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
