/*
 * Reads reg_number rows through the inherited _provider context: random samples, a single row by
 * registration number, and all rows for a brand. Recording an error link uses a separate context
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RegLinkBase.Providers.Abstract;
using RegLinkBase.Providers.Interfaces;

namespace RegLinkBase.Providers
{
    public class RegistryNumberDataProvider : CommonDataProvider, IRegistryNumberDataProvider
    {
        public RegistryNumberDataProvider(IDbConnection connection) : base(connection) { }

        public List<reg_number> GetRandomRows(int brandId, int sampleSize)
        {
            // The setting stays on the shared _provider, so later queries on it also get the
            // raised timeout.
            _provider.CommandTimeout = 600;
            // ToList runs the sampling query now, while the raised timeout is in force.
            return _provider.GetRandomRows(brandId, sampleSize).ToList();
        }


        public reg_number GetRegNo(string regNo)
        {
            // A null or empty regNo returns null without querying.
            if (!string.IsNullOrEmpty(regNo))
            {
                return _provider.reg_numbers.Where(r => r.regno == regNo).FirstOrDefault();
            }
            return null;
        }

        public List<reg_number> GetAllRegNo(string brandCode)
        {
            // Compares only the first two characters of group_code. For example, brandCode "AB"
            // matches group_code "AB12".
            return _provider.reg_numbers.Where(r=>r.group_code.Substring(0,2) == brandCode).ToList();
        }
        public void SaveErrorLink(string regno, int errorType)
        {
            // A fresh context, disposed at the end of the using block, keeps this insert apart
            // from any pending changes on _provider.
            using (RegLinkBaseDataContext context = new RegLinkBaseDataContext())
            {
                // date_added is stamped with the local time.
                error_link er = new error_link { regno = regno, type_id = errorType, date_added = DateTime.Now };
                try
                {
                    context.error_links.InsertOnSubmit(er);
                    context.SubmitChanges();
                }
                catch
                {
                }
                
            }
        }
    }
}
