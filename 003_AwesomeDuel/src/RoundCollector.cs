/// <summary>
/// The rounds of an Au game. Round 0 is the default (empty) round; round i (from 1) starts at
/// startTime + (i - 1) rounds of (availableBMPCount + waitBMPCount) beats, and its beat is due
/// availableBMPCount beats after its start. Times are in ms of the game clock.
/// </summary>
public class RoundCollector
{
    public AuRound[] rounds;
    public AuRound defaultRound = new AuRound();
    public int bpm;
    public int availableBMPCount;
    public int waitBMPCount;
    public DifficultyEnum difficulty;
    public float startTime;
    public float allTime;
    public int currentIndex;

    /// <summary>The key count the viewer marks as a show-time round (none unless set).</summary>
    public int showtimeKeyCount;

    public RoundCollector(int roundCount, int bpm, int availableBMPCount, int waitBMPCount, DifficultyEnum difficulty)
    {
        rounds = new AuRound[roundCount];
        this.bpm = bpm;
        this.availableBMPCount = availableBMPCount;
        this.waitBMPCount = waitBMPCount;
        this.difficulty = difficulty;
        defaultRound.index = 0;
    }

    public void addRound(AuRound round, int index)
    {
        round.roundTime = roundStart(index);
        rounds[index] = round;
    }

    public AuRound currentRound
    {
        get { return rounds[currentIndex]; }
    }

    public int count
    {
        get { return rounds.Length; }
    }

    public float beatTime
    {
        get { return 60000f / bpm; }
    }

    public float roundStart(int index)
    {
        return startTime + (index - 1) * (availableBMPCount + waitBMPCount) * beatTime;
    }

    public float hitTime(int index)
    {
        return roundStart(index) + availableBMPCount * beatTime;
    }
}
