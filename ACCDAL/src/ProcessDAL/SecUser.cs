/*
 * Returns the current thread principal's name when it is authenticated, otherwise the fixed name
 * "Tester".
 */
using System.Threading;

namespace ACCDAL.ProcessDAL
{
    public class SecUser
    {
        public static string GetUserName()
        {
            if (Thread.CurrentPrincipal.Identity.IsAuthenticated == true)
            {
                return Thread.CurrentPrincipal.Identity.Name;
            }
            else
            {
                return "Tester";
            }
        }
    }
}
