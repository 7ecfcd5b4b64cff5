/*
 * Command 254 reads six MSP430-format floats at offsets 0, 4, 8, 12, 16 and 20 into Value1 through
 * Value6. ULoop and PvIret are named aliases for Value5 and Value6.
 */
using Hart.Universal;

namespace Hart.MpcSpecific.Mpc5.Commands
{

    public class Command254 : HartCommand
    {
        public Command254(Hart.Universal.Device device)
            : base(254, device, "Read ULoop, PvIret, and more...")
        {
        }
        public float Value1 { get; private set;}

        public float Value2 { get; private set;}

        public float Value3 { get; private set;}

        public float Value4 { get; private set;}

        public float Value5 { get; private set;}

        public float Value6 { get; private set;}

        public float ULoop => Value5;
        public float PvIret => Value6;

        public override bool SetData(byte[] data)
        {
            // A reply under 24 bytes is rejected and leaves every value as it was, including the
            // two aliases.
            if (data.Length < 24)
                return false;
            Value1 = data.GetMsp430Float(0);
            Value2 = data.GetMsp430Float(4);
            Value3 = data.GetMsp430Float(8);
            Value4 = data.GetMsp430Float(12);
            Value5 = data.GetMsp430Float(16);
            Value6 = data.GetMsp430Float(20);
            return true;
        }
    }

}
