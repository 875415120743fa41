/*
 * A byte-backed Flags enum whose last value, 0x3, equals the OR of 0x1 and 0x2.
 */
namespace InjecaoCompleta.Model
{
	[System.Flags]
	public enum SinalIgnicao : byte
	{
		ISDBobinaIgnicao = 0x0,     // 0000 0000
		MSDSinalNegativo = 0x1,     // 0000 0001
		MagnetoSinalPositivo = 0x2, // 0000 0010
		MagnetoSinalNegativo = 0x3, // 0000 0011
	}
}
