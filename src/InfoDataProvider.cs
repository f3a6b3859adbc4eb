using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Collections.Generic;

using RegLinkBase.Providers.Abstract;
using RegLinkBase.Providers.Interfaces;
using RegLinkBase.Providers.Types;
using System.Linq.Expressions;

namespace RegLinkBase.Providers
{
    public class InfoDataProvider : CommonDataProvider, IInfoDataProvider
    {
        public InfoDataProvider(IDbConnection connection)
            : base(connection)
        {

        }

        /// <summary>
        /// Gets the info.
        /// </summary>
        /// <param name="modelId">The model id.</param>
        /// <returns></returns>
        public support_info GetInfo(int? modelId)
        {
            support_info info = null;
            if (modelId.HasValue)
            {
                // With no model id, or no matching row, nothing is counted and null is returned.
                info = _provider.support_infos.Where(s => s.model_id == modelId.Value).FirstOrDefault();
            }
            if (info != null)
            {
                // Each view raises the count by one. A failed save is swallowed, so the info is
                // still returned but the count may not be stored.
                info.count = info.count + 1;
                try
                {
                    _provider.SubmitChanges();
                }
                catch (Exception)
                {
                }
            }

            return info;
        }

        /// <summary>
        /// One marker for each engine code in engines under the year model's system types, placed
        /// at its coordinate.
        /// </summary>
        public List<InfoMarker> GetMarkers(int yearModelId, List<string> engines)
        {
            var query = from t in _provider.system_types
                        from c in t.system_codes
                        join k in _provider.coordinates on c.coordinate_id equals (int?)k.coordinate_id
                        where t.year_model_id == yearModelId && engines.Contains(c.engine_code)
                        select new InfoMarker { EngineCode = c.engine_code, X = k.x, Y = k.y };

            return query.ToList();
        }

        /// <summary>
        /// The most labels (sockets) that one system code has; 0 when there are none.
        /// </summary>
        public int GetMaxAmountSocket()
        {
            return _provider.system_labels.GroupBy(l => l.system_code_id).Select(g => (int?)g.Count()).Max() ?? 0;
        }

        /// <summary>
        /// The most engine codes that one system type has; 0 when there are none.
        /// </summary>
        public int GetMaxEngineCode()
        {
            return _provider.system_codes.GroupBy(c => c.system_id).Select(g => (int?)g.Count()).Max() ?? 0;
        }

        /// <summary>
        /// Gets the report types.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<report_type> GetReportTypes()
        {
            // Returns a lazy query over all report types that runs when enumerated.
            return _provider.report_types.Select(s => s);
        }
    }
}
