/*
 * Replaces the Lua-driven dance with a timeline read from an XML file. Init loads the bytes at the
 * Lua path for LuaFile and parses each child element's time, type and comma-separated data into
 * DanceEvent entries, collecting animation ids and camera names for the query methods. Play sets
 * the playing flag and checks the timeline at once; after that, each FixedUpdate fires every event
 * whose time MusicTime.time has reached and removes it, so it runs only once. Actors kept in a
 * local list receive animation, speed and face commands through LuaOutputInterface, and GamePlay
 * and AnnounceMusic events run the base class callback lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class WebDanceManager : DanceManager
{
    /// <summary>
    /// This flag is separate from the base class's private flag; only Play, Stop and FixedUpdate
    /// here use it.
    /// </summary>
    bool _isPlaying;

    /// <summary>
    /// Filled by ParseLusStr and returned directly by the query overrides, so they are null before
    /// Init.
    /// </summary>
    public int[] anims;
    public string[] cameras;

    /// <summary>
    /// Actors that receive Anim, AnimSpeed and FaceAnim commands; Init replaces this with an empty
    /// list.
    /// </summary>
    public List<GameObject> actors = new List<GameObject>();

	public List<DanceEvent> events = new List<DanceEvent>();
	/// <summary>
	/// Scratch copy used by FixedUpdate so that events can be removed while it iterates.
	/// </summary>
	private List<DanceEvent> temps = new List<DanceEvent>();
	/// <summary>
	/// One timeline entry: its time on the MusicTime clock, plus raw strings whose meaning depends
	/// on type.
	/// </summary>
	public class DanceEvent
	{
		public float time;
        public DanceEventType type;
		public string[] data;
	}
	public enum DanceEventType
	{
		Anim = 1,
		AnimSpeed = 2,
        Camera = 3,
        CameraSpeed = 4,
		GamePlay = 5,
		AnnounceMusic = 6,
        FaceAnim = 7,
	}
	void Awake()
	{
	}
    /// <summary>
    /// No Lua call is made here, and actors must not be null.
    /// </summary>
    public override void AddActors(GameObject[] actors)
    {
        foreach (GameObject actor in actors)
        {
            AddActor(actor);
        }
    }
    public override void AddActor(GameObject actor)
    {
        actors.Add(actor);
        SetActorPosition();
    }
    public override int[] GetAllAnimIds()
    {
        return anims;
    }
    public override string[] GetAllCameraNames()
    {
        return cameras;
    }
    /// <summary>
    /// Actors added before Init are discarded, so AddActors must come after Init.
    /// </summary>
    public override void Init()
    {
        string path = Util.LuaPath(LuaFile);
        byte[] data = WebBytes.GetBytes(path);
		string str = GameUtils.BytesToString(data);
		ParseLusStr(str);
		actors = new List<GameObject>();
	}
	/// <summary>
	/// Every child of the root must be an element with time, type and data attributes. For example,
	/// time="2.5" type="1" data="12,1.5" becomes an Anim event at 2.5, and its first value 12 is
	/// also added to anims.
	/// </summary>
	void ParseLusStr(string lua)
	{
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		// A null resolver keeps the parser from fetching external resources.
		doc.XmlResolver = null;
		doc.LoadXml(lua);
		System.Xml.XmlElement root = doc.DocumentElement;
        events.Clear();
        temps.Clear();
        List<int> anims = new List<int>();
        List<string> cameras = new List<string>();
		foreach (System.Xml.XmlNode node in root.ChildNodes)
		{
			string time = (node as System.Xml.XmlElement).GetAttribute("time");
            string type = (node as System.Xml.XmlElement).GetAttribute("type");
			string data = (node as System.Xml.XmlElement).GetAttribute("data");
            DanceEvent e = new DanceEvent();
            e.time = float.Parse(time);
            e.type = (DanceEventType)(int.Parse(type));
			string[] a = data.Split(new char[]{','});
			e.data = a;
            if (e.type == DanceEventType.Anim)
            {
                anims.Add(int.Parse(a[0]));
            }
            if (e.type == DanceEventType.Camera)
            {
                cameras.Add(a[0].ToString());
            }
            events.Add(e);
            alvatro.DebugerLog.Log(data);
		}
        this.anims = anims.ToArray();
        this.cameras = cameras.ToArray();
	}
    /// <summary>
    /// Events are checked once right away, so those already due fire without waiting for the next
    /// physics step.
    /// </summary>
    public override void Play()
    {
        _isPlaying = true;
        FixedUpdate();
    }
    /// <summary>
    /// Only pauses: unlike the base class there is no Lua call or GC, and fired events stay
    /// removed, so Play resumes from the next unfired event and replaying needs Init again.
    /// </summary>
    public override void Stop()
    {
        _isPlaying = false;
    }
    void SetActorPosition()
    {
    }
    void FixedUpdate()
	{
        if (_isPlaying)
        {

            // Events fire in list order and the loop stops at the first one not yet due, so the
            // file must list events in ascending time.
            float t = MusicTime.time;
            temps.Clear();
            temps.AddRange(events);
            foreach (DanceEvent e in temps)
            {
                if (t >= e.time)
                {
                    Do(e);
                    events.Remove(e);
                }
                else
                {
                    break;
                }
            }
        }
    }
    void Do(DanceEvent data)
    {
        switch (data.type)
        {
            case DanceEventType.Anim:
                //角色播放动作
                foreach (GameObject actor in actors)
                {
                    // Anim needs an integer id in data[0] and a float in data[1]; data "12,1.5"
                    // plays 12 with 1.5 on every actor.
                    LuaOutputInterface.PlayDance(actor, int.Parse(data.data[0].ToString()), float.Parse(data.data[1].ToString()));
                }
                break;
            case DanceEventType.AnimSpeed:
                //调整播放SPEED
                foreach (GameObject actor in actors)
                {
                    // AnimSpeed applies the float in data[0] to every actor.
                    LuaOutputInterface.SetSpeed(actor, float.Parse(data.data[0].ToString()));
                }
                break;
            case DanceEventType.FaceAnim:
                foreach (GameObject actor in actors)
                {
                    // FaceAnim needs four values: an integer followed by three floats.
                    LuaOutputInterface.PlayFaceAnim(actor,int.Parse(data.data[0].ToString()), float.Parse(data.data[1].ToString()), float.Parse(data.data[2].ToString()), float.Parse(data.data[3].ToString()));
                }
                break;
            // Camera takes a camera name in data[0] and an integer in data[1]; the third argument
            // is always 1.
            case DanceEventType.Camera:
                //播放相机动作
                LuaOutputInterface.PlayCamera(data.data[0].ToString(), int.Parse(data.data[1].ToString()), 1);
                break;
            case DanceEventType.CameraSpeed:
                //调整相机
                LuaOutputInterface.SetCameraSpeed(float.Parse(data.data[0].ToString()));
                break;
            // GamePlay and AnnounceMusic carry no data and only run the base class callback lists.
            case DanceEventType.GamePlay:
                StartGameActionCallLua();
                break;
            case DanceEventType.AnnounceMusic:
                AnnounceMusicInfoActionFromLua();
                break;
        }
	}
}
