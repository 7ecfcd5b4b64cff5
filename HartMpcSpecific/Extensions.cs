/*
 * Reads a float at index by passing HartCommand.BigEndian's result through
 * HartCommand.MSP430_2_IEE754.
 */
using Hart.Universal;

namespace Hart.MpcSpecific
{
    public static class Extensions
    {
        public static float GetMsp430Float(this byte[] buffer, int index)
        {
            return HartCommand.MSP430_2_IEE754(HartCommand.BigEndian(buffer, index));
        }
    }
}
