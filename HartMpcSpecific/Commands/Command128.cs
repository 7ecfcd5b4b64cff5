using Hart.Universal;
using Hart.Universal.Tables;
using ConfigurationOfSeal = StaticDataMaterialLib.ConfigurationOfSeal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 128 class read static data material
	/// </summary>
	public class Command128 : HartCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		public Command128(Device device) : base(128, device, "Read static data material")
		{
		}

		/// <summary>
		/// Process connection type code
		/// </summary>
		public ProcessConnectionType ProcessConnectionType { get; private set; }

		/// <summary>
		/// Process connection material code
		/// </summary>
		public MaterialCodes ProcessConnectionMaterial { get; private set; }

		/// <summary>
		/// O-ring material code
		/// </summary>
		public ORingMaterial ORingMaterial { get; private set; }

		/// <summary>
		/// Sensor filling fluid code
		/// </summary>
		public FillingFluidCodes SensorFillingFluid { get; private set; }

		/// <summary>
		/// Nominal measuring range code
		/// </summary>
		public NominalMeasuringRange NominalMeasuringRange { get; private set; }

		/// <summary>
		/// Static pressure code
		/// </summary>
		public StaticPressure StaticPressure { get; private set; }

		/// <summary>
		/// Diaphragm seal size code
		/// </summary>
		public DiaphragmSealSize DiaphragmSealSize { get; private set; }

		/// <summary>
		/// Flange type code
		/// </summary>
		public FlangeType FlangeType { get; private set; }

		/// <summary>
		/// Seal diaphragm material code
		/// </summary>
		public MaterialCodes SealDiaphragmMaterial { get; private set; }

		/// <summary>
		/// Seal contact face material code
		/// </summary>
		public MaterialCodes SealContactFaceMaterial { get; private set; }

		/// <summary>
		/// Seal filling fluid code
		/// </summary>
		public FillingFluidCodes SealFillingFluid { get; private set; }

		/// <summary>
		/// Nominal pressure code
		/// </summary>
		public NominalPressure NominalPressure { get; private set; }

		/// <summary>
		/// Length of capillary - high pressure (H) code
		/// </summary>
		public LengthCapillaryCodes LengthCapillaryH { get; private set; }

		/// <summary>
		/// Length of capillary - low pressure (L) code
		/// </summary>
		public LengthCapillaryCodes LengthCapillaryL { get; private set; }

		/// <summary>
		/// Configuration of seal code
		/// </summary>
		public ConfigurationOfSeal ConfigurationOfSeal { get; private set; }

		/// <summary>
		/// Sets the specified data
		/// </summary>
		/// <param name="data">The specified byte array</param>
		/// <returns>True if the base had no problem setting the specified data</returns>
		public override bool SetData(byte[] data)
		{
			// All sixteen bytes are required, so the fallbacks to 0xfa below never trigger inside
			// this branch; byte 15 is not read.
			if (data.Length >= 16)
			{
				// Fifteen one-byte codes follow in fixed order from byte 0 to 14, each cast
				// straight to its enum without range checks.
				ProcessConnectionType = (ProcessConnectionType)(data.Length == 0 ? 0xfa : data[0]);
				ProcessConnectionMaterial = (MaterialCodes)(data.Length > 1 ? data[1] : 0xfa);
				ORingMaterial = (ORingMaterial)(data.Length > 2 ? data[2] : 0xfa);
				SensorFillingFluid = (FillingFluidCodes)(data.Length > 3 ? data[3] : 0xfa);
				NominalMeasuringRange = (NominalMeasuringRange)(data.Length > 4 ? data[4] : 0xfa);
				StaticPressure = (StaticPressure)(data.Length > 5 ? data[5] : 0xfa);
				DiaphragmSealSize = (DiaphragmSealSize)(data.Length > 6 ? data[6] : 0xfa);
				FlangeType = (FlangeType)(data.Length > 7 ? data[7] : 0xfa);
				SealDiaphragmMaterial = (MaterialCodes)(data.Length > 8 ? data[8] : 0xfa);
				SealContactFaceMaterial = (MaterialCodes)(data.Length > 9 ? data[9] : 0xfa);
				SealFillingFluid = (FillingFluidCodes)(data.Length > 10 ? data[10] : 0xfa);
				NominalPressure = (NominalPressure)(data.Length > 11 ? data[11] : 0xfa);
				LengthCapillaryH = (LengthCapillaryCodes)(data.Length > 12 ? data[12] : 0xfa);
				LengthCapillaryL = (LengthCapillaryCodes)(data.Length > 13 ? data[13] : 0xfa);
				ConfigurationOfSeal = (ConfigurationOfSeal)(data.Length > 14 ? data[14] : 0xfa);

				return true;
			}

			return false;
		}
	}
}
