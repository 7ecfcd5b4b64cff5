/*
 * Command 251 reads two MSP430-format floats, at offsets 0 and 4, into Avdd and AvccDvcc.
 */
using Hart.Universal;

namespace Hart.MpcSpecific.Mpc5.Commands
{
    public class Command251 : HartCommand
    {
        public Command251(Hart.Universal.Device device)
            : base(251, device, "Odczyt napięć AVCC/DVCC")
        {
        }
        public float Avdd { get; private set; }
        public float AvccDvcc { get; private set; }

        public override bool SetData(byte[] data)
        {
            // A reply under 24 bytes is rejected, and both properties keep their previous values.
            if (data.Length < 24)
                return false;
            Avdd = data.GetMsp430Float(0);
            AvccDvcc = data.GetMsp430Float(4);
            return true;
        }
    }
}
