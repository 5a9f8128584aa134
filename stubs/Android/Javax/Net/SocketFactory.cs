// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Socket = Java.Net.Socket;

namespace Javax.Net
{
    public abstract partial class SocketFactory : Java.Lang.Object
    {
        public abstract Socket CreateSocket(string host, int port);
    }
}
