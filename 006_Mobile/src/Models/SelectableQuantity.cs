using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// One step of the quantity picker: the quantity, its total price and whether it is picked.
    /// </summary>
    public class SelectableQuantity : ObservableObject
    {
        private bool _selected;
        private string _selectedText;

        public string Quantity { get; set; }
        public decimal Price { get; set; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        public string SelectedText
        {
            get => _selectedText;
            set => SetProperty(ref _selectedText, value);
        }
    }
}
