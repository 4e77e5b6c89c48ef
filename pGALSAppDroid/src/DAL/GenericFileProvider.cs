/*
 * Registers an unexported Android FileProvider under a fixed authority, which can grant other apps
 * access to the file URIs it shares.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace pGALS.App.Droid.DAL
{
    [ContentProvider(new string[] { "pgals.app.droid.DAL.GenericFileProvider.SharedFileProvider.Backup" }, Exported = false, GrantUriPermissions = true)]
    public class GenericFileProvider : Android.Support.V4.Content.FileProvider
    {
    }
}
