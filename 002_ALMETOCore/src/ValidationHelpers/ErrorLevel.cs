namespace ValidationHelpers
{
    /// <summary>How serious a validation error is: Hint only advises, High marks a value the module must not get.</summary>
    public enum ErrorLevel
    {
        Hint,
        High
    }
}
