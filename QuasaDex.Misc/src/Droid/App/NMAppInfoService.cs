/*
 * Reports the running Android app's identity and version by querying the package manager through
 * the application context taken from the MvvmCross globals at construction.
 */
using Android.Content;
using Android.Content.PM;
using MvvmCross.Platform.Droid;
using QuasaDex.Misc.Core.App;

namespace QuasaDex.Misc.Droid.App
{
    public class NMAppInfoService : AbstractNMAppInfoService
    {
        private Context _context;

        public NMAppInfoService(IMvxAndroidGlobals globals)
        {
            _context = globals.ApplicationContext;
        }

        public override string AppId
        {
            get
            {
                return _context.PackageName;
            }
        }

        public override string CurrentVersionName
        {
            get
            {
                return PackageInfo.VersionName;
            }
        }

        public override string CurrentVersionCode
        {
            get
            {
                // The integer version code is turned into text to fit the string-typed contract,
                // e.g. 42 becomes "42".
                return PackageInfo.VersionCode.ToString() + string.Empty;
            }
        }

        private Android.Content.PM.PackageInfo PackageInfo
        {
            get
            {
                // Looked up anew on each access, so each version property makes its own package
                // manager query.
                return _context.PackageManager.GetPackageInfo(_context.PackageName, PackageInfoFlags.Signatures);
            }
        }
    }
}
