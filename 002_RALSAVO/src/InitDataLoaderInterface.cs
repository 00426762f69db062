/// <summary>
/// A loader that GameManager runs at start: PreInit on all, then Load on each, waiting until its
/// GetCurrent() reaches GetAllCount().
/// </summary>
public interface InitDataLoaderInterface
{
    void PreInit();

    void Load();

    int GetCurrent();

    int GetAllCount();
}
