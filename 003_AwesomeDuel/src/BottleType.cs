/// <summary>
/// Bottle kinds valued 1 to 3, though declared out of order; 0 names none.
/// </summary>
public enum BottleType
{
    Treasure = 2,
    MoodBottle = 1,
    Rubish = 3
}
