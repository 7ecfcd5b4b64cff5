/*
 * Holds the protocol names offered for selection and the one currently chosen. ProtocolInfo only
 * wraps a name.
 */
namespace ApplicationCore.ModemConfigForm
{
    public class ProtocolInfo
    {
        public string name { get; set; }

        public ProtocolInfo(string name)
        {
            this.name = name;
        }
    }

    public class ProtocolProvider
    {
        private string _protocolName;

        public ProtocolProvider()
        {
        }

        public string[] Protocols { get; private set; }

        public bool IsHart
        {
            // The comparison is case-insensitive through ToUpper, so "Hart" counts. Both checks
            // need a name to be set, because ToUpper on a null name throws.
            get { return _protocolName.ToUpper() == "HART"; }
        }

        public bool IsModbus
        {
            get { return _protocolName.ToUpper() == "MODBUS"; }
        }

        public bool IsNullOrEmpty
        {
            get { return string.IsNullOrEmpty(_protocolName); }
        }

        public void SetAvailableProtocols(string[] protocols)
        {
            this.Protocols = protocols;
        }

        public void SetProtocol(string protocolName)
        {
            _protocolName = protocolName;
        }

        /// <summary>
        /// Returns the raw selected name, which is null until SetProtocol is called.
        /// ModemConfigPresenter.Protocol reads this value.
        /// </summary>
        public override string ToString()
        {
            return _protocolName;
        }
    }
}
