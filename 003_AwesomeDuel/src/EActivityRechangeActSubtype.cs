/// <summary>
/// Seven subtypes numbered 3 to 9, so 0 to 2 name none.
/// </summary>
public enum EActivityRechangeActSubtype
{
    ActivityRecharge = 3,
    ActivityOnepay,
    ActivityRechangeBack,
    ActivityExchange,
    ActivityWishingStart,
    ActivityDoubelBack,
    ActivityFestival
}
