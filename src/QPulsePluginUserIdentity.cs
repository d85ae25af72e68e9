/*
 * Exposes the current user's name and authentication type to plugins. Both values are read fresh
 * from IdentityUtils on every property get.
 */
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Security.Common;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;

namespace OblaVo.QPulse.Windows.Extensibility
{
    public class QPulsePluginUserIdentity : IQPulsePluginUserIdentity
    {
        public string Username
        {
            get
            {
                return IdentityUtils.GetCurrentUserName();
            }
        }

        public QPulseAuthenticationType AuthenticationType
        {
            get 
            {
                var connectionInfo = IdentityUtils.GetCurrentConnectionInfo();
                if (connectionInfo.AuthenticationMode == AuthenticationMode.ActiveDirectory)
                    return QPulseAuthenticationType.ActiveDirectory;

                // Any authentication mode other than ActiveDirectory is reported as QPulseAccount.
                return QPulseAuthenticationType.QPulseAccount;
            }
        }
    }
}
