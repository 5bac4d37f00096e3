// Stand-in for the game server that ServerBase loads: it binds its ports on loopback and reports its state.
using System.Net;
using System.Net.Sockets;
using PBB.Interface;

namespace Stubs
{
    public class StubServer : IServer
    {
        private string name;
        private int[] options;
        private TcpListener tcp;
        private UdpClient udp;

        public void SetOption(string name, int option1, int option2, int option3, int option4, int option5)
        {
            this.name = name;
            options = new[] { option1, option2, option3, option4, option5 };
        }

        public void StartTcp(int port)
        {
            tcp = new TcpListener(IPAddress.Loopback, port);
            tcp.Start();
        }

        public void StartUdp(int port)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        }

        public void Stop()
        {
            tcp.Stop();
            udp.Close();
        }

        public string GetDetailMessage()
        {
            return string.Format("{0} tcp {1} udp {2} options {3}", name, tcp.LocalEndpoint, udp.Client.LocalEndPoint, string.Join(",", options));
        }
    }
}
