/*
 * Pairs a link Uri with a settable flag telling whether the link is internal.
 */
using System;
namespace NordeLin.Core
{
    public class NMDeepLink
    {
        public NMDeepLink()
        {
        }

        public Uri Uri
        {
            get;
            set;
        }

        public bool IsInternalLink
        {
            get;
            set;
        }
    }
}
