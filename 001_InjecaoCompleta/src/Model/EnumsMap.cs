/*
 * Coil groups A/B and pins 1/2, with A and Pino1 as zero.
 */
namespace InjecaoCompleta.Model
{
  public enum MPBobinas
  {
    A,
    B,
  }

  public enum MPPinos
  {
    Pino1,
    Pino2,
  }
}
