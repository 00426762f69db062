/// <summary>
/// The room's name and password that the host changes (UIPath.ModifyRoomInfoPanel), shown with the
/// room's own; the confirm button asks CreateRoomProxy to change them.
/// </summary>
public class ModifyRoomInfoPanel : BaseDialogPanel, ICreateRoomProxy
{
	CreateRoomProxy proxy;

	public UIInput RoomNameInput;
	public UIInput RoomPasswordInput;
	public UIButton ComfirmBtn;

	protected override void Awake()
	{
		proxy = gameObject.AddComponent<CreateRoomProxy>();
		base.Awake();
		EventDelegate.Add(ComfirmBtn.onClick, ComfirmClickHandler);
	}

	void Start()
	{
		RoomInfo roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;
		RoomNameInput.value = roomInfo.nRoomName;
		RoomPasswordInput.value = roomInfo.password;
	}

	void ComfirmClickHandler()
	{
		proxy.ModifyRoom(RoomNameInput.value, RoomPasswordInput.value);
	}
}
