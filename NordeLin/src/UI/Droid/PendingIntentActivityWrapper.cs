/*
 * An invisible activity that relays a PendingIntent. Wrap builds a PendingIntent that launches
 * this activity with the original as an extra, and OnCreate sends that original and finishes at
 * once. Exported = false keeps other apps from launching it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace NordeLin.UI.Droid
{
    [Activity(Theme = "@android:style/Theme.NoDisplay", NoHistory = true, Exported = false)]
    public class PendingIntentActivityWrapper : Activity
    {
        private const string KeyPendingIntent = "KeyPendingIntentExtra";
        
        public static PendingIntent Wrap(Context context, PendingIntent pendingIntent)
        {
            // The wrapped intent's hash code serves as the request code, so different wrapped
            // intents get separate PendingIntents. UpdateCurrent refreshes the extras of an
            // existing match.
            return PendingIntent.GetActivity(
                context, pendingIntent.GetHashCode(), PrepareIntent(context, pendingIntent), PendingIntentFlags.UpdateCurrent);
        }

        private static Intent PrepareIntent(Context context, PendingIntent pendingIntent)
        {
            Intent intent = new Intent(context, typeof(PendingIntentActivityWrapper));
            intent.PutExtra(KeyPendingIntent, pendingIntent);
            return intent;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A launch without the extra simply finishes.
            if (Intent != null && Intent.HasExtra(KeyPendingIntent))
            {
                PendingIntent pendingIntent = (PendingIntent)Intent.GetParcelableExtra(KeyPendingIntent);
                pendingIntent?.Send();
            }
            // Finish runs in every case, and NoHistory keeps the activity off the back stack.
            Finish();
        }
    }
}
