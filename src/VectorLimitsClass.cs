/*
 * A plain data holder with no methods; callers set and read every field directly.
 */
using System.Collections.Generic;

namespace VGMA_v._0._2
{
    public class VectorLimitsClass
    {
        /// <summary>
        /// Unset limits read as zero, the default for double fields.
        /// </summary>
        public double maxL, minL, minA, maxA, midA;
        public double rngA;
        public List<double> scalar = new List<double>();
        public List<double> angle = new List<double>();
        public List<double> angleMidA = new List<double>();
    }
}
