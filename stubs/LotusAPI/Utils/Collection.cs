// Stand-in for LotusAPI.Utils' collection statistics (outside library).
using System;
using System.Collections.Generic;
using System.Linq;

namespace LotusAPI.Utils
{
    public static class Collection
    {
        /// <summary>Sample standard deviation of the selected values.</summary>
        public static double Stdev_<T>(IEnumerable<T> items, Func<T, double> selector)
        {
            var values = items.Select(selector).ToList();
            var mean = values.Average();
            return System.Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (values.Count - 1));
        }
    }
}
