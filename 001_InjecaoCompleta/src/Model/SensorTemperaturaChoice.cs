/*
 * An internal two-value enum: Desconectado is 0 and the default, Conectado is 1.
 */
namespace InjecaoCompleta.Model
{
	enum SensorTemperaturaChoice : int
	{
		Desconectado,
		Conectado
	}
}
