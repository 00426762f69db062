/// <summary>
/// View of MicroPhoneProxy: the chat input, chat box and horn panel carry it so the proxy finds
/// them with GetComponent; the proxy calls nothing on it.
/// </summary>
public interface IMicroPhoneProxy
{
}
