/// <summary>
/// Static sizing and timing values read by the networking code, such as the ring capacities for
/// received bytes, packets and queued messages.
/// </summary>
public class GameDefine
{
    public GameDefine() { }

    public static ulong message_handler_count = 4096;

    public static int net_send_buffer_size = 1024 * 1024;
    public static ulong net_receive_buffer_size = 1024 * 1024;
    public static int message_buffer_size = 10240;

    public static int receive_buffer_size = 65536;
    public static float net_timeout_time = 5f;

}
