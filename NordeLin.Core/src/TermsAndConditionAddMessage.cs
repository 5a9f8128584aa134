/*
 * Messenger message carrying whether the terms and conditions were accepted, as a flag receivers
 * can also overwrite.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class TermsAndConditionAddMessage : MvxMessage
    {
        public bool IsTermsAndConditionAccepted { get; set; }

        public TermsAndConditionAddMessage(object sender,bool isTermsAndConditonAccepted):base(sender)
        {
            IsTermsAndConditionAccepted = isTermsAndConditonAccepted;
        }
    }
}
