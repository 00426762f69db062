/// <summary>
/// Kinds of entries on the drum track (TaikoKeyData.key). 0 is no key: what getKeyType returns
/// for a key info it does not know.
/// </summary>
public static class TaikoKeyType
{
    public const int Left = 1;
    public const int Right = 2;
    public const int LeftAndRight = 3;
    public const int Space = 4;
    public const int Up = 5;
    public const int Down = 6;
    public const int LeftLong = 7;
    public const int RightLong = 8;
    public const int LAndRLong = 9;
    public const int SpaceLong = 10;
    public const int UpLong = 11;
    public const int DownLong = 12;
    public const int ShowTime = 13;
    public const int FeverTime = 14;
    public const int CountDown = 15;
    public const int End = 16;

    /// <summary>True for the entries a finger plays; markers (show, fever, count-down, end) are not keys.</summary>
    public static bool isKey(int key)
    {
        return key >= Left && key <= DownLong;
    }
}
