/*
 * Adds no members to its base hint, so a presenter can tell it apart only by its type.
 */
using System;

namespace NordeLin.Core
{
    public class NMCloseToViewModelWithActionPresentationHint : NMCloseToViewModelPresentationHint
    {
        public NMCloseToViewModelWithActionPresentationHint(Type viewModelType) : base(viewModelType)
        {
        }

    }
}
