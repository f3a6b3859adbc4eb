/*
 * Holds a chosen brand, model and year as id-and-text pairs, plus engine strings.
 */
using System;
using System.Collections.Generic;
using RegLinkBase.Providers;

namespace RegLinkBase.Providers.Types
{
    public class CarSelect
    {
        public int BrandId { get; set; }

        public String brand { get; set; }

        public int ModelId { get; set; }

        public String model { get; set; }

        public int YearId { get; set; }
        
        public String year { get; set; }

        public List<String> EngineInfoCollection { get; private set; }

        public CarSelect()
        {
            // Starts empty; the private setter keeps callers adding to this one list.
            EngineInfoCollection = new List<String> { };
        }

    }
}
