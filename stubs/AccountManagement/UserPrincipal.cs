// Stand-in for System.DirectoryServices.AccountManagement.UserPrincipal (the .NET Framework's
// directory account of the signed-in user, absent under Mono): the signed-in user of this machine;
// and for its PrincipalException, the base of the errors the real lookup throws.
using System;

namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        private UserPrincipal(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>The user the program runs as.</summary>
        public static UserPrincipal Current
        {
            get { return new UserPrincipal(Environment.UserName); }
        }

        public string DisplayName { get; }
    }

    public abstract class PrincipalException : SystemException
    {
    }
}
