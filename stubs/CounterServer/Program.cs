// 替身：代替信用交易柜台（柜台服务器）。用法：CounterServer <端口> <账本.json>
using System;
using System.Net;
using System.Threading;

namespace CounterServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var counter = new Counter(Book.Load(args[1]));
            int port = counter.Start(IPAddress.Loopback, int.Parse(args[0]));
            Console.WriteLine("counter listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
