using System;
using System.Drawing;

namespace TorriNix.Utilities.ColorUtilities
{
    /// <summary>
    /// Holds 8-bit channels with alpha; converts implicitly to System.Drawing.Color and explicitly
    /// from it, so A survives both ways.
    /// </summary>
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;

        public byte A;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ColorRGB()
        {
            // A new instance is opaque white, not transparent black as default(Color) would be.
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        /// <summary>
        /// Constructor with a value
        /// </summary>
        /// <param name="value"></param>
        public ColorRGB(System.Drawing.Color value)
        {
            R = value.R; G = value.G; B = value.B;
            A = value.A;
        }
        /// <summary>
        ///  Implicit conversion to System.Drawing.Color
        /// </summary>
        /// <param name="rgb"></param>
        /// <returns></returns>
        public static implicit operator System.Drawing.Color(ColorRGB rgb)
        {
            return System.Drawing.Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }
        /// <summary>
        /// Explicit conversion from a Color
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static explicit operator ColorRGB(System.Drawing.Color c)
        {
            return new ColorRGB(c);
        }
        /// <summary>
        /// Return a ColorRGB from Hue Saturation Lightness definition
        /// </summary>
        /// <param name="H"></param>
        /// <param name="S"></param>
        /// <param name="L"></param>
        /// <returns></returns>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }
        /// <summary>
        /// Return a ColorRGB from Hue Saturation Lightness and Alpha value definition H, S, L, A in [0-1] interval
        /// </summary>
        /// <param name="H"></param>
        /// <param name="S"></param>
        /// <param name="L"></param>
        /// <param name="A"></param>
        /// <returns></returns>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only values above 1 are clamped; a negative A reaches Convert.ToByte below and
            // throws OverflowException.
            if (A > 1.0)
            {
                A = 1.0;
            }
            // initialize R, G and B to Lightness
            double R = L, G = L, B = L;
            double V;
            // V is the largest channel: L*(1+S) up to mid-grey, L+S-L*S above it. Example L=0.25,
            // S=0.5 gives V=0.375.
            V = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            // With V of zero (black, or L=0) all channels stay at L, so the result is grey without
            // dividing by V.
            if (V > 0)
            {
                // declare local variables
                double M;    // Max Value determined by Lightness
                double m;    // Min Value determined by Lightness
                double SV;
                int Sextant;
                double fract;
                double vsf;
                double mid1;
                double mid2;
                //Assign  Max and Min Values
                M = L + L - V;
                //Calc Saturation Value
                SV = (V - M) / V;
                // Rotate H to get it into "0" range; H = 1 is the same hue as 0
                H = H * 6.0 % 6.0;
                // Calc Sextant # and Fractional Value
                Sextant = (int)H;
                // Example H=0.25: H becomes 1.5, Sextant 1, fract 0.5, so G is the peak and R
                // falls from V towards M.
                fract = H - Sextant;
                vsf = V * SV * fract;
                mid1 = M + vsf;
                mid2 = V - vsf;

                // place in proper place in R,G and B variables based on Sextant
                switch (Sextant)
                {
                    case 0:
                        R = V;
                        G = mid1;
                        B = M;
                        break;
                    case 1:
                        R = mid2;
                        G = V;
                        B = M;
                        break;
                    case 2:
                        R = M;
                        G = V;
                        B = mid1;
                        break;
                    case 3:
                        R = M;
                        G = mid2;
                        B = V;
                        break;

                    case 4:
                        R = mid1;
                        G = M;
                        B = V;
                        break;

                    case 5:
                        R = V;
                        G = M;
                        B = mid2;
                        break;
                }
            }
            // Each channel is scaled to 0..255 and rounded by Convert.ToByte; any value outside
            // 0..1 after scaling throws OverflowException.
            return new ColorRGB
            {
                R = Convert.ToByte(R * 255.0f),
                G = Convert.ToByte(G * 255.0f),
                B = Convert.ToByte(B * 255.0f),
                A = Convert.ToByte(A * 255.0f)
            };
        }

        /// <summary>
        /// Hue in the [0-1] interval
        /// </summary>
        public float H
        {
            // GetHue returns degrees 0..360, so dividing by 360 gives the same 0..1 scale that
            // FromHSLA takes.
            get { return ((System.Drawing.Color)this).GetHue() / 360; }
        }
        /// <summary>
        /// Saturation in the [0-1] interval
        /// </summary>
        public float S
        {
            get { return ((System.Drawing.Color)this).GetSaturation(); }
        }
        /// <summary>
        /// Lightness in the [0-1] interval
        /// </summary>
        public float L
        {
            // GetBrightness is the HSL lightness, (max+min)/2, so these three getters round-trip
            // with FromHSL.
            get { return ((System.Drawing.Color)this).GetBrightness(); }
        }
    }
}
