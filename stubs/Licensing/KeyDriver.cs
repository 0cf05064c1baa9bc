// Stand-in for the licence key's driver, which can't be had here: its Lisp function saze_dist, which
// the acad console loads. No key is attached to this machine, so every request is answered as the
// driver answers it then: nothing read, a non-zero status. It never answers success.
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace LicenceKey
{
    public static class Driver
    {
        // A packet is 104 bytes: port, 0, the two command letters, label (16), password (16), data
        // (64), fail count (2), status (2, low byte first). On the wire it is 108 bytes in hex: four
        // random seed bytes at 25, 40, 53 and 102, the packet in the others, each XORed with its
        // position and the key that the seeds give.
        private static readonly int[] seeds = { 25, 40, 53, 102 };
        private const int Data = 36, Status = 102;
        // the status when no key answers on the port
        private const int NoKey = -1;

        [LispFunction("saze_dist")]
        public static ResultBuffer Distance(ResultBuffer args)
        {
            var packet = Unscramble(args.AsArray()[0].Value as string);
            for (int i = Data; i < Data + 64; i++) packet[i] = 0;
            packet[Status] = NoKey & 0xFF;
            packet[Status + 1] = (NoKey >> 8) & 0xFF;
            return new ResultBuffer(new TypedValue((int)LispDataType.Text, Scramble(packet)));
        }

        private static int[] Key(int[] wire) => new[]
        {
            wire[40] ^ 195, wire[102] ^ 41, wire[53] ^ 24, wire[25] ^ 251, wire[25] ^ 105, wire[102] ^ 5, wire[40] ^ 212, wire[53] ^ 247,
        };

        private static int[] Unscramble(string hex)
        {
            var wire = Enumerable.Range(0, 108).Select(i => Convert.ToInt32(hex.Substring(2 * i, 2), 16)).ToArray();
            var key = Key(wire);
            return Enumerable.Range(0, 108).Where(i => !seeds.Contains(i)).Select((i, j) => i ^ key[j % 8] ^ wire[i]).ToArray();
        }

        private static string Scramble(int[] packet)
        {
            var wire = new int[108];
            var random = new Random();
            foreach (var s in seeds) wire[s] = random.Next(256);
            var key = Key(wire);
            int j = 0;
            for (int i = 0; i < 108; i++)
                if (!seeds.Contains(i)) { wire[i] = i ^ key[j % 8] ^ packet[j]; j++; }
            return string.Concat(wire.Select(b => b.ToString("x2")));
        }
    }
}
