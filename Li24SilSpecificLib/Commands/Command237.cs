using ConvertersLib;
using HartUniversalCommandsLib;
using Li24SilSpecificLib.Properties;

namespace Li24SilSpecificLib.Commands
{
    /// <summary>
    /// Команда № 237 "Установка выходного тока-Iret" — установка выходного тока устройства в значение Iret
    /// </summary>
    public class Command237 : HartCommand
    {
        #region Properties

        /// <summary>
        /// Выходной ток, мА
        /// </summary>
        public float PvIret { get; private set; }

        #endregion

        public Command237(HartUniversalDevice device) : base(237, device, Resources.Command237Description)
        {
        }

        public override bool SetData(byte[] data)
        {
            // Replies shorter than 21 bytes are rejected, and PvIret keeps its previous value.
            if (data.Length < 21)
            {
                return false;
            }

            // Only the current at offset 12 is read; the rest of the reply is ignored here.
            PvIret = Converters.GetFloat(data, 12);

            return true;
        }
    }
}
