// Stand-in for Xamarin.Auth.Authenticator and its event args: the Completed and Error events a
// sign-in raises.
using System;

namespace Xamarin.Auth
{
    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) => Account = account;

        public Account Account { get; }

        public bool IsAuthenticated => Account != null;
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message) => Message = message;

        public string Message { get; }
    }

    /// <summary>
    /// Xamarin.Auth's Authenticator also has OnCancelled, which raises Completed with no account.
    /// This one cannot cancel.
    /// </summary>
    public abstract class Authenticator
    {
        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        public void OnSucceeded(Account account) => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));

        public void OnError(string message) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));
    }
}
