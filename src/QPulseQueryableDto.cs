/*
 * Wraps an IQPulseDto so plugins can read field values by name. Each GetFieldValue call is passed
 * straight to the wrapped object.
 */
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.CommonInterfaces;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class QPulseQueryableDto : IQPulseQueryableDto
    {
        public QPulseQueryableDto(IQPulseDto qpulseDto)
        {
            mQPulseDto = qpulseDto;
        }

        public object GetFieldValue(string fieldName)
        {
            return mQPulseDto.GetFieldValue(fieldName);
        }

        #region Attributes

        private readonly IQPulseDto mQPulseDto;

        #endregion
    }
}
