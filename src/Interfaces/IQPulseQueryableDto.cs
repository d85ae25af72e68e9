namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>
    /// Field look-up on a record for plug-ins.
    /// </summary>
    public interface IQPulseQueryableDto
    {
        object GetFieldValue (string fieldName);
    }
}
