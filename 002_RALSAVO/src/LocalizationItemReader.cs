/*
 * A singleton front for a LocalizationImpl built with removeUnused true; each method passes
 * straight through, so GetItem returns the key itself when it is not cached.
 */
using UnityEngine;

public class LocalizationItemReader : Singleton<LocalizationItemReader> {
    private LocalizationImpl m_pImpl = new LocalizationImpl(true);

    public LocalizationItemReader() {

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
