/*
 * Saves player settings as strings through Util.SetString and Util.GetString, and reads them back
 * as a graphics level, per-feature on/off switches and three audio volumes, using defaults when
 * nothing is stored. IsOn decides whether a visual feature is on. It reads the stored level and
 * then uses a fixed table for Low, Middle and High, or the individually stored booleans for
 * Custom. The level setter and the three volume setters write the value first, then pass it to
 * WeakAction.Execute with the matching listener list. The level setter does this, and also
 * switches UI resolution, only when its second argument is true.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// 游戏设置
/// </summary>
public static class GameSetting
{
    // 图形等级变化通知
    public static List<Action<int>> OnGraphicsLevelChanged = new List<Action<int>>();
    // 背景音乐音量通知
    public static List<Action<float>> OnSetBGVolume = new List<Action<float>>();
    // 游戏音效音量通知
    public static List<Action<float>> OnSetSEVolume = new List<Action<float>>();
    // 游戏按键音音量通知
    public static List<Action<float>> OnSetBelroRaSEVolume = new List<Action<float>>();
    
    /// <summary>
    /// 图形等级
    /// </summary>
    public enum GraphicsLevel
    {
        /// <summary>
        /// Levels are saved as their integer value, so Low, Middle, High and Custom are 0 to 3 in
        /// storage; reordering these members changes what a saved level means.
        /// </summary>
        Low,
        Middle,
        High,
        Custom,
    }

    // 各个图形等级的设置类型
    public enum SettingType
    {
        /// <summary>
        /// Each member's name is the storage key used by SetBooleanSetting and GetBooleanSetting,
        /// so renaming a member loses its saved value; the Begin and End members get no special
        /// treatment in this class.
        /// </summary>
        Setting_Avatar_Begin,
        Setting_Expression,
        Setting_DynamicBone,
        Setting_Finger,
        Setting_AvatarShadow,
        Setting_AvatarHideDecoration,
        Setting_Avatar_End,

        Setting_Camera_Begin,
        Setting_Bloom,
        Setting_Glow,
        Setting_Sunshafts,
        Setting_Camera_End,

        Setting_Graphic_Begin,
        Setting_Mirror,
        Setting_Graphic_End,

        // GamePlay
        Setting_GamePlay_UI_AU,
        Setting_GamePlay_UI_Taiko,
        Setting_GamePlay_Speed_OSU,
        Setting_GamePlay_Speed_Taiko,

        // InGame
        Setting_Game_Begin,
        Setting_Game_Scene,
        Setting_Game_Player,
        Setting_Game_Camera,
        Setting_Game_Effect,
        Setting_Game_End,
    }

    /// <summary>
    /// Returned by GetGraphicsLevel when no level is stored; it is kept only in memory, so
    /// SetDefaultGraphicsLevel must run before the first read in each session to take effect.
    /// </summary>
    static GraphicsLevel mDefaultGraphicsLevel = GraphicsLevel.Low;
    public static string SETTING_KEY = "GraphicsLevels";
    public static string BGVolumeKey = "BGVolume";
    public static string SEVolumeKey = "SEVolume";
    public static string KeyVolumeKey = "KeyVolume";
    public static float defaultBGVolume = 1f;
    public static float defaultSEVolume = 1f;
    /// <summary>
    /// The key-tone volume starts at 0.7, while music and effects start at full volume 1.
    /// </summary>
    public static float defaultKeyVolume = 0.7f;
	public static void SetUserRule()
    {
        // The literal "true" is parsed case-insensitively by Convert.ToBoolean in GetUserRule.
        Util.SetString("UserRule", "true");
    }
    public static bool GetUserRule()
    {
        string temp = Util.GetString("UserRule");
        if (string.IsNullOrEmpty(temp))
            return false;

        // Stored text other than true or false, in any letter case, makes Convert.ToBoolean throw
        // a FormatException.
        return Convert.ToBoolean(temp);
    }

    public static void ResetGraphicsLevel()
    {
        // Re-applies the saved level, or the default, with bsetting true, so listeners and
        // resolution are refreshed while the stored value stays the same.
        int iLevel = GetGraphicsLevel();
        SetGraphicsLevel(iLevel, true);
    }
    public static void SetGraphicsLevel(int nLevel, bool bsetting = false)
    {
        // The level is written before listeners run and before resolution changes, so it is
        // already the stored value while they run.
        Util.SetString(SETTING_KEY, nLevel.ToString());
        if (bsetting)
        {
            // 根据图形质量的变化改变分辨率
            WeakAction.Execute(GameSetting.OnGraphicsLevelChanged, nLevel);
            if (nLevel == (int)GraphicsLevel.High) // 高：高
            {
                UIManager.SetHighResolution();
            }
            else if (nLevel == (int)GraphicsLevel.Custom) // 自定义：根据手机指纹设置的值改变分辨率
            {
                // In Custom mode resolution follows the stored Setting_Finger switch, which reads
                // false until written, so a fresh Custom level starts at low resolution.
                if (IsOn_Custom(SettingType.Setting_Finger))
                    UIManager.SetHighResolution();
                else
                UIManager.SetLowResolution();
            }
            else // 中&低：低
            {
                UIManager.SetLowResolution();
            }
        }
    }
    public static void SetCustomSetting(SettingType type, bool value)
    {
        SetBooleanSetting(type, value);
    }
    public static void SetDefaultGraphicsLevel(GraphicsLevel level)
    {
        mDefaultGraphicsLevel = level;
    }
    public static GraphicsLevel GetDefaultGraphicsLevel()
    {
        return mDefaultGraphicsLevel;
    }
    public static int GetGraphicsLevel()
    {
        // 从本地缓存读取（快表）
        string temp = Util.GetString(SETTING_KEY);

        // 如果从本地缓存没有读取到
        if (string.IsNullOrEmpty(temp))
        {
            // 返回默认值
            return (int)GetDefaultGraphicsLevel();
        }
        // Non-numeric text throws a FormatException; a number outside 0 to 3 is returned as is,
        // and IsOn then returns false for every type except Setting_Expression.
        return Convert.ToInt32(temp);
    }

    /// <summary>
    /// 图形设置-设置
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    public static void SetBooleanSetting(SettingType type, bool value)
    {
        // bool.ToString writes True or False, which GetBooleanSetting reads back with
        // Convert.ToBoolean.
        Util.SetString(type.ToString(), value.ToString());
    }

    /// <summary>
    /// 图形设置-获取
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool GetBooleanSetting(SettingType type)
    {
        // 从本地缓存读取（快表）
        string temp = Util.GetString(type.ToString());

        // 如果从本地缓存没有读取到
        if (string.IsNullOrEmpty(temp))
            return false;

        return Convert.ToBoolean(temp);
    }
    /// <summary>
    /// 判断图形质量许是否可以以
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn(SettingType type)
    {
        // Setting_Expression is on at every level and is checked before the level is read.
        if (type == SettingType.Setting_Expression)
            return true;

        int nLevel = GetGraphicsLevel();

        // Example: a stored "1" selects Middle, so IsOn(Setting_Bloom) is true and
        // IsOn(Setting_Glow) is false; with nothing stored the default level decides.
        switch (nLevel)
        {
            case (int)GraphicsLevel.Low:
                {
                    return IsOn_Low(type);
                }
            case (int)GraphicsLevel.Middle:
                {
                    return IsOn_Middle(type);
                }
            case (int)GraphicsLevel.High:
                {
                    return IsOn_High(type);
                }
            case (int)GraphicsLevel.Custom:
                {
                    return IsOn_Custom(type);
                }
        }
        return false;
    }

    /// <summary>
    /// 游戏中ui的显示开关
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    public static void SetGamePlayUI(SettingType type, bool value)
    {
        // 保存设置
        SetBooleanSetting(type, value);
    }

    /// <summary>
    /// 游戏中ui开关
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn_GamePlayUI(SettingType type)
    {
        // Gameplay UI, speed and in-game switches ignore the graphics level and read only their
        // own stored boolean, which defaults to false.
        return GetBooleanSetting(type);
    }

    /// <summary>
    /// 游戏中的速度选择
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    public static void SetGamePlaySpeed(SettingType type, bool value)
    {
        SetBooleanSetting(type, value);
    }

    /// <summary>
    /// 游戏中的速度选择
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn_GamePlaySpeed(SettingType type)
    {
        return GetBooleanSetting(type);
    }

    /// <summary>
    /// 游戏中图形质量
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    public static void SetSettingInGame(SettingType type, bool value)
    {
        SetBooleanSetting(type, value);
    }

    /// <summary>
    /// 游戏中图形质量
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOnInGame(SettingType type)
    {
        return GetBooleanSetting(type);
    }

    /// <summary>
    /// 低
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn_Low(SettingType type)
    {			
        // At Low every type is off except hiding decorations.
        if (type == SettingType.Setting_AvatarHideDecoration)
        	return true;
        
        return false;
    }

    /// <summary>
    /// 高
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn_High(SettingType type)
    {
        // 隐藏装饰物
        if (type == SettingType.Setting_AvatarHideDecoration)
        	return false;
        // 高 是全开
        return true;
    }
    
    /// <summary>
    /// 中
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn_Middle(SettingType type)
    {
        // Middle is on only for dynamic bones, bloom, fingers and hiding decorations; every other
        // type, including those without a case here, is off.
        switch (type)
        {
            // 开饰品摇摆
            case SettingType.Setting_DynamicBone:
                return true;
            // 泛光
            case SettingType.Setting_Bloom:
                return true;
            // 光影效果
            case SettingType.Setting_Sunshafts:
                return false;
            // 角色描边
            case SettingType.Setting_Glow:
                return false;
            // 开启手指
            case SettingType.Setting_Finger:
                return true;
            // 隐藏装饰物
            case SettingType.Setting_AvatarHideDecoration:
            	return true;
        }
        // 关闭其他
        return false;
    }

    /// <summary>
    /// 自定义
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsOn_Custom(SettingType type)
    {
        // Each Custom switch reads false until SetCustomSetting stores it.
        return GetBooleanSetting(type);
    }

    /// <summary>
    /// 获取背景音乐的音量
    /// </summary>
    /// <returns></returns>
    public static float GetBGVolume()
    {
        // 从本地缓存读取（快表）
        string temp = Util.GetString(BGVolumeKey);
        // 如果从本地缓存没有读取到
        if (string.IsNullOrEmpty(temp))
        {
            // 返回默认值
            return defaultBGVolume;
        }
        // The text written by SetBGVolume is parsed back unchanged; no range is enforced on either
        // side.
        return Convert.ToSingle(temp);
    }

    /// <summary>
    /// 设置背景音乐音量
    /// </summary>
    /// <param name="volume"></param>
    public static void SetBGVolume(float volume)
    {
        Util.SetString(BGVolumeKey, volume.ToString());
        WeakAction.Execute(OnSetBGVolume, volume);
    }

    public static float GetSEVolume()
    {
        // 从本地缓存读取
        string temp = Util.GetString(SEVolumeKey);
        // 如果从本地缓存没有读取到
        if (string.IsNullOrEmpty(temp))
        {
            // 返回默认值
            return defaultSEVolume;
        }
        return Convert.ToSingle(temp);
    }

    public static void SetSEVolume(float volume)
    {
        Util.SetString(SEVolumeKey, volume.ToString());
		// Also sets NGUI's global UI sound volume, which the other two volume setters do not
		// touch.
		NGUITools.soundVolume = volume;
        WeakAction.Execute(OnSetSEVolume, volume);
    }

    /// <summary>
    /// 获得游戏按键音
    /// </summary>
    public static float GetBelroRaSEVolume()
    {
        // 从本地缓存读取
        string temp = Util.GetString(KeyVolumeKey);
        // 如果从本地缓存没有读取到
        if (string.IsNullOrEmpty(temp))
            return defaultKeyVolume; // 返回默认值
        
        return Convert.ToSingle(temp);
    }

    public static void SetBelroRaSEVolume(float volume)
    {
        Util.SetString(KeyVolumeKey, volume.ToString());
        WeakAction.Execute(OnSetBelroRaSEVolume, volume);
    }
};
