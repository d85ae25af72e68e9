// Stand-in for the application's business-object assembly, which can't be had here: how the
// current user's connection was signed in.
namespace OblaVo.Bacchus.BusinessObjects.Common
{
    public enum AuthenticationMode
    {
        ApplicationAccount,
        ActiveDirectory
    }

    public class ConnectionInfo
    {
        public AuthenticationMode AuthenticationMode { get; set; }
    }
}
