/*
 * Reads a 16-byte ASCII manifold code from a response into the device's ManifoldCode. A response
 * under 16 bytes returns false and leaves the earlier value in place.
 */
using System.Text;
using HartUniversalCommandsLib;
using CommandTransactionLib;

namespace StaticDataMaterialLib
{
    public class Command235 : HartCommandWrapper<StaticDataMaterialsDeviceExtension>
    {
        public Command235(StaticDataMaterialsDeviceExtension device)
            : base(0xEB, device, StringRes.Command235Description)
        {
        }

        public override bool SetData(byte[] data)
        {
            if (data.Length >= 16)
            {
                // Bytes past offset 15 are ignored, and any padding inside the 16 is kept
                // untrimmed.
                device.ManifoldCode = Encoding.ASCII.GetString(data, 0, 16);

                return true;
            }
            else
            {	
                return false;
            }

        }

    }
}
