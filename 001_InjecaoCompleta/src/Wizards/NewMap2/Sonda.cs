/*
 * Option sets, each stored in one byte, with members numbered from 0 in declaration order, for
 * example Etanol is 1.
 */
namespace InjecaoCompleta.Wizards.NewMap2
{
  public enum Sonda : byte
  {
    Desligado,
    BandaEstreita,
    BandaLarga
  }

  public enum AtuadorLenta : byte
  {
    Solenoide,
    MotorPasso
  }

  public enum TaxaCompressaoOptions : byte
  {
    Baixa,
    Media,
    Alta
  }

  public enum ComandoValvulas : byte
  {
    Baixa,
    Media,
    Alta
  }

  public enum Combustivel : byte
  {
    Gasolina,
    Etanol,
    Metanol
  }
}
