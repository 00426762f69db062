/// <summary>
/// Groups the enumerations naming animation layers, body animation IDs, face layers, face IDs and
/// camera layers, and holds no state. ID values sit in numbered bands with gaps between them: idle
/// variants from 0, walk 10, dance results 16 to 37, store 50 to 56, role creation 100, and
/// danceStart and danceEnd far above.
/// </summary>
public class AnimationDefine
{
	public AnimationDefine()
	{
	}

	// Animation Layer
	public enum Layer
	{
		Common = 0,
		Dance,
		Miss,
		Max,
	}
	// 动画ID
	public enum ID
	{
		idle = 0,
		idle1,
		idle2,
		idle3,
		idle4,
		flyIdle,
		vipIdle1,
		vipIdle2,
		vipIdle3,
		walk = 10,
		flyWalk = 15,
		danceMiss = 16,
		danceWin = 20,
		danceWin1 = 21,
		danceWin2 = 22,
		danceWin3 = 23,
		danceWin4 = 24,
		danceLose = 30,
		danceLose1 = 31,
		danceLose2 = 32,
		danceLose3 = 33,
		danceLose4 = 34,
		danceIdle = 37,
		storelefthand = 50,	//商店动画——左手
		storerighthand = 51,	//商店动画——右手
		storetrousers = 52,	//商店动画——裤子、裙子
		storehair = 53,		//商店动画——头发
		storeshoes = 54,	//商店动画——鞋子
		storerotate = 55,	//商店动画——旋转
		storecloth = 56,	//商店动画——衣服

		createRole01 = 100,
		createRole02 = 101,
		
		danceStart = 10000,
		danceEnd = 200000,
	}
	
	public enum FaceLayer
	{
		Common = 0,
		Special,
		Miss,
		Max,
	}
	
	// 表情ID
	public enum FaceID
	{
		idle = 0,
		Miss = 100,
	}
	
	public enum CameraLayer
	{
		Common = 0,	// 一般动作相机
		Fixed,
		Max,
	}
}
