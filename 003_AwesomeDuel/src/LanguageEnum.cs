/// <summary>
/// The language a build is made for. The code names simplified Chinese as CN, Simplified or Chinese,
/// and traditional Chinese (the default, see LanguageManager) as CHT, ZH_TW or TW.
/// </summary>
public enum LanguageEnum
{
    CN,
    Simplified = CN,
    Chinese = CN,
    CHT,
    ZH_TW = CHT,
    TW = CHT
}
