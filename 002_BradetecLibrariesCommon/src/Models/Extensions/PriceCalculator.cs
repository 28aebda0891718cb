/*
 * Computes prices for a product or for a raw tier-price string. A tier-price string is parsed into
 * a TierPrice: a leading integer cast to TierPriceType, followed by comma-separated
 * "minQuantity:price" sets. The type picks the strategy. Standard charges one unit price chosen by
 * quantity bracket, Standard2 blends two prices across a switch quantity, and Block goes to
 * GetBlockCost with only the quantity. Each strategy answers a CostQueryType asking for unit,
 * total or display cost.
 */
using Bradetec.Libraries.Common.Models.Product;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public partial class PriceCalculator
    {

        /// <summary>
        /// Prefers the tier-price specification, taking the ship-to-home variant first when
        /// requested. When that is blank or cannot be parsed, it falls back to the first entry of
        /// product.Pricings, and it returns -1 when there is neither. A parsed string with an
        /// unrecognised type number also yields -1.
        /// </summary>
        public static decimal GetCost(Product.Product product, CostQueryType costQueryType, int quantity, bool shipToHome)
        {
            if (TryParse(GetPriceValue(product, shipToHome), out TierPrice tierPrice))
            {
                switch (tierPrice.PriceType)
                {
                    case TierPriceType.Standard:
                        return GetStandardCost(costQueryType, quantity, tierPrice);
                    case TierPriceType.Block:
                        return GetBlockCost(costQueryType, quantity);
                    case TierPriceType.Standard2:
                        return GetStandard2Cost(costQueryType, quantity, tierPrice);
                    default:
                        return -1.0M;
                }
            }
            // product doesn't have tier pricing
            if (product.Pricings.Any())
            {
                // Only the first pricing is used, whatever the quantity, and its Price is
                // converted by an explicit decimal cast.
                return (decimal)product.Pricings.First().Price;
            }
            return -1.0M;
        }
        /// <summary>
        /// Uses the same dispatch as the product overload but on a caller-supplied string; an
        /// unparseable string or an unrecognised type number returns 0 rather than -1.
        /// </summary>
        public static decimal GetCost(string strTierPrice, CostQueryType costQueryType, int quantity)
        {
            if (TryParse(strTierPrice, out TierPrice tierPrice))
            {
                switch (tierPrice.PriceType)
                {
                    case TierPriceType.Standard:
                        return GetStandardCost(costQueryType, quantity, tierPrice);
                    case TierPriceType.Block:
                        return GetBlockCost(costQueryType, quantity);
                    case TierPriceType.Standard2:
                        return GetStandard2Cost(costQueryType, quantity, tierPrice);
                }
            }

            return 0M;
        }

        /// <summary>
        /// With shipToHome set, reads ShipToHomeTierPrice and falls back to TierPrice only if that
        /// value is blank. Without shipToHome, the TierPrice value is returned as read, blank or
        /// not, and TryParse later rejects blanks.
        /// </summary>
        private static string GetPriceValue(Product.Product product, bool shipToHome)
        {
            string strPrice = product.Specifications.GetString(
                shipToHome ? SpecificationKey.ShipToHomeTierPrice : SpecificationKey.TierPrice);

            if (!string.IsNullOrWhiteSpace(strPrice))
                return strPrice;

            if (shipToHome)
                strPrice = product.Specifications.GetString(SpecificationKey.TierPrice);

            return strPrice;
        }

        private static decimal GetStandardCost(CostQueryType costQueryType, int quantity, TierPrice tierPrice)
        {
            // Standard pricing is flat per unit: the whole quantity is charged at the price of the
            // bracket it falls in.
            decimal dUnitCost = GetPriceByQuantityStandard(tierPrice.TierPriceSets, quantity);

            if (costQueryType == CostQueryType.UnitCost)
            {
                return dUnitCost;
            }
            else if (costQueryType == CostQueryType.TotalCost)
            {
                // For example, a bracket price of 8.00 at quantity 75 gives 600.00.
                return dUnitCost * quantity;
            }
            else if (costQueryType == CostQueryType.DisplayCost)
            {
                // For this strategy, display cost is the same as unit cost.
                return dUnitCost;
            }

            // Unrecognised query types return 0.
            return 0M;
        }

        /// <summary>
        /// Scans from the last set backwards and takes the first whose MinQuantity is at most the
        /// quantity, so the sets are expected in ascending MinQuantity order. With sets 1:10, 50:8
        /// and 100:6 at quantity 75, the 100 set is skipped and the 50 set matches, giving 8. A
        /// quantity below every MinQuantity, or an empty list, returns 0.
        /// </summary>
        private static decimal GetPriceByQuantityStandard(List<TierPriceSet> tierPrices, int iQuantity)
        {
            decimal dUnitCost = 0M;
            for (int i = tierPrices.Count - 1; i >= 0; i--)
            {
                TierPriceSet tierPriceSet = tierPrices[i];
                if (iQuantity >= tierPriceSet.MinQuantity)
                {
                    dUnitCost = tierPriceSet.Price;
                    break;
                }
            }
            return dUnitCost;
        }


        /// <summary>
        /// Parses one "minQuantity:price" pair and requires exactly one colon. The out value starts
        /// at quantity 1 and price 0, so callers get defined values even on failure.
        /// </summary>
        private static bool TryParse(string strTierPriceSet, out TierPriceSet tierPriceSet)
        {
            tierPriceSet = new TierPriceSet()
            {
                MinQuantity = 1,
                Price = 0M
            };

            string[] arrPrices = strTierPriceSet.Split(':');
            if (arrPrices.Count() != 2)
            {
                return false;
            }

            if (!int.TryParse(arrPrices[0], out int iMinQuantity))
            {
                return false;
            }

            // The price is read with en-US rules and only a decimal point allowed, so "8.50"
            // parses whatever the server culture is, while signs, thousands separators or "8,50"
            // fail.
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");
            if (!decimal.TryParse(arrPrices[1], NumberStyles.AllowDecimalPoint, ci, out decimal dPrice))
            {
                return false;
            }

            tierPriceSet.MinQuantity = iMinQuantity;
            tierPriceSet.Price = dPrice;

            return true;
        }

        /// <summary>
        /// Succeeds whenever the string is non-blank and its first comma-separated token is an
        /// integer. Malformed price sets after it are skipped rather than failing the whole parse,
        /// so a success can still carry an empty set list.
        /// </summary>
        private static bool TryParse(string strTierPrice, out TierPrice tierPrice)
        {
            tierPrice = new TierPrice()
            {
                TierPriceSets = new List<TierPriceSet>(),
                PriceType = TierPriceType.Standard,
            };


            if (string.IsNullOrWhiteSpace(strTierPrice))
            {
                return false;
            }
               


            string[] strSets = strTierPrice.Split(',');
            if (!int.TryParse(strSets[0], out int iType))
            {
                return false;
            }
                

            // The integer is cast without a range check, so values outside the enum reach the
            // switch in GetCost and land in its fallback.
            tierPrice.PriceType = (TierPriceType)iType;
            for (int i = 1; i < strSets.Count(); i++)
            {
                string strSet = strSets[i];
                if (!TryParse(strSet, out TierPriceSet tierPriceSet))
                {
                    continue;
                }
                tierPrice.TierPriceSets.Add(tierPriceSet);
            }

            return true;
        }

        /// <summary>
        /// Requires exactly two sets, and any other count returns -1. The first price applies up to
        /// one less than the second set's MinQuantity, and the second price applies to every unit
        /// beyond that.
        /// </summary>
        private static decimal GetStandard2Cost(CostQueryType eCostQueryType, int iQuantity, TierPrice tierPrice)
        {
            var tierPriceSets = tierPrice.TierPriceSets;
            if (tierPriceSets.Count() != 2)
            {
                return -1.0M;
            }

            decimal dPriceLower = tierPriceSets.ElementAt(0).Price;
            int iSwitchQuantity = tierPriceSets.ElementAt(1).MinQuantity - 1;
            decimal dPriceHigher = tierPriceSets.ElementAt(1).Price;

            // For example, sets 1:10 and 50:8 give a switch quantity of 49. Quantity 60 then costs
            // 10*49 + 8*11 = 578, while quantity 30 costs 10*30 = 300.
            decimal dTotalCost = iSwitchQuantity < iQuantity
                ? dPriceLower * iSwitchQuantity + dPriceHigher * (iQuantity - iSwitchQuantity)
                : dPriceLower * iQuantity;

            // Unit cost is the blended average, such as 578/60 in the example above, and quantity
            // 0 returns 0 instead of dividing by zero.
            if (eCostQueryType == CostQueryType.UnitCost)
                return iQuantity == 0 ? 0 : dTotalCost / iQuantity;

            else if (eCostQueryType == CostQueryType.TotalCost)
                return dTotalCost;

            else if (eCostQueryType == CostQueryType.DisplayCost)
                return GetPriceByQuantityStandard(tierPriceSets, iQuantity);

            // Display cost, returned above, is the plain bracket price from
            // GetPriceByQuantityStandard, not the blended average; unrecognised query types end
            // here with 0.
            return 0M;
        }
    }
}
