namespace ALMETO.Infrastructure.Models
{
    /// <summary>A map value (cell or axis point) that map views read and change as one decimal, whatever it measures.</summary>
    public interface IOperable
    {
        decimal Value { get; set; }
    }
}
