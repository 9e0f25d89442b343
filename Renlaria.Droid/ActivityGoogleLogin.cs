/*
 * OnCreate starts Google's sign-in straight away, and OnActivityResult receives its answer under
 * SignInRequestCode. A successful answer hands the account to SignedIn. SignedIn copies the given
 * and family names, e-mail and Google id into a USERS_Model and saves it through the data layer.
 * It then stores the returned user id, display name and photo address in the shared GenericMethods
 * state and opens MainActivity. A failure in the data layer is shown as a toast, and MainActivity
 * is not opened.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api;
using Android.Gms.Auth.Api.SignIn;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Datalayer;
using Renlaria.Standard;

namespace Renlaria.Droid
{
    /// <summary>
    /// Signs the user in with Google, registers the user through the data layer and returns to
    /// MainActivity. A failed sign-in leaves USER_ID at 0.
    /// </summary>
    [Activity(Label = "Sign in", Theme = "@style/MainTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ActivityGoogleLogin : AppCompatActivity
    {
        // Marks the sign-in's answer in OnActivityResult.
        private const int SignInRequestCode = 9001;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // RequestEmail is what makes account.Email available to SignedIn.
            GoogleSignInOptions options = new GoogleSignInOptions.Builder(GoogleSignInOptions.DefaultSignIn).RequestEmail().Build();
            GoogleSignInClient client = GoogleSignIn.GetClient(this, options);
            StartActivityForResult(client.SignInIntent, SignInRequestCode);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Results for any other request code pass through untouched; only the sign-in started
            // in OnCreate is handled.
            if (requestCode == SignInRequestCode)
            {
                GoogleSignInResult result = Auth.GoogleSignInApi.GetSignInResultFromIntent(data);
                if (result.IsSuccess)
                {
                    SignedIn(result.SignInAccount);
                }
                else
                {
                    Toast.MakeText(this, "The Google sign-in failed, you are not logged in", ToastLength.Long).Show();
                }
            }
        }

        private void SignedIn(GoogleSignInAccount account)
        {
            Datalayer.Datalayer dl = new Datalayer.Datalayer();
            try
            {
                USERS_Model model = new USERS_Model();
                model.FIRSTNAME = account.GivenName;
                model.LASTNAME = account.FamilyName;
                model.EMAIL = account.Email;
                model.GOOGLE_ID = account.Id;

                // This is assigned first, so if Add_Update_USERS throws, USER_ID, DISPLAY_NAME and
                // PHOTO_URL all keep their old values and the catch below runs instead of opening
                // MainActivity.
                GenericMethods.USER_ID = dl.Add_Update_USERS(model);
                GenericMethods.DISPLAY_NAME = account.DisplayName;
                // An account without a profile photo has no PhotoUrl, and the null-conditional
                // then leaves PHOTO_URL null instead of throwing.
                GenericMethods.PHOTO_URL = account.PhotoUrl?.ToString();
                StartActivity(new Intent(this, typeof(MainActivity)));
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "Error:" + ex.Message, ToastLength.Long).Show();
            }
            finally
            {
                dl = null;
            }
        }
    }
}
