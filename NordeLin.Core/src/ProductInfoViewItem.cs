/*
 * Product details as strings: long and short descriptions plus an icon resource. The empty
 * constructor leaves every property null.
 */
namespace NordeLin.Core
{
    public class ProductInfoViewItem
    {
        public ProductInfoViewItem()
        {
        }

        public string ProductDescription { get; set; }

        public string IconResource { get; set; }

        public string ProductShortDescription { get; set; }
    }
}
