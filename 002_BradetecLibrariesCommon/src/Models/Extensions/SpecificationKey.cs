namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    /// Implicit values, so any stored key number shifts if keys are inserted. Add new keys at the
    /// end.
    /// </summary>
    public enum SpecificationKey
    {
        //General
        Width,
        Height,
        BleedX,
        BleedY,
        Wrap,
        /// <summary>
        /// TierPrice and TierSku pair up, and so do the ShipToHome versions further down.
        /// </summary>
        TierPrice,
        TierSku,
        MinQuantity,
        AdditionalPageProduct,
        MinPageNum,
        MaxPageNum,
        MultiPage,
        MakeIndex,
        FixedOrientation,
        ImageBorders,
        ProductCode,
        ShipToHomeTierPrice,
        SizeForPrinter,
        RenderDpiX,
        RenderDpiY,
        ProductType,
        Finish,
        /// <summary>
        /// These keys go with FulfillmentDateType Min and Max.
        /// </summary>
        FulfillmentDateMin,
        FulfillmentDateMax,
        TrackingCode,
        ParentItem,
        LinkedToParent,
        NoDelete,
        DeliveryTime,
        SingleSidedPages,
        StepQuantity,
        MinimumDpi,
        UploadOrderImagesToCPC,
        ValidAddress,
        UsedOriginalAddress,
        ReturnAddress,
        Foil,
        OptionalMask,
        PrintableAtStore,
        ShipToHomeTierSku,
        // Order item details the app sends: the product's material, photo source and producer,
        // and the page count of a multi-page item.
        Material,
        SourceOption,
        Producer,
        TotalPages
    }
}
