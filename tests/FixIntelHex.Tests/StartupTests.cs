using System;
using System.IO;
using Xunit;

namespace FixIntelHex.Tests
{
    public class StartupTests : IDisposable
    {
        private const string Line1 = ":10010000214601360121470136007EFE09D21901";
        private const string Line2 = ":100110002146017E17C20001FF5F160021480119";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StartupTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string WriteHex(string name, params string[] lines)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private static string Run(params string[] args)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Startup.Main(args);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void ChecksumCommandPrintsTheLineChecksum()
        {
            Assert.Contains("Checksum: 40", Run("-c", Line1));
        }

        [Fact]
        public void ValidateCommandFindsAWrongChecksumOnALaterLine()
        {
            string good = WriteHex("good.hex", Line1 + "40", Line2 + "28", ":00000001FF");
            string bad = WriteHex("bad.hex", Line1 + "40", Line2 + "29", ":00000001FF");

            Assert.Contains("appears to be valid.", Run("-v", good));
            Assert.Contains("does NOT appear to be valid.", Run("-v", bad));
        }

        [Fact]
        public void FixCommandRewritesEveryChecksum()
        {
            string input = WriteHex("in.hex", Line1 + "00", Line2 + "28", ":00000001AA");
            string output = Path.Combine(_folder, "out.hex");

            Assert.Contains("was written successfully.", Run("-f", input, output));
            Assert.Equal(new[] { Line1 + "40", Line2 + "28", ":00000001FF" }, File.ReadAllLines(output));
        }

        [Fact]
        public void HelpCommandPrintsTheUsage()
        {
            string usage = Run("-h");

            Assert.Contains("Usage: FixIntelHex", usage);
            foreach (string option in new[] { "-v [file name]", "-f [input file] [output file]", "-c [Intel Hex line", "-h" })
            {
                Assert.Contains("FixIntelHex " + option, usage);
            }
        }

        [Fact]
        public void CommandsReportErrorsOnBadInput()
        {
            Assert.Contains("ERROR: ", Run("-c"));
            Assert.Contains("ERROR: ", Run("-v", Path.Combine(_folder, "missing.hex")));
        }

        [Fact]
        public void ChecksumIsTheTwosComplementOfTheByteSum()
        {
            Assert.Equal(0xFF, Startup.CalculateChecksum(":00000001"));
            Assert.Equal(0x00, Startup.CalculateChecksum("FF01"));
        }

        [Fact]
        public void LinesMustBeHexPairs()
        {
            Assert.Equal(new short[] { 0x0A, 0xB0 }, Startup.StringToShortArray("  : 0AB0 "));
            Assert.Throws<ArgumentException>(() => Startup.StringToShortArray(" : "));
            Assert.Throws<ArgumentException>(() => Startup.StringToShortArray(":0A0"));
        }
    }
}
