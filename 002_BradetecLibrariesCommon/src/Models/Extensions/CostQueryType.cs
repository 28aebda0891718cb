namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    /// Picks which cost is read: the unit, total or display cost.
    /// </summary>
    public enum CostQueryType
    {
        UnitCost,
        TotalCost,
        DisplayCost
    }
}
