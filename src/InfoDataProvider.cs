using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Collections.Generic;

using RegLinkBase.Providers.Abstract;
using RegLinkBase.Providers.Interfaces;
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
