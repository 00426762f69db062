/*
 * Holds the selected language and offers static lookups of localized strings through
 * StringTableReader, including lookup by partial key and a formatted variant.
 */
using UnityEngine;
using System.Collections.Generic;

public class LanguageManager : SingletonBehaviour<LanguageManager> {

    [SerializeField]
    private LanguageEnum mLanguage = LanguageEnum.CHT;

    public string LocalizationPath = "Language/Localization";

    public LanguageEnum Language
    {
        get { return mLanguage; }
    }

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// 根据程序语言加载本地语言包
    /// </summary>
    private byte[] LoadLocalizationFunction(string path)
    {
        // Loads the TextAsset at LocalizationPath and returns null when none exists there.
        TextAsset asset = Resources.Load<TextAsset>(LocalizationPath);
        if (asset != null)
        {
            return asset.bytes;
        }
        return null;
    }

    /// <summary>
    /// 返回当前语言的指定key字符串
    /// </summary>
    static public string Get(string key)
    {
        return Singleton<StringTableReader>.instance.GetItem(key);
    }

    static public List<string> GetContain(string key)
    {
        return Singleton<StringTableReader>.instance.GetContain(key);
    }

    /// <summary>
    /// 获取包含参数的语言包字符串
    /// </summary>
    /// <param name="key">语言包key</param>
    /// <param name="strs">参数列表</param>
    static public string Get(string key,params object[] strs)
    {
        // The looked-up text is used as a string.Format pattern: "{0} points" with 5 gives "5
        // points", and a placeholder index beyond the supplied arguments makes string.Format
        // throw.
        string result = Get(key);
        return string.Format(result,strs);
    }

    public void UpdateLanguage()
    {
    }
}
