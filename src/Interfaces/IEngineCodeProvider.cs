/*
 * Declares the disposable lookup of engine names by registration number, VIN or brand, plus the
 * supported brand codes.
 */
using System;
using System.Collections.Generic;

namespace RegLinkBase.Providers.Interfaces
{
    /// <summary>
    /// Provides access to car engine code data
    /// </summary>
    public interface IEngineCodeProvider : IDisposable
    {
        IEnumerable<string> GetVariantEngineNames(string regno);
        IEnumerable<string> GetSupportedBrandCodes();
        IEnumerable<string> GetVinEngineNamesForBrand(string groupcode, string vin);
        /// <summary>
        /// Unlike the other lookups, this one returns a single string.
        /// </summary>
        string GetVinEngineNamesForModel(reg_brand currentBrand, int modelCodeId, string vin);
    }
}
