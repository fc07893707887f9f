using System.Collections.Generic;
using System.Linq;

namespace CyleTia.Classes
{
    namespace TestJigs
    {
        /// <summary>
        /// Version 4 jig (30 channels, 115200 baud, binary). Channels are grouped 5 to a slice; a
        /// relay frame sets one slice: 0x02, 0x05, slice, then the power, loop_com, loop_ext and
        /// loop_int bits of its 5 channels (bit n = channel slice*5+n+1), then the XOR of the
        /// bytes before it. The jig answers each frame with a 17-byte status reply.
        /// </summary>
        internal class clsTestJigV4 : clsTestJig
        {
            internal clsTestJigV4(string comPort) : base(comPort, eTestJigVersions.V4) { }

            internal override List<byte[]> getInitCommands()
            {
                return this.cmdSetRelays();
            }

            internal override List<byte[]> cmdSetRelay(int channel)
            {
                if (!this.Channels.ContainsKey(channel)) { return new List<byte[]>(); }
                return this.cmdSetRelay(this.Channels[channel].slice);
            }

            internal override List<byte[]> cmdSetRelay(byte slice)
            {
                byte[] frame = new byte[] { 0x02, 0x05, slice, 0, 0, 0, 0, 0 };
                foreach (clsChannel channel in this.Channels.Values.Where(c => c.slice == slice))
                {
                    byte mask = (byte)(1 << channel.bit);
                    if (channel.powered) frame[3] |= mask;
                    if (channel.loop_com) frame[4] |= mask;
                    if (channel.loop_ext) frame[5] |= mask;
                    if (channel.loop_int) frame[6] |= mask;
                }
                for (int i = 0; i < 7; i++) frame[7] ^= frame[i];
                return new List<byte[]>(1) { frame };
            }

            internal override List<byte[]> cmdSetRelays()
            {
                List<byte[]> result = new List<byte[]>();
                foreach (byte slice in this.Channels.Values.Select(c => c.slice).Distinct().OrderBy(s => s)) { result.AddRange(this.cmdSetRelay(slice)); }
                return result;
            }
        }
    }
}
