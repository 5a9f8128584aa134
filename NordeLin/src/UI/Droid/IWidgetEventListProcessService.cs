/*
 * Describes loading widget event list items, optionally from a memory cache that IsDataCached
 * reports on, and cancelling requests.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    public interface IWidgetEventListProcessService
    {
        bool IsDataCached { get; }

        Task<IList<WidgetEventListItem>> GetWidgetEventListItems(bool fromMemoryCache);

        void CancelAllRequests();
    }
}
