/*
 * Section view item whose identity is its Tag. Equality compares hash codes, which come from the
 * Tag when it is set and from the base hash otherwise.
 */
using System;
using QuasaDex.Core;
using QuasaDex.Core.Core;

namespace NordeLin.Core
{
    public class SectionViewItem : NMListSectionViewItem<IViewItem, IViewItem>, IViewItem
    {
        public string Tag{ get; set; }

        public override int GetHashCode()
        {
            if (!string.IsNullOrEmpty(Tag))
            {
                return Tag.GetHashCode();
            }

            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if(obj is SectionViewItem)
            {
                // Two sections whose Tag strings are equal compare equal, even if their items
                // differ.
                return GetHashCode().Equals(((SectionViewItem)obj).GetHashCode());
            }
            return false;
        }
    }
}
