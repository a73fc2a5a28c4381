// Stands in for ZeroMQ.SocketType of the clrzmq binding, which NuGet does not serve. Only the
// values the project uses.
namespace ZeroMQ
{
    public enum SocketType
    {
        SUB
    }
}
