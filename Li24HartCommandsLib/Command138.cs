/*
 * Builds the request for command 0x8A (138): a one-byte payload holding the UndoType value chosen
 * at construction.
 */
namespace Li24HartCommandsLib
{
    public class Command138 : HartUniversalCommandsLib.HartCommand
    {
        private UndoType undoType;

        public Command138(Li24HartDevice device, UndoType undoType)
            : base(0x8A, device, StringRes.Command138Description)
        {
            this.undoType = undoType;
        }

        public override byte[] GetData()
        {
            return new byte[] { (byte)undoType };
        }
    }
}
