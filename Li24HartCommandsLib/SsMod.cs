/*
 * Picks the flags type that interprets a Li24 device's SSMod status word, by the MPT family of the
 * wrapped device.
 */
using System;
using System.Resources;
using HartUniversalCommandsLib;

namespace Li24HartCommandsLib
{
    public class SsMod
    {
        private readonly HartUniversalDevice _device;

        public SsMod(Li24HartDevice device)
        {
            // The implicit conversion gives the wrapped universal device, so the family checks run
            // against it.
            _device = (HartUniversalDevice)device;
        }

        public Type ModType => GetValueType();

        public ResourceManager ResManager => Resource.ResourceManager;

        private Type GetValueType()
        {
            // Checks run in order and the first match wins; a device matching none gets
            // SSModFlags.
            if (_device.IsMpt2() || _device.IsMpt3())
                return typeof(SSModFlagsMPT3);

            if (_device.IsMpt5())
                return typeof(SSModFlagsMPT5);

            if (_device.IsMpt7())
                return typeof(SSModFlagsMPT8);

            if (_device.IsMpt9() || _device.IsMpt10() || _device.IsMpt9Sil() || _device.IsMpt10Sil())
                return typeof(SSModFlagsMPT10);

            return typeof(SSModFlags);
        }
    }
}
