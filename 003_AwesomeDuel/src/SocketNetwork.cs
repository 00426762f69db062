/*
 * Implements INetwork with send and receive calls that both just return true.
 */
using UnityEngine;
using System.Net.Sockets;

/*
 * The simple socket manager
 */
public class SocketNetwork : INetwork
{
    public bool SendMessage()
    {
        return true;
    }
    public bool ReceiveMessage()
    {
        return true;
    }
};
