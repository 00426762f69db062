/// <summary>
/// Holds one activity sub-entry and a divisor for its displayed progress counts.
/// </summary>
public class ActiveHappy7DayData : CustomData
{
	public RALSAVO.ActSubInfo subinfo;
	public int divideRate = 1;
}
