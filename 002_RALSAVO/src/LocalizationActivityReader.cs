/// <summary>
/// 从XML表里读取数据
/// </summary>
public class LocalizationActivityReader : Singleton<LocalizationActivityReader> {
    /// <summary>
    /// Every public method here only forwards to this engine, so an uncached key comes back as
    /// itself.
    /// </summary>
    private LocalizationImpl m_pImpl = new LocalizationImpl(true);

    public LocalizationActivityReader() {

    }

    public string GetItem(string key) {
        return m_pImpl.GetItem(key);
    }

    //当目标Localization 修改后，需要重新加载信息
    public void RePreCache(string fileName) {
        m_pImpl.RePreCache(fileName);
    }
    //预处理缓存（用完必须调用）
    public bool PostCache() {
        return m_pImpl.PostCache();
    }
}
