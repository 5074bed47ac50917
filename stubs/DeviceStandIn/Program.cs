// Stand-in for the display module, which is not here: a plain program that opens the device end
// of a virtual serial port pair (its path is the first argument) and answers Form1's commands as
// Form1's code expects them. It keeps the files it was sent, the timer and the rotation state in
// memory and prints each command it gets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    static class Program
    {
        const int Capacity = 1024 * 1024;

        static FileStream port;
        static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        static int timer = 10;
        static bool rotating;

        static void Main(string[] args)
        {
            port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Console.WriteLine("display module stand-in on " + args[0]);
            while (true)
            {
                string line = ReadLine().TrimEnd('\r');
                if (line.Length == 0)
                {
                    continue;
                }
                Console.WriteLine("got: " + line);
                string[] parts = line.Split(new[] { "**" }, StringSplitOptions.None);
                string name = parts.Length > 1 ? parts[1] : "";
                switch (parts[0])
                {
                    case "freeSize":
                        Reply("free " + (Capacity - files.Values.Sum(f => f.Length)), "exit");
                        break;
                    case "settimer":
                        timer = int.Parse(name);
                        Reply("timer " + timer, "exit");
                        break;
                    case "sending":
                        Receive(name, int.Parse(parts[2]), int.Parse(parts[3]));
                        break;
                    case "clear":
                    case "delete":
                        if (!files.ContainsKey(name))
                        {
                            Reply("no file " + name, "exit");
                        }
                        else
                        {
                            if (parts[0] == "clear") files[name] = new byte[0]; else files.Remove(name);
                            Reply(parts[0] + " " + name + " done", "exit");
                        }
                        break;
                    case "fileinfo":
                        Reply(files.Count == 0 ? "no files" : string.Join(", ", files.Select(f => f.Key + " " + f.Value.Length)));
                        break;
                    case "startrotation":
                    case "stoprotation":
                        rotating = parts[0] == "startrotation";
                        Reply(rotating ? "rotation started, every " + timer + " s" : "rotation stopped");
                        break;
                }
            }
        }

        /// <summary>Reads size raw bytes in parts of chunk, answering "ok" to each, and keeps them.</summary>
        static void Receive(string name, int size, int chunk)
        {
            Reply("start", "exit");
            byte[] data = new byte[size];
            for (int done = 0; done < size;)
            {
                int part = Math.Min(chunk, size - done);
                for (int got = 0; got < part;)
                {
                    int n = port.Read(data, done + got, part - got);
                    if (n <= 0) throw new EndOfStreamException();
                    got += n;
                }
                done += part;
                Reply("ok");
            }
            files[name] = data;
            Console.WriteLine("kept " + name + ", " + size + " bytes");
        }

        static string ReadLine()
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = port.ReadByte()) != '\n')
            {
                if (b < 0) throw new EndOfStreamException();
                line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }

        /// <summary>Sends each line ending in "\r\n", as a microcontroller's println does.</summary>
        static void Reply(params string[] lines)
        {
            foreach (string line in lines)
            {
                Console.WriteLine("sent: " + line);
                byte[] data = Encoding.UTF8.GetBytes(line + "\r\n");
                port.Write(data, 0, data.Length);
            }
            port.Flush();
        }
    }
}
