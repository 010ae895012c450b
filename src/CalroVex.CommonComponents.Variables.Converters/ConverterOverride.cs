namespace CalroVex.CommonComponents.Variables.Converters
{
    /// <summary>
    /// The unit that overrides the user's unit preference for one variable.
    /// </summary>
    public class ConverterOverride
    {
        public string VariableName { get; set; }

        public string Unit { get; set; }
    }
}
