namespace InjecaoCompleta.Model
{
	public enum SensorSondaChoice : int
	{
		BandaEstreita,
		BandaLarga
	}
}
