/*
 * Holds one item's identifiers, quantity, numeric status, preformatted unit and total prices,
 * product type text and whether it can be cancelled. Its auto-properties raise no change
 * notifications.
 */
using System;
using MvvmHelpers;

namespace Mobile.Models
{
    public class ItemDetails : ObservableObject
    {
        public Guid GUID { get; set; }
        public string ProductSku { get; set; }
        public string ItemId { get; set; }
        public int Quantity { get; set; }
        public int Status { get; set; }
        public string UnitPrice { get; set; }
        public string TotalPrice { get; set; }

        public bool IsCancellable { get; set; }

        public string ProductType { get; set; }
        public string Description { get; set; }

        public ItemDetails()
        {
        }
    }
}
