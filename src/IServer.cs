/*
 * Server contract: a name with five integer options, TCP and UDP start by port, stop, status text.
 */
namespace PBB.Interface
{
    public interface IServer
    {
        void SetOption(string name, int option1, int option2, int option3, int option4, int option5);
        void StartTcp(int port);
        void StartUdp(int port);
        void Stop();
        string GetDetailMessage();
    }
}
