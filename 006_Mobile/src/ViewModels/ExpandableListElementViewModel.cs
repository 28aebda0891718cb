/*
 * Row model for an expandable list. A row built from a name alone shows a radio button at font
 * size 16, and one built with a button name shows a drop-down arrow at size 18. The toggle, select
 * and unselect methods change the radio state and raise its notification.
 */
using Mobile.ViewModels;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class ExpandableListElementViewModel : BaseViewModel
    {
        public string LabelName { get; set; }
        public string ButtonName { get; set; }

        public double FontSize { get; set; }

        public bool IsRadioButtonSelected { get; set; }
        public bool IsDropDownArrowVisible { get; set; }
        public bool IsRadioButtonVisible { get; set; }
       
        public ExpandableListElementViewModel(string name)
        {
            LabelName = name;
            FontSize = 16;
            // ButtonName is still null here, since this constructor never sets it, so a name-only
            // row always shows its radio button.
            if (ButtonName == null)
            {
                IsRadioButtonVisible = true;
                this.OnPropertyChanged(nameof(this.IsRadioButtonVisible));
            }
        }

        public ExpandableListElementViewModel(string name, string buttonName)
        {
            LabelName = name;
            ButtonName = buttonName;
            FontSize = 18;
            // A null buttonName leaves neither the arrow nor the radio button visible.
            if (ButtonName != null)
            {
                IsDropDownArrowVisible = true;
                this.OnPropertyChanged(nameof(this.IsDropDownArrowVisible));
            }

        }

        public void ButtonTapped()
        {
            // Flips the current state, so two taps bring the row back to where it started.
            IsRadioButtonSelected = !IsRadioButtonSelected;        
            this.OnPropertyChanged(nameof(this.IsRadioButtonSelected));
        }

        public void UnselectRadioButtonMethod()
        {
            IsRadioButtonSelected = false;
            this.OnPropertyChanged(nameof(this.IsRadioButtonSelected));
        }

        public void SelectRadioButtonMethod()
        {
            IsRadioButtonSelected = true;
            this.OnPropertyChanged(nameof(this.IsRadioButtonSelected));
        }

        public int Value { get; set; }
    }
}
