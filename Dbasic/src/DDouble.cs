/*
 * A number used as an exponent. __main_sunposition sums a series that is log10 of the Sun's
 * distance and writes 10.0*(new DDouble(sum)); that product has to be the distance itself, so
 * multiplying a double by a DDouble raises the double to the held power.
 */
using System;

namespace Dbasic
{
    public struct DDouble
    {
        private readonly double exponent;

        public DDouble(double exponent)
        {
            this.exponent = exponent;
        }

        // 10.0 * new DDouble(x) is 10 to the power x.
        public static double operator *(double left, DDouble right)
        {
            return Math.Pow(left, right.exponent);
        }
    }
}
