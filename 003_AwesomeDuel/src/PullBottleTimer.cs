/// <summary>
/// Gives growing delays, in seconds, between bottle pulls: 600, 1500, 2700 and 4200, then 6000 for
/// every later call until ResetCount starts the list over.
/// </summary>
internal class PullBottleTimer
{
    uint _sendCount;

    static uint _timeScale = 60; //控制分钟与秒的
    readonly uint[] _sentTimePoint = new uint[] { 10 * _timeScale, 25 * _timeScale, 45 * _timeScale,
        70* _timeScale, 100 * _timeScale, };

    public PullBottleTimer()
    {
        _sendCount = 0;
    }

    public void ResetCount()
    {
        _sendCount = 0;
    }

    public uint GetPullTime()
    {
        int maxTime = _sentTimePoint.Length - 1;
        if (_sendCount < maxTime)
        {
            return _sentTimePoint[_sendCount++];
        }
        return _sentTimePoint[maxTime];
    }
}
