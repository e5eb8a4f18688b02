// Stand-in, not the real thing: a plain console program that takes the place of the system
// service behind the named pipe QASvcCommand and of the tray program's per-session pipe
// QAEventCommand_<session id>, neither of which exists outside the maker's machines. It accepts
// every command and changes nothing on the machine, so that DustDefender and SwitchLock can run
// past their refusal paths.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Library;

namespace PipeServiceStub
{
    internal static class Program
    {
        private static void Main()
        {
            string[] pipeNames = { "QASvcCommand", "QAEventCommand_" + Process.GetCurrentProcess().SessionId };
            Console.WriteLine("Serving " + string.Join(" and ", pipeNames) + "; Ctrl+C stops.");
            Task.WaitAll(Array.ConvertAll(pipeNames, pipeName => Task.Run(() => Serve(pipeName))));
        }

        // One client after another, until the program is stopped.
        private static void Serve(string pipeName)
        {
            while (true)
            {
                using (var pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1))
                {
                    pipe.WaitForConnection();
                    try
                    {
                        var command = new byte[Marshal.SizeOf<NAMEDPIPE_COMMAND>()];
                        pipe.ReadExactly(command);
                        var cmd = MemoryMarshal.Read<NAMEDPIPE_COMMAND>(command);
                        string line = $"{pipeName}: {(SERVICE_COMMAND)cmd.Command} State={cmd.State} Data=0x{cmd.Data:X8}";
                        if (cmd.Command == (int)SERVICE_COMMAND.CMD_SET_LM_REGISTRY)
                        {
                            NAMEDPIPE_STRING regInfo = ReadString(pipe);
                            line += $" Key={regInfo.sKey} Value={regInfo.sValue}";
                        }
                        Console.WriteLine(line);
                        // Command 0, State 0, Data 0: accepted; for CMD_WMI_GETFUNCTION it also
                        // reads as "not cleaning".
                        pipe.Write(new byte[command.Length]);
                        pipe.Flush();
                        // Waits for the client to hang up, so that the answer is read before the
                        // pipe closes.
                        pipe.ReadByte();
                    }
                    catch (IOException e)
                    {
                        Console.WriteLine($"{pipeName}: {e.Message}");
                    }
                }
            }
        }

        private static NAMEDPIPE_STRING ReadString(Stream pipe)
        {
            var bytes = new byte[Marshal.SizeOf<NAMEDPIPE_STRING>()];
            pipe.ReadExactly(bytes);
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure<NAMEDPIPE_STRING>(handle.AddrOfPinnedObject());
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
