using System;

namespace RegLinkBase.Providers.Types
{
    [Serializable]
    public class InfoMarker
    {
        /// <summary>
        /// Carried with the marker but left out of ToString.
        /// </summary>
        public string EngineCode { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        public override string ToString()
        {
            // Formats as "X,Y", for example "12,40".
            return String.Format("{0},{1}", X, Y);
        }
    }
}
