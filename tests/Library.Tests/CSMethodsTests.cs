/*
 * Runs CSMethods against a local named-pipe server that each test starts on its own task under a
 * fresh name. The tests check that the command goes out as three ints in field order and that the
 * answer overwrites the caller's command. They also check that the key and value follow the
 * command in the string form, and that a missing server or a cut answer leaves the command as it
 * was.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Library;
using Xunit;

namespace Library.Tests
{
    public class CSMethodsTests
    {
        /// <summary>
        /// A new GUID per call keeps tests that run in parallel from connecting to each other's
        /// servers.
        /// </summary>
        private static string NewPipeName() => "CSMethodsTests_" + Guid.NewGuid().ToString("N");

        private static NAMEDPIPE_COMMAND Command(SERVICE_COMMAND command, int state, int data) =>
            new NAMEDPIPE_COMMAND { Command = (int)command, State = state, Data = data };

        [Fact]
        public async Task Exchange_SendsFieldsInOrder_AndAnswerLandsInTheCommand()
        {
            string pipeName = NewPipeName();
            using var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1);
            // WaitForConnection blocks until the client connects, so the server has to run on its
            // own task.
            Task<int[]> serving = Task.Run(() =>
            {
                server.WaitForConnection();
                var reader = new BinaryReader(server);
                // BinaryReader reads little-endian ints, so the three values match the struct's
                // fields only if they were written in order: Command, State, Data.
                var got = new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() };
                var writer = new BinaryWriter(server);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0x0100);
                writer.Flush();
                return got;
            });

            var cmd = Command(SERVICE_COMMAND.CMD_WMI_GETFUNCTION, 0, 0x307);
            // SendNamedPipeCommand blocks, so it runs on its own task while the server task is
            // still waiting; the default 10000 ms timeout applies.
            await Task.Run(() => CSMethods.SendNamedPipeCommand(ref cmd, pipeName));

            Assert.Equal(new[] { (int)SERVICE_COMMAND.CMD_WMI_GETFUNCTION, 0, 0x307 }, await serving);
            // The answer (0, 0, 0x0100) replaces the sent (CMD_WMI_GETFUNCTION, 0, 0x307) field by
            // field.
            Assert.Equal((0, 0, 0x0100), (cmd.Command, cmd.State, cmd.Data));
        }

        [Fact]
        public async Task StringForm_SendsKeyAndValueAfterTheCommand()
        {
            string pipeName = NewPipeName();
            using var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1);
            Task<(int, int, string, string)> serving = Task.Run(() =>
            {
                server.WaitForConnection();
                var reader = new BinaryReader(server);
                int command = reader.ReadInt32();
                int state = reader.ReadInt32();
                // Data is read only to move past it to the string block.
                reader.ReadInt32();
                // Key and value are two runs of Unicode characters of the same fixed length.
                int half = Marshal.SizeOf<NAMEDPIPE_STRING>() / 2;
                // TrimEnd drops the NUL padding that fills the fixed-length field after the text.
                string key = Encoding.Unicode.GetString(reader.ReadBytes(half)).TrimEnd('\0');
                string value = Encoding.Unicode.GetString(reader.ReadBytes(half)).TrimEnd('\0');
                // A 12-byte answer completes the client's read so that its call returns.
                server.Write(new byte[12]);
                return (command, state, key, value);
            });

            var cmd = Command(SERVICE_COMMAND.CMD_SET_LM_REGISTRY, 1, 0);
            var regInfo = new NAMEDPIPE_STRING { sKey = @"Software\OEM\Test", sValue = "DontShowHDDLock" };
            await Task.Run(() => CSMethods.SendNamedPipeCommand(ref cmd, pipeName, regInfo, 10000));

            Assert.Equal(((int)SERVICE_COMMAND.CMD_SET_LM_REGISTRY, 1, @"Software\OEM\Test", "DontShowHDDLock"), await serving);
            // Command 0 shows that the answer was copied back after the strings were sent.
            Assert.Equal(0, cmd.Command);
        }

        [Fact]
        public void NoServer_ReturnsWithinTheTimeout_AndLeavesTheCommandUnchanged()
        {
            var cmd = Command(SERVICE_COMMAND.CMD_HDD_SECURITY, 1, 0);
            var clock = Stopwatch.StartNew();

            // With no server under this name, Connect(300) times out, and Exchange catches the
            // exception.
            CSMethods.SendNamedPipeCommand(ref cmd, NewPipeName(), null, null, 300);

            // The 5000 ms bound leaves slack over the 300 ms timeout, while still failing if the
            // default 10000 ms were used.
            Assert.True(clock.ElapsedMilliseconds < 5000, $"took {clock.ElapsedMilliseconds} ms");
            Assert.Equal(((int)SERVICE_COMMAND.CMD_HDD_SECURITY, 1, 0), (cmd.Command, cmd.State, cmd.Data));
        }

        [Fact]
        public async Task CutAnswer_LeavesTheCommandUnchanged()
        {
            string pipeName = NewPipeName();
            using var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1);
            Task serving = Task.Run(() =>
            {
                server.WaitForConnection();
                // Taking the whole command first lets the client's write finish before the cut.
                server.ReadExactly(new byte[12]);
                // Only the first field of the answer, then the service hangs up.
                server.Write(new byte[4]);
                // After 4 of the 12 answer bytes, ReadExactly hits the end of the stream and
                // throws, and Exchange swallows the exception.
                server.Disconnect();
            });

            var cmd = Command(SERVICE_COMMAND.CMD_HDD_SECURITY, 1, 0);
            await Task.Run(() => CSMethods.SendNamedPipeCommand(ref cmd, pipeName));
            // Awaiting the server surfaces any exception it threw.
            await serving;

            Assert.Equal(((int)SERVICE_COMMAND.CMD_HDD_SECURITY, 1, 0), (cmd.Command, cmd.State, cmd.Data));
        }

        [Fact]
        public void RegistryCheckLM_OfAnAbsentValue_IsMinusOne()
        {
            // The random key name guarantees an absent key, so OpenSubKey yields null and the
            // result is -1.
            Assert.Equal(-1, CSMethods.RegistryCheckLM(@"Software\OEM\NoSuchKey_" + Guid.NewGuid().ToString("N"), "NoSuchValue"));
        }
    }
}
