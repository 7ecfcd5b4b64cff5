using CommonsLib;
using MPCLinTableCommandsLib;
using SerializeHelper;
using System.Xml.Serialization;

namespace MPCLinTablePlugin
{
	/// <summary>
	/// XML-serializable holder for a 21-point table, used to save and restore the editor's
	/// contents.
	/// </summary>
	public class MpcLinTableDeviceSerializeProxy : SerializeProxyDevice, 
		IMpcLinTableDevice
	{
		[XmlElement()] public Point[] table = new Point[21];
		
		/// <summary>
		/// Ignored by the serializer so the table is written only once, through the public field.
		/// </summary>
		[XmlIgnore()]
		public Point[] Table
		{
			get { return table; }
			set { table = value; }
		}
	}
}
