/*
 * Declares the disposable access to registration-number rows and the recording of error links for
 * a registration number.
 */
using System;
using System.Collections.Generic;

namespace RegLinkBase.Providers.Interfaces
{
    /// <summary>
    /// Provides access to registry number data
    /// </summary>
    public interface IRegistryNumberDataProvider : IDisposable
    {
        List<reg_number> GetAllRegNo(string brandCode);
        List<reg_number> GetRandomRows(int brandId, int sampleSize);
        reg_number GetRegNo(string regNo);
        void SaveErrorLink(string regno, int errorType);
    }
}
