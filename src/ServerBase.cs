/*
 * Loads a server type from an assembly file named on the command line, configures it, and starts
 * its TCP and UDP sides. Main then echoes the server's detail message for each console line, and
 * stops the server on "exit" or end of input.
 */
using System;
using System.IO;
using System.Reflection;
using PBB.Interface;

namespace ServerBase
{
    class ServerBase
    {
        static void Main(string[] args)
        {
            IServer server = GetServer(args);
            if (server != null)
            {
                while (true)
                {
                    string str = Console.ReadLine();
                    // A null line means standard input has closed, so the server is stopped
                    // instead of looping forever.
                    if (str == "exit" || str == null)
                    {
                        server.Stop();
                        break;
                    }
                    Console.WriteLine(server.GetDetailMessage());
                }
            }

        }
        
        
        /// <summary>
        /// 获取服务器实例
        /// </summary> 
        /// <param name="args">启动参数</param>
        private static IServer GetServer(string[] args)
        {
            try
            {
                // Too few arguments, an unparsable integer, or a missing file or type all land in
                // the catch, and Main then ends without looping.
                Assembly asm = Assembly.Load(File.ReadAllBytes(Path.GetFullPath(args[1]))); //加载Server程序集
                object instance = Activator.CreateInstance(asm.GetType(args[2]));//创建Server实例
                IServer server = (IServer)instance;
                server.SetOption(args[0], int.Parse(args[4]), int.Parse(args[5]), int.Parse(args[7]), int.Parse(args[8]), int.Parse(args[9]));
                server.StartTcp(int.Parse(args[3]));
                server.StartUdp(int.Parse(args[6]));
                return server;
            }
            catch (Exception e)
            {
                // Guarded because the failure may be an empty argument array.
                Console.WriteLine("创建{0}失败", args.Length > 0 ? args[0] : "");
                Console.WriteLine(e.Message);
                return null;
            }
        }
    }
}
