/// <summary>
/// View of CreateRoomProxy (the create-room and create-wedding-room panels).
/// </summary>
public interface ICreateRoomProxy
{
}
