/*
 * Holds a four-part version that is read from and written as dotted text, with CompareTo ordering
 * versions part by part. The static Compare helper lets the operators take null on either side:
 * two nulls are equal, and null sorts below any version. Equals goes through ==, and GetHashCode
 * hashes the dotted text, so equal versions give equal hashes.
 */
using System;

/// <summary>
/// A game version major.minor.build.internal, compared part by part from the left. ZERO (0.0.0.0)
/// stands for "no version known".
/// </summary>
[Serializable]
public class VersionInfo : IComparable<VersionInfo>
{
    public static readonly VersionInfo ZERO = new VersionInfo();

    public int majorVersion;
    public int minorVersion;
    public int buildVersion;
    public int internalVersion;

    /// <summary>
    /// Reads "1.2.3" or "1.2.3.4"; missing or unreadable parts are 0.
    /// </summary>
    public void FromString(string version)
    {
        int[] parts = new int[4];
        if (!string.IsNullOrEmpty(version))
        {
            string[] texts = version.Trim().Split('.');
            for (int i = 0; i < texts.Length && i < parts.Length; i++)
            {
                int.TryParse(texts[i], out parts[i]);
            }
        }
        majorVersion = parts[0];
        minorVersion = parts[1];
        buildVersion = parts[2];
        internalVersion = parts[3];
    }

    /// <summary>
    /// The version shown to players: without the internal number.
    /// </summary>
    public string ToHumanString()
    {
        return string.Format("{0}.{1}.{2}", majorVersion, minorVersion, buildVersion);
    }

    public override string ToString()
    {
        return string.Format("{0}.{1}.{2}.{3}", majorVersion, minorVersion, buildVersion, internalVersion);
    }

    public int CompareTo(VersionInfo other)
    {
        // Any version sorts above null, which matches Compare putting a null left side below
        // everything.
        if (ReferenceEquals(other, null)) return 1;
        int c = majorVersion.CompareTo(other.majorVersion);
        if (c == 0) c = minorVersion.CompareTo(other.minorVersion);
        if (c == 0) c = buildVersion.CompareTo(other.buildVersion);
        if (c == 0) c = internalVersion.CompareTo(other.internalVersion);
        return c;
    }

    static int Compare(VersionInfo a, VersionInfo b)
    {
        // Null on the left is equal only to null. A non-null left with a null right goes to
        // CompareTo, which returns 1.
        if (ReferenceEquals(a, null)) return ReferenceEquals(b, null) ? 0 : -1;
        return a.CompareTo(b);
    }

    public static bool operator >(VersionInfo a, VersionInfo b) { return Compare(a, b) > 0; }
    public static bool operator <(VersionInfo a, VersionInfo b) { return Compare(a, b) < 0; }
    public static bool operator ==(VersionInfo a, VersionInfo b) { return Compare(a, b) == 0; }
    public static bool operator !=(VersionInfo a, VersionInfo b) { return Compare(a, b) != 0; }

    public override bool Equals(object obj) { return this == (obj as VersionInfo); }

    /// <summary>
    /// ToString holds all four parts, so two versions that == calls equal give the same text and
    /// the same hash.
    /// </summary>
    public override int GetHashCode() { return ToString().GetHashCode(); }
}
