/*
 * Builds a request to read a run of polyU coefficients and stores the reply in a five-slot array
 * exposed as PolyU. The constructor fixes the start slot and count, GetData sends a fixed header
 * carrying the byte length and 150 plus the byte offset, and SetData decodes the reply into the
 * matching slots.
 */
#region Using
using System;
using ConvertersLib;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;

#endregion

namespace SilProofTestPlugin.Commands
{
    public class ReadPolyUCommand: HartCommandWrapper<Mpc5Device>
    {
        private readonly int _index;
        private readonly int _floats;
        private readonly int _offset;
        private readonly int _nob;
        private readonly float[] _poly = new float[5];

        public ReadPolyUCommand(Mpc5Device device, int index, int floats) : base(200, device, "Read polyU")
        {
            // The run must start at slot 0–4, hold 1–4 floats and end within five slots; e.g.
            // index 2 with 3 floats gives offset 8, length 12, filling slots 2–4.
            if (index < 0 || index > 4 || floats < 1 || floats > 4 || index + floats > 5)
            {
                throw new ArgumentException("Nieprawidłowe argumenty");
            }

            _index = index;
            _floats = floats;
            _offset = index * 4;
            _nob = floats * 4;
        }


        public float[] PolyU
        {
            get { return _poly; }
        }

       
        public override byte[] GetData()
        {
            return new byte[] { 171, 188, 205, 222, 239, 0x00, (byte)_nob, 0x15, (byte)(150 + _offset) };
        }

        public override bool SetData(byte[] data)
        {
            // A reply of any other length returns false and leaves PolyU unchanged.
            if (data.Length == _nob)
            {
                int a = _index;
                for (int i = 0; i < _floats; i++)
                {
                    _poly[a++] = Converters.MSP430_2_IEE754(data, i * 4);
                }

                return true;
            }

            return false;
        }
    }
}
