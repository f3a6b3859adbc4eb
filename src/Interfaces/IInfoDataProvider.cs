/*
 * Declares the disposable reader of support info, report types, numeric limits and engine markers
 * for a year model.
 */
using System;
using System.Collections.Generic;
using RegLinkBase.Providers.Types;

namespace RegLinkBase.Providers.Interfaces
{
    /// <summary>
    /// Provides access to car info data
    /// </summary>
    public interface IInfoDataProvider : IDisposable
    {
        support_info GetInfo(int? modelId);
        int GetMaxAmountSocket();
        int GetMaxEngineCode();
        IEnumerable<report_type> GetReportTypes();
        /// <summary>
        /// Each InfoMarker pairs an engine code with X,Y coordinates.
        /// </summary>
        List<InfoMarker> GetMarkers(int yearModelId, List<string> engines);
    }
}
