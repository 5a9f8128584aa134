/*
 * A generic list section with header-centring and divider flags, and an empty rating section
 * derived from SectionViewItem.
 */
using MvvmCross.Core.ViewModels;
using QuasaDex.Core;
using QuasaDex.Core.Core;

namespace NordeLin.Core
{
    public class RALRAREXListSectionViewItem<TItem> : NMListSectionViewItem<TItem>
    {

        public bool IsHeaderCentralized { get; set; }

        public  bool IsDividerNeededForAndroid { get; set; }

        /// <summary>
        /// Because of 'new', code holding the base type reads the base ClickCommand, not this one.
        /// </summary>
        public new IMvxCommand ClickCommand { get; set; }
    }

    public class RatingSectionViewItem : SectionViewItem
    {
    }
}
