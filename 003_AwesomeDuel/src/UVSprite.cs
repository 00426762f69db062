/*
 * Animates a renderer's texture offset on X, Y or both. Play resets each offset to the edge its
 * speed starts from and picks a per-frame routine, normal or ping-pong, which Update calls through
 * the OnUpdate delegate. Stop resets the offsets and clears the delegate. SetUV writes out every
 * change.
 */
using UnityEngine;

// 用来做需要播放UV动画的材质  
public class UVSprite : MonoBehaviour
{
	/// <summary>
	/// Default and Once behave alike: wrap back to the start and stop. Loop wraps and keeps going,
	/// ClampForever holds at the end and stops, and PingPong bounces between both ends.
	/// </summary>
	public enum UVAnimWarpMode
	{
		Default,
		Once,
		Loop,
		PingPong,
		ClampForever,
	}

	public UVAnimWarpMode warpMode = UVAnimWarpMode.Loop;

	/// <summary>
	/// Null means idle; Update skips it.
	/// </summary>
	public System.Action OnUpdate;

	public bool UseX;
	public float StartX;
	public float EndX = 1.0f;
	public float SpeedX = 1.0f;

	public bool UseY;
	public float StartY;
	public float EndY = 1.0f;
	public float SpeedY = 1.0f;
	/// <summary>
	/// When empty, the material's main texture offset is used instead.
	/// </summary>
	public string propertyName = "_MainTex";

	private Renderer theRender;

	//当前x轴坐标偏移量
	private float OffsetX = 1.0f;

	//当前y轴坐标偏移量
	private float OffsetY = 1.0f;

	/// <summary>
	/// True while an axis moves in its speed's direction, false on the way back.
	/// </summary>
	private bool bPingX = true;
	private bool bPingY = true;
	/// <summary>
	/// Normal-mode flags; once both are false, the offsets are no longer advanced or written.
	/// </summary>
	private bool bPlayingX = false;
	private bool bPlayingY = false;

	void Start()
	{
		theRender = GetComponent<Renderer>();

		Play();
	}

	public void Play()
	{
		// A negative speed runs from End toward Start, so it begins at End.
		OffsetX = SpeedX > 0.0f ? StartX : EndX;
		OffsetY = SpeedY > 0.0f ? StartY : EndY;
		SetUV();

		if(warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Loop || warpMode == UVAnimWarpMode.ClampForever)
		{
			bPlayingX = UseX;
			bPlayingY = UseY;
			OnUpdate = OnUpdateNormal;
		}
		else if (warpMode == UVAnimWarpMode.PingPong)
		{
			bPingX = true;
			bPingY = true;
			OnUpdate = OnUpdatePingPong;
		}		
	}

	void OnUpdateNormal()
	{
		if(bPlayingX || bPlayingY)
		{
			if(UseX)
			{
				// Example, Loop with Start 0, End 1 and speed 0.5: after about two seconds the
				// offset passes 1 and jumps back to 0.
				float deltaTime = SpeedX * Time.smoothDeltaTime;                

				OffsetX += deltaTime;

				if(SpeedX > 0.0f)
				{
					if(OffsetX > EndX)
					{
						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.Loop)
						{
							OffsetX = StartX;
						}
						else if(warpMode == UVAnimWarpMode.ClampForever)
						{
							OffsetX = EndX;
						}

						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.ClampForever)
						{
							bPlayingX = false;
						}
					}
				}
				else
				{
					// With a negative speed, passing below Start is the far end.
					if(OffsetX < StartX)
					{
						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.Loop)
						{
							OffsetX = EndX;
						}
						else if(warpMode == UVAnimWarpMode.ClampForever)
						{
							OffsetX = StartX;
						}

						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.ClampForever)
						{
							bPlayingX = false;
						}
					}
				}
			}

			if(UseY)
			{
				float deltaTime = SpeedY * Time.smoothDeltaTime;                

				OffsetY += deltaTime;

				if(SpeedY > 0.0f)
				{
					if(OffsetY > EndY)
					{
						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.Loop)
						{
							OffsetY = StartY;
						}
						else if(warpMode == UVAnimWarpMode.ClampForever)
						{
							OffsetY = EndY;
						}

						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.ClampForever)
						{
							bPlayingY = false;
						}
					}
				}
				else
				{
					if(OffsetY < StartY)
					{
						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.Loop)
						{
							OffsetY = EndY;
						}
						else if(warpMode == UVAnimWarpMode.ClampForever)
						{
							OffsetY = StartY;
						}

						if(warpMode == UVAnimWarpMode.Default || warpMode == UVAnimWarpMode.Once || warpMode == UVAnimWarpMode.ClampForever)
						{
							bPlayingY = false;
						}
					}
				}
			}			

			SetUV();
		}
	}

	/// <summary>
	/// Example with speed 1 from 0 to 1: the offset climbs to 1, clamps there and reverses,
	/// reaching 0 again about a second later, then climbs again.
	/// </summary>
	void OnUpdatePingPong()
	{
		if(UseX)
		{
			float deltaTime = SpeedX * Time.smoothDeltaTime;
			
			if (bPingX){
				OffsetX += deltaTime;

				if(SpeedX > 0)
				{
					if(OffsetX > EndX)
					{
						OffsetX = EndX;
						bPingX  = false;
					}
				}
				else
				{
					if(OffsetX < StartX)
					{
						OffsetX = StartX;
						bPingX  = false;
					}
				}
			}
			else{               
				OffsetX -= deltaTime;

				if(SpeedX > 0)
				{
					if(OffsetX < StartX)
					{
						OffsetX = StartX;
						bPingX  = true;
					}
				}
				else
				{
					if(OffsetX > EndX)
					{
						OffsetX = EndX;
						bPingX  = true;
					}
				}
			}
		}
		
		if(UseY)
		{
			float deltaTime = SpeedY * Time.smoothDeltaTime;

			if (bPingY){
				OffsetY += deltaTime;

				if(SpeedY > 0)
				{
					if(OffsetY > EndY)
					{
						OffsetY = EndY;
						bPingY  = false;
					}
				}
				else
				{
					if(OffsetY < StartY)
					{
						OffsetY = StartY;
						bPingY = false;
					}
				}
			}
			else{
				OffsetY -= deltaTime;

				if(SpeedY > 0)
				{
					if(OffsetY < StartY)
					{
						OffsetY = StartY;
						bPingY  = true;
					}
				}
				else
				{
					if(OffsetY > EndY)
					{
						OffsetY = EndY;
						bPingY  = true;
					}
				}
			}
		}

		SetUV();
	}

	/// <summary>
	/// Does not restart; Play must be called again.
	/// </summary>
	public void Stop()
	{
		OffsetX = SpeedX > 0.0f ? StartX : EndX;
		OffsetY = SpeedY > 0.0f ? StartY : EndY;
		SetUV();

		OnUpdate = null;
	}

	/// <summary>
	/// Skipped before Start has found the renderer. Reading material gives this renderer its own
	/// instance, so other users of the shared material are unaffected.
	/// </summary>
	void SetUV()
	{
		if(theRender == null)
			return;

		if(string.IsNullOrEmpty(propertyName))
		{
			theRender.material.mainTextureOffset = new Vector2(OffsetX, OffsetY);
		}
		else
		{
			theRender.material.SetTextureOffset(propertyName, new Vector2(OffsetX, OffsetY));
		}
	}

	void Update()
	{
		if(null != OnUpdate)
			OnUpdate();
	}
}
