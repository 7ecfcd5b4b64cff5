/*
 * Builds a request that writes floats from a caller's array into the polyU slots and decodes the
 * reply back into PolyU. GetData appends the encoded floats to a fixed header that carries the
 * payload length and 150 plus the byte offset. SetData accepts only a reply of exactly that
 * length.
 */
#region Using
using System;
using System.Linq;
using ConvertersLib;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;

#endregion

namespace SilProofTestPlugin.Commands
{
    public class WritePolyUCommand: HartCommandWrapper<Mpc5Device>
    {
        private readonly int _index;
        private readonly float[] _floats;
        private readonly int _offset;
        private readonly int _nob;
        private readonly float[] _poly = new float[5];
        public WritePolyUCommand(Mpc5Device device, int index, float[] floats) : base(200, device, "Write polyU")
        {
            if (index < 0 || index > 4 || floats.Length < 1 || floats.Length > 5)
            {
                throw new ArgumentException("Nieprawidłowe argumenty");
            }

            _index = index;
            _floats = floats;
            _offset = index * 4;
            // The payload covers the floats from the start slot onward, capped at four. For
            // example, five floats from index 0 give min(20, 16) = 16 bytes, so the fifth float is
            // not sent.
            _nob = Math.Min((floats.Length - index) * 4, 16);
        }

        public float[] PolyU
        {
            get { return _poly; }
        }

        public override byte[] GetData()
        {
            var a = new byte[] { 171, 188, 205, 222, 239, 0x85, (byte)_nob, 0x15, (byte)(150 + _offset) };
            var b = new byte[_nob];
            int p = 0;
            int t = _index;
            while (p < _nob)
            {
                // Values are taken from the caller's array at the same positions as the slots, so
                // slot t is written from _floats[t].
                Converters.IEE754_2_MSP430(_floats[t], b, p);
                p += 4;
                t++;
            }

            return a.Concat(b).ToArray();
        }

        public override bool SetData(byte[] data)
        {
            if (data.Length == _nob)
            {
                int a = _index;
                for (int i = 0; i < _nob; i += 4)
                {
                    _poly[a++] = Converters.MSP430_2_IEE754(data, i);
                }

                return true;
            }

            return false;
        }
    }
}
