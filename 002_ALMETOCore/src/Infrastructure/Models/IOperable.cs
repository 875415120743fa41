/*
 * Lets Escala and other generic code read and write a model's value as a single decimal.
 */
namespace ALMETO.Infrastructure.Models
{
    public interface IOperable
    {
        decimal Value { get; set; }
    }
}
