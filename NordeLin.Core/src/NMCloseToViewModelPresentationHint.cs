/*
 * MvvmCross presentation hint that carries a single view-model Type, set in the constructor and
 * read-only from outside afterwards.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class NMCloseToViewModelPresentationHint : MvxPresentationHint
    {
        public NMCloseToViewModelPresentationHint(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; private set; }
    }
}
