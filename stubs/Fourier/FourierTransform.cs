// Stand-in for the FourierCSharp library (window functions and a Fourier transform over complex
// samples), outside code that cannot be had here. The transform is handed to MathNet.Numerics,
// which uses an FFT for power-of-two lengths and a DFT (Bluestein) otherwise.
using System;
using System.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace FourierCSharp
{
    public static class FourierTransform
    {
        public static void Hamming(Complex[] data) { Window(data, n => 0.54 - 0.46 * Math.Cos(n)); }

        public static void Hanning(Complex[] data) { Window(data, n => 0.5 - 0.5 * Math.Cos(n)); }

        public static void Blackman(Complex[] data) { Window(data, n => 0.42 - 0.5 * Math.Cos(n) + 0.08 * Math.Cos(2 * n)); }

        /// <summary>Multiplies each sample by the window w(2πi/(N-1)).</summary>
        private static void Window(Complex[] data, Func<double, double> w)
        {
            int last = data.Length - 1;
            for (int i = 0; i < data.Length; i++)
            {
                data[i] *= last > 0 ? w(2 * Math.PI * i / last) : 1.0;
            }
        }

        /// <summary>
        /// The transform of src into dst: direction 1 forward, -1 inverse, without scaling forward
        /// and divided by N backward.
        /// </summary>
        public static void Fourier(Complex[] src, ref Complex[] dst, double direction)
        {
            Complex[] result = (Complex[])src.Clone();
            if (direction >= 0) MathNet.Numerics.IntegralTransforms.Fourier.Forward(result, FourierOptions.Matlab);
            else MathNet.Numerics.IntegralTransforms.Fourier.Inverse(result, FourierOptions.Matlab);
            dst = result;
        }
    }
}
