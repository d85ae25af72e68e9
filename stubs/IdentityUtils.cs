// Stand-in for the application's sign-in assembly, which can't be had here: nobody is signed in
// until the host (or a test) calls SignIn, and the two getters return just what it was given.
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Security.Common
{
    public static class IdentityUtils
    {
        public static void SignIn (string userName, ConnectionInfo connectionInfo)
        {
            mCurrentUserName = userName;
            mCurrentConnectionInfo = connectionInfo;
        }

        public static string GetCurrentUserName ()
        {
            return mCurrentUserName;
        }

        public static ConnectionInfo GetCurrentConnectionInfo ()
        {
            return mCurrentConnectionInfo;
        }

        #region Attributes

        private static string mCurrentUserName;
        private static ConnectionInfo mCurrentConnectionInfo;

        #endregion
    }
}
