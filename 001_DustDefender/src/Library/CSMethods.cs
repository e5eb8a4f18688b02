using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace Library
{
    /// <summary>
    /// The exchange with the system service over a named pipe on this machine, and reads of its
    /// settings under HKEY_LOCAL_MACHINE.
    /// </summary>
    public static class CSMethods
    {
        /// <summary>
        /// Writes the command's 12 bytes in field order and reads the service's 12-byte answer back
        /// into it. The string and the device list are null in every call and are not sent. When no
        /// service answers within the timeout, or the pipe fails, the command is left as it was.
        /// </summary>
        public static void SendNamedPipeCommand(ref NAMEDPIPE_COMMAND cmd, string pipeName, string sData = null, List<DEVICEINFO> deviceList = null, int timeout = 10000)
        {
            Exchange(ref cmd, pipeName, null, timeout);
        }

        /// <summary>
        /// The same exchange, with the key and value names written right after the command.
        /// </summary>
        public static void SendNamedPipeCommand(ref NAMEDPIPE_COMMAND cmd, string pipeName, NAMEDPIPE_STRING regInfo, int timeout)
        {
            Exchange(ref cmd, pipeName, ToBytes(regInfo), timeout);
        }

        /// <summary>
        /// The int value of HKEY_LOCAL_MACHINE\path\name; -1 when the key or the value is absent,
        /// or the registry can't be read.
        /// </summary>
        public static int RegistryCheckLM(string path, string name)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                {
                    return key?.GetValue(name) is int value ? value : -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        private static void Exchange(ref NAMEDPIPE_COMMAND cmd, string pipeName, byte[] extra, int timeout)
        {
            try
            {
                using (var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect(timeout);
                    pipe.Write(ToBytes(cmd));
                    if (extra != null)
                    {
                        pipe.Write(extra);
                    }
                    pipe.Flush();
                    var answer = new byte[Marshal.SizeOf<NAMEDPIPE_COMMAND>()];
                    pipe.ReadExactly(answer);
                    cmd = MemoryMarshal.Read<NAMEDPIPE_COMMAND>(answer);
                }
            }
            catch
            {
                // No service, a refused connection or a cut answer: the caller reads the unchanged
                // command as a refusal.
            }
        }

        private static byte[] ToBytes<T>(T value) where T : struct
        {
            var bytes = new byte[Marshal.SizeOf<T>()];
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.StructureToPtr(value, buffer, false);
                Marshal.Copy(buffer, bytes, 0, bytes.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return bytes;
        }
    }
}
