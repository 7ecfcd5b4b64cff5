namespace Hart.Universal.Statuses
{
    /// <summary>
    /// The second reply status byte, decoded and formatted by HartFrameLib's FieldDeviceStatus;
    /// Value is the raw byte.
    /// </summary>
    public class FieldDeviceStatus : HartFrameLib.FieldDeviceStatus
    {
        public FieldDeviceStatus(byte value) : base(value)
        {
        }

        public new byte Value => (byte)base.Value;
    }
}
