// Stand-in for the application's common-interfaces assembly, which can't be had here: a record,
// which the caller hands in.
namespace OblaVo.CommonInterfaces
{
    public interface IQPulseDto
    {
        object GetFieldValue (string fieldName);
    }
}
