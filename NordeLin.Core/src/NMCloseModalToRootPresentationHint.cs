/*
 * Empty MvvmCross presentation hint that a presenter can tell apart only by its type.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class NMCloseModalToRootPresentationHint : MvxPresentationHint
    {
    }
}
