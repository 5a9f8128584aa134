/*
 * Holds per-permission grant results and derives denied names, granted names and an all-granted
 * flag from them on each read.
 */
using Android.Content;
using System.Collections.Generic;
using System.Linq;

namespace NordeLin.UI.Droid
{  
    public class PermissionResponse
    {
        public List<PermissionResult> PermissionResults { get; private set; }


        public PermissionResponse()
        {
            PermissionResults = new List<PermissionResult>();
        }



        public List<string> DeniedPermissions
        {
            get
            {
                if (PermissionResults == null) return new List<string>();
                // Names keep list order, and a permission recorded twice appears twice.
                return PermissionResults.Where(x => !x.IsGranted).Select(x => { return x.PermissionName; }).ToList();
            }
        }

        public List<string> GrantedPermissions
        {
            get
            {
                if (PermissionResults == null) return new List<string>();
                return PermissionResults.Where(x => x.IsGranted).Select(x => { return x.PermissionName; }).ToList();

            }
        }

        public bool IsAllGranted
        {
            get
            {
                if (PermissionResults != null)
                {
                    // All returns true for an empty list, so a response with no results counts as
                    // all granted.
                    return PermissionResults.All(p => p.IsGranted);
                }

                return false;
            }
        }
    }

    public class PermissionResult
    {
        public string PermissionName { get; private set; }

        /// <summary>
        /// Settable after construction, so the derived lists and flag reflect later updates to a
        /// result.
        /// </summary>
        public bool IsGranted { get; set; }
        public PermissionResult(string permissionName, bool isGranted)
        {
            PermissionName = permissionName;
            IsGranted = isGranted;
        }
    }

}
