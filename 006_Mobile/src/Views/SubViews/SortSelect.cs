/*
 * Pairs a sorting option value with the name shown for it.
 */
using System;
using MvvmHelpers;
using Mobile.Models;

namespace Mobile.Views.SubViews
{
    public class SortSelect: ObservableObject
    {
        public SortingOptionEnum Value;

        public String SortName { get; set; }
    }
}
