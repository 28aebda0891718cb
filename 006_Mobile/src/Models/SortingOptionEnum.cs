namespace Mobile.Models
{
    /// <summary>
    /// Theme sort orders, in the order the sort list shows them (the row index is the value).
    /// </summary>
    public enum SortingOptionEnum
    {
        AtoZ,
        ZtoA,
        NewtoOld,
        OldtoNew,
        MostPopular
    }
}
