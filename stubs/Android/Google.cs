// Stand-in for Google Sign-In, a sign-in service that is not reached from here: it signs in the
// account set on the stand-in device (AndroidDevice.GoogleAccount), and fails when there is none.
using System;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.SignIn;

namespace Android.Gms.Auth.Api.SignIn
{
    public class GoogleSignInAccount
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public string DisplayName { get; set; }
        public Uri PhotoUrl { get; set; }
    }

    public class GoogleSignInOptions
    {
        public static readonly GoogleSignInOptions DefaultSignIn = new GoogleSignInOptions();

        public class Builder
        {
            /// <summary>
            /// The options argument and RequestEmail are ignored in this stub, whereas Google's
            /// builder copies the given options and adds the e-mail request.
            /// </summary>
            public Builder(GoogleSignInOptions options)
            {
            }

            public Builder RequestEmail() => this;

            public GoogleSignInOptions Build() => new GoogleSignInOptions();
        }
    }

    public class GoogleSignInClient
    {
        public Intent SignInIntent => new Intent();
    }

    public static class GoogleSignIn
    {
        public static GoogleSignInClient GetClient(Activity activity, GoogleSignInOptions options) => new GoogleSignInClient();
    }

    public class GoogleSignInResult
    {
        internal GoogleSignInResult(GoogleSignInAccount account)
        {
            SignInAccount = account;
        }

        public bool IsSuccess => SignInAccount != null;
        public GoogleSignInAccount SignInAccount { get; }
    }
}

namespace Android.Gms.Auth.Api
{
    public static class Auth
    {
        public static readonly GoogleSignInApi GoogleSignInApi = new GoogleSignInApi();
    }

    public class GoogleSignInApi
    {
        public GoogleSignInResult GetSignInResultFromIntent(Intent data) => new GoogleSignInResult(data.Account);
    }
}
