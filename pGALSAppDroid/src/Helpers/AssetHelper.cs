/*
 * Extension methods for files bundled in the app's assets. Images under the Images folder become
 * Drawables, and any asset can be copied into a folder.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace pGALS.App.Droid.Helpers
{
    public static class AssetHelper
    {
        public static Drawable GetImageDrawableFromAssets(this AppCompatActivity context, string fileName)
        {
            return context.ApplicationContext.GetImageDrawableFromAssets(fileName);
        }

        public static Drawable GetImageDrawableFromAssets(this Context context, string fileName)
        {
            // A null name gives null. A name with no matching asset makes Assets.Open throw.
            if (fileName == null) return null;
            var stream = context.ApplicationContext.Assets.Open(Path.Combine("Images", fileName));
            Drawable d = Drawable.CreateFromStream(stream, null);
            stream.Dispose();
            return d;
        }

        public static string CopyAssetToFolder(this AppCompatActivity context, string assetFileName, string destination)
        {
            using (Stream inp = context.Assets.Open(assetFileName))
            {
                if (inp != null)
                {
                    // Only the last path segment is kept. For example, "Images/a.png" copied to
                    // "/data/x" becomes "/data/x/a.png". File.Create replaces any file already
                    // there.
                    string newFile = Path.Combine(destination, assetFileName.Split('/').Last());
                    using (FileStream sout = File.Create(newFile))
                    {
                        inp.CopyTo(sout);
                        sout.Dispose();
                    }
                    inp.Dispose();
                    // Returns the full path of the copy.
                    return newFile;
                }
                else
                {
                    Toast.MakeText(context, "Error: File not found", ToastLength.Short);
                    return null;
                }
            }
        }
    }
}
