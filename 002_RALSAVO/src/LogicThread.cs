/*
 * Runs a background thread that keeps asking NetBuffer to decode one stored packet per pass, and
 * sleeps 100 ms whenever it is paused or found nothing to decode.
 */
using System.Threading;

public class LogicThread
{
    private Thread thread;
    private bool idle;

    public LogicThread() { }

    private bool _loop;
    private bool _pause;
    public bool Pause
    {
        get { return _pause; }
        set { _pause = value; }
    }

    public void Start(bool pause = false)
    {
        _loop = true;
        _pause = pause;
        thread = new Thread(new ThreadStart(Run));
        thread.Start();
    }

    public void Stop()
    {
        // Only clears the flag, so the thread exits after its current pass, including any 100 ms
        // sleep, finishes.
        _loop = false;
    }

    public void Run()
    {
        while (_loop)
        {
            idle = true;
            if (!_pause)
            {
                if (ReceiveMessage())
                    idle = false;
            }
            if (idle)
            {
                Thread.Sleep(100);
            }
        }
    }

    private bool ReceiveMessage()
    {
        return NetBuffer.DecodeMessage();
    }
}
