namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Marks the JSON configuration object of a control (the values of ViewDefinition.config and tableLayout).
    /// </summary>
    internal interface IConfig
    {
    }
}
