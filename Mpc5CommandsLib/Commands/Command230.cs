namespace Mpc5CommandsLib.Commands
{
	using HartUniversalCommandsLib;

	public class Command230 : HartCommandWrapper<HartUniversalDeviceWrapper>
	{
		/// <summary>
		/// Every revision starts at zero, so the properties are never null before a response.
		/// </summary>
		public Command230(HartUniversalDeviceWrapper device)
			: base(230, device, StringRes.Command230Description)
		{
			CpuHardwareRevision = new Revision();
			CpuSoftwareRevision = new Revision();
			MasterSoftwareRevision = new Revision();
			SlaveSoftwareRevision = new Revision();
			AdcHardwareRevision = new Revision();
			HartSoftwareRevision = new Revision();
		}

		/// <summary>
		/// Zainstalowana w urządzeniu wersja sprzętu dla CPU. 
		/// Starsza bajta to brygada a młodsza to rewizja. 
		/// Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		public Revision CpuHardwareRevision { get; private set; }

		/// <summary>
		/// Zainstalowana w urządzeniu wersja oprogramowania dla CPU. 
		/// Starsza bajta to brygada a młodsza to rewizja. 
		/// Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		public Revision CpuSoftwareRevision { get; private set; }

		/// <summary>
		/// Zainstalowana w urządzeniu wersja oprogramowania dla ‚master’. 
		/// Starsza bajta to brygada a młodsza to rewizja. 
		/// Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		public Revision MasterSoftwareRevision { get; private set; }

		/// <summary>
		/// Słownik urządzeń możliwych do zainstalowania w polu ‘slave’.
		/// Zainstalowana w urządzeniu wersja oprogramowania dla ‚slave.
		/// W polu ‘slave’ komunikacji HART może pracować aplikacja firmy Emerson(interfejs WirelessHART), 
		/// lub firmy Endress+Houser(interfejs HART przewodowy) lub firmy Pepperl+Fuchs(interfejs ISA100). 
		/// Starsza bajta to brygada a młodsza to rewizja oprogramowania i ewentualnie flaga pracy CRC włączonego 
		/// (jeśli wersja < 128 to CRC jest wyłączone). Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		public Revision SlaveSoftwareRevision { get; private set; }

		/// <summary>
		/// Zainstalowana w urządzeniu wersja sprzętu dla przetwornika ADC. 
		/// Starsza bajta to brygada a młodsza to rewizja. 
		/// Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		public Revision AdcHardwareRevision { get; private set; }

		/// <summary>
		/// Wersja oprogramowania CPU HART. Starsza bajta to brygada(brygada 4.) a młodsza to rewizja.
		/// Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		public Revision HartSoftwareRevision { get; private set; }

		public override bool SetData(byte[] data)
		{
			// Six two-byte revisions make 12 bytes. A shorter response leaves every value
			// unchanged. For example, bytes 02 01 at offsets 2 and 3 give CPU software 2.1.
			if (data.Length < 12) return false;

			CpuHardwareRevision = new Revision(data[0], data[1]);
			CpuSoftwareRevision = new Revision(data[2], data[3]);
			MasterSoftwareRevision = new Revision(data[4], data[5]);
			SlaveSoftwareRevision = new Revision(data[6], data[7]);
			AdcHardwareRevision = new Revision(data[8], data[9]);
			HartSoftwareRevision = new Revision(data[10], data[11]);

			// Only an Mpc5Device receives the values. The DeviceExtensions CPU-revision checks
			// read them from there, so they stay at zero for any other wrapper or when this
			// command has not run.
			if (device is Mpc5Device mpc5)
			{
				mpc5.cpuHardwareRevision = CpuHardwareRevision;
				mpc5.cpuSoftwareRevision = CpuSoftwareRevision;
				mpc5.masterSoftwareRevision = MasterSoftwareRevision;
				mpc5.slaveSoftwareRevision = SlaveSoftwareRevision;
				mpc5.adcHardwareRevision = AdcHardwareRevision;
				mpc5.hartSoftwareRevision = HartSoftwareRevision;
			}

			return true;
		}
	}
}
