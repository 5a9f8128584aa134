/*
 * Text-input profile item typed to string, with a maximum length, an edit-ended command and an
 * input-method option.
 */
using MvvmCross.Core.ViewModels;
namespace NordeLin.Core
{
    public class ProfileTextInputViewItem : ProfileViewItem<string>
    {
        public int MaxTextLength { get; set; }

        public IMvxCommand EditingEndedCommand { get; set; }
        InputMehodEditorOptions _imeOptions = InputMehodEditorOptions.UNSPECIFIED;
        public InputMehodEditorOptions ImeOptions
        {
			get
			{
				return _imeOptions;
			}
			set
			{
                _imeOptions = value;
				// Raised on every assignment, even when the new value equals the old one.
				RaisePropertyChanged(nameof(ImeOptions));
			}
        }
    }
}
