using System.Collections.Generic;
using System.Windows.Input;

namespace QuasaDex.Core.Core
{
    /// <summary>
    /// A section of a sectioned list: its items.
    /// </summary>
    public class NMListSectionViewItem<TItem, THeader>
    {
        public IList<TItem> Items { get; set; }
    }

    /// <summary>
    /// A section of a sectioned list that can be clicked.
    /// </summary>
    public class NMListSectionViewItem<TItem> : NMListSectionViewItem<TItem, object>
    {
        public ICommand ClickCommand { get; set; }
    }
}
