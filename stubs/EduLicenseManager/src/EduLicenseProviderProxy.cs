// Stand-in for EduLicenseManager.EduLicenseProviderProxy, the SOAP client of the maker's licence
// server (education edition). Its ResetPassword call asks that server to mail a temporary admin
// password to the licence holder. That server is not part of this tree and cannot be reached, so
// this stand-in always refuses: every call completes with Result false and no mail is sent.
using System;
using System.ComponentModel;

namespace EduLicenseManager
{
    public delegate void ResetPasswordCompletedEventHandler(object sender, ResetPasswordCompletedEventArgs e);

    public class ResetPasswordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly bool result;

        public ResetPasswordCompletedEventArgs(bool result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            this.result = result;
        }

        /// <summary>True when the server accepted the reset and mailed the temporary password.</summary>
        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return result;
            }
        }
    }

    public class EduLicenseProviderProxy
    {
        public event ResetPasswordCompletedEventHandler ResetPasswordCompleted;

        /// <summary>
        /// Starts the reset request. As with a generated SOAP proxy, ResetPasswordCompleted is
        /// raised later on the caller's synchronization context (the UI thread of a form).
        /// </summary>
        public void ResetPasswordAsync(string prodCode, string companyName, string registerCode, string tempPassword)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            operation.PostOperationCompleted(state =>
            {
                ResetPasswordCompleted?.Invoke(this, new ResetPasswordCompletedEventArgs(false, null, false, null));
            }, null);
        }
    }
}
