namespace MPCLinTableCommandsLib
{
	using CommonsLib;

	/// <summary>
	/// The MPC linearisation table: 21 points, X and Y as fractions 0..1.
	/// </summary>
	public interface IMpcLinTableDevice
	{
		Point[] Table { get; }
	}
}
