/*
 * Declares the disposable lookups for decoding a vehicle identification number into brands, model
 * codes and brand group codes.
 */
using System;
using System.Collections.Generic;

namespace RegLinkBase.Providers
{
    /// <summary>
    /// Provides access to VIN decoding data
    /// </summary>
    public interface IVinDecodeDataProvider : IDisposable
    {
        reg_brand GetBrand(string brandCode);
        reg_brand GetBrand(int brandId);
        /// <summary>
        /// VinDecodeDataProvider resolves this from the VIN's first three characters.
        /// </summary>
        string GetWmiGroupCode(string vin);
        List<model_code> GetModelsByModelCode(int brandId, string modelCode);
        string GetGroupCode(string brandName);
        List<string> GetModelCodes(int? brandId);
    }
}
