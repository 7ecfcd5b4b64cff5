namespace MpcCommandsLib
{
	using System.Text;

	/// <summary>
	/// Product identifier of 30 decimal digits, packed two to a byte (BCD) in the first 15 bytes of
	/// the command 231 reply. Devices without one answer with the product code as text instead.
	/// </summary>
	public class ProductId
	{
		public const int Size = 15;

		private readonly byte[] bcd = new byte[Size];

		public ProductId(byte[] data, int index)
		{
			var count = System.Math.Min(Size, data.Length - index);
			System.Array.Copy(data, index, bcd, 0, count);

			// Valid only for a full, purely decimal field that is binary, not text: an identifier
			// starts with control bytes (00 01 ...), a product code with printable characters.
			var decimalDigits = true;
			var binary = false;
			for (var i = 0; i < Size; i++)
			{
				decimalDigits &= (bcd[i] >> 4) <= 9 && (bcd[i] & 0x0F) <= 9;
				binary |= bcd[i] < 0x20;
			}
			Valid = count == Size && decimalDigits && binary;
		}

		public bool Valid { get; }

		/// <summary>
		/// The digits, in groups of four joined by the separator; an empty separator gives the 30
		/// digits as one string.
		/// </summary>
		public string AsString(string separator)
		{
			var sb = new StringBuilder();
			for (var i = 0; i < Size; i++)
			{
				if (i > 0 && i % 2 == 0)
				{
					sb.Append(separator);
				}
				sb.Append(bcd[i].ToString("X2"));
			}
			return sb.ToString();
		}

		public override string ToString()
		{
			return AsString(" ");
		}
	}
}
