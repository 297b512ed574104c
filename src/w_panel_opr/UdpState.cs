using System.Net;
using System.Net.Sockets;

namespace w_panel_opr
{
    /// <summary>
    /// Holds a UDP socket and its end point; GlobalUDP1 is the state of ReceiveCallback1.
    /// </summary>
    public class UdpState
    {
        public UdpClient UDPClient;
        public IPEndPoint EP;
    }
}
