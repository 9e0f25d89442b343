// The Android launcher's part: puts the Google account given as "e-mail given-name family-name"
// on the stand-in device, starts the app's MainLauncher activity and runs it until nothing is pending.
using Android;
using Android.Gms.Auth.Api.SignIn;

if (args.Length >= 3)
{
    AndroidDevice.GoogleAccount = new GoogleSignInAccount
    {
        Id = args[0],
        Email = args[0],
        GivenName = args[1],
        FamilyName = args[2],
        DisplayName = args[1] + " " + args[2]
    };
}
AndroidDevice.Launch(typeof(Renlaria.Droid.MainActivity).Assembly);
