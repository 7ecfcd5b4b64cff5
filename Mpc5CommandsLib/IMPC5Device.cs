namespace Mpc5CommandsLib
{
	using HartUniversalCommandsLib;
	using MpcCommandsLib;

	/// <summary>
	/// Read-only view of an Mpc5Device. CPU revisions stay zero until command 230 has run, and the
	/// DeviceExtensions revision checks depend on them.
	/// </summary>
	public interface IMPC5Device
	{
		/// <summary>
		/// Logiczny numer urządzenia. Sekwencyjny numer seryjny produkcji jako liczba 16-bitowa.
		/// </summary>
		int DeviceIdNumber { get; }


		/// <summary>
		/// Output current range as one exclusive value. Command 141 sends it as byte 0, and
		/// commands 141 and 142 read it back there.
		/// </summary>
		AIFBModeFlags AIFBMode { get; }

		/// <summary>
		/// 	Zainstalowana w urządzeniu wersja sprzętu dla CPU. Starsza bajta to brygada a młodsza to rewizja. Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		Revision CpuHardwareRevision { get; }

		/// <summary>
		/// 	Zainstalowana w urządzeniu wersja oprogramowania dla CPU. Starsza bajta to brygada a młodsza to rewizja. Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		Revision CpuSoftwareRevision { get; }

		/// <summary>
		/// 	Zainstalowana w urządzeniu wersja oprogramowania dla ‚master’. W polu ‚master’ rezydują funkcje HART. Starsza bajta to brygada a młodsza to rewizja oprogramowania i ewentualnie flaga pracy CRC włączonego (jeśli wersja < 128 to CRC jest wyłączone). Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		Revision MasterSoftwareRevision { get; }

		/// <summary>
		/// 	Zainstalowana w urządzeniu wersja oprogramowania dla ‚slave’. Słownik urządzeń możliwych do zainstalowania w polu ‘slave’. W polu ‘slave’ komunikacji HART może pracować aplikacja firmy Emerson(interfejs WirelessHART), lub firmy Endress+Houser(interfejs HART przewodowy) lub firmy Pepperl+Fuchs(interfejs ISA100). Starsza bajta to brygada a młodsza to rewizja oprogramowania i ewentualnie flaga pracy CRC włączonego (jeśli wersja < 128 to CRC jest wyłączone). Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		Revision SlaveSoftwareRevision { get; }

		/// <summary>
		/// Zainstalowana w urządzeniu wersja sprzętu dla przetwornika ADC. Starsza bajta to brygada a młodsza to rewizja. Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		Revision AdcHardwareRevision { get; }

		/// <summary>
		/// 	Wersja oprogramowania CPU HART. Starsza bajta to brygada(brygada 4.) a młodsza to rewizja. Jeśli brak wartości, ustawiany jest na 00’00.
		/// </summary>
		Revision HartSoftwareRevision { get; }

		/// <summary>
		/// Jednostka:
		/// - 0 .. Pa
		/// - 1 .. bar
		/// - 2 .. kPa
		/// - 3 .. atm
		/// - 4 .. torr
		/// - 5 .. cmH20
		/// - 6 .. cmHg
		/// </summary>
		UnitsCodes SensorTrimPointsUnit { get; }

		/// <summary>
		/// Both sensor trim points are given in SensorTrimPointsUnit.
		/// </summary>
		float SensorLowerTrimPoint { get; }

		float SensorUpperTrimPoint { get; }


		/// <summary>
		/// Jednostka:
		/// - 0 .. Pa
		/// - 1 .. bar
		/// - 2 .. mbar
		/// - 3 .. kbar
		/// - 4 .. kPa
		/// </summary>
		UnitsCodes CurrentTrimPointsUnit { get; }

		/// <summary>
		/// Both current trim points are given in CurrentTrimPointsUnit.
		/// </summary>
		float CurrentLowerTrimPoint { get; }

		float CurrentUpperTrimPoint { get; }

		/// <summary>
		/// Bit mask carried as byte 3 of commands 141 and 142. Bit 0x1 has two names in
		/// AlarmConfigFlags.
		/// </summary>
		AlarmConfigFlags AlarmConfiguration { get; }

		/// <summary>
		/// Filter byte, carried as byte 2 of commands 141 and 142. The two-argument command 141
		/// constructor resends this value unchanged.
		/// </summary>
		byte Filtration { get; }

		/// <summary>
		/// Numer katalogowy urządzenia.
		/// </summary>
		string ProductCode { get; }

		/// <summary>
		/// Mpc5Device implements this explicitly by returning its base class value.
		/// </summary>
		ProductId ProductId { get; }

		/// <summary>
		/// Jednostka:
		/// - 0 .. Pa
		/// - 1 .. bar
		/// - 2 .. mbar
		/// - 3 .. kbar
		/// - 4 .. kpascal1
		/// - 5 .. atm
		/// - 6 .. tor
		/// - 7 .. psi1
		/// - 8 .. mmHg
		/// - 9 .. mmH20
		/// - 10 .. inchH20
		/// - 11 .. Inch Hg2
		/// - 12 .. H2O@ 20 deg C1
		/// - 13 .. torr
		/// - 14 .. H2O@ 4 deg C1
		/// - 15 .. cmH20
		/// - 16 .. dmH20
		/// - 17 .. cmHg
		/// </summary>
		UnitsCodes MaxWorkPressureUnit { get; }
		/// <summary>
		/// Maksymalne dopuszczalne ciśnienie pracy wg katalogu.
		/// </summary>
		float MaxWorkPressure { get; }

		/// <summary>
		/// Jednostka:
		/// - 0 .. Pa
		/// - 1 .. bar
		/// - 2 .. mbar
		/// - 3 .. kbar
		/// - 4 .. kpascal1
		/// - 5 .. atm
		/// - 6 .. tor
		/// - 7 .. psi1
		/// - 8 .. mmHg
		/// - 9 .. mmH20
		/// - 10 .. inchH20
		/// - 11 .. Inch Hg2
		/// - 12 .. H2O@ 20 deg C1
		/// - 13 .. torr
		/// - 14 .. H2O@ 4 deg C1
		/// - 15 .. cmH20
		/// - 16 .. dmH20
		/// - 17 .. cmHg
		/// </summary>
		UnitsCodes MinWorkPressureUnit { get; }

		/// <summary>
		/// Minimalne dopuszczalne ciśnienie pracy wg katalogu.
		/// </summary>
		float MinWorkPressure { get; }

		/// <summary>
		/// Jednostka:
		/// - 30 .. deg C
		/// - 31 .. deg F
		/// - 32 .. deg R
		/// - 33 .. K
		/// </summary>
		UnitsCodes MaxWorkTemperatureUnit { get; }
		/// <summary>
		/// Maksymalna dopuszczalna temperatura pracy wg katalogu.
		/// </summary>
		float MaxWorkTemperature { get; }

		/// <summary>
		/// Jednostka:
		/// - 30 .. deg C
		/// - 31 .. deg F
		/// - 32 .. deg R
		/// - 33 .. K
		/// </summary>
		UnitsCodes MinWorkTemperatureUnit { get; }
		/// <summary>
		/// Minimalna dopuszczalna temperatura pracy wg katalogu.
		/// </summary>
		float MinWorkTemperature { get; }

		/// <summary>
		/// 	Deskryptor urządzenia wprowadzany do urządzenia przez użytkownika (6 pierwszych znaków).
		/// </summary>
		string LongTag { get; }

		/// <summary>
		/// Nieużywane only 0.0.
		/// </summary>
		float StartPointRad { get; }
	}
}
