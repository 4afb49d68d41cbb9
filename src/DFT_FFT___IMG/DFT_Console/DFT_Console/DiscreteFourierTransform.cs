/*
 * Computes Fourier transforms of real signals, both as a direct O(N²) DFT and as a recursive
 * radix-2 FFT, with their inverses. It also pads signals to a power-of-two length and provides the
 * bit-reversal reordering the FFT needs. Angle supplies every phase 2πkm/N, and the indexed
 * variants place samples at given time positions such as −N/2..N/2−1. FFT and iFFT expect input
 * already bit-reversed and return their output in natural order.
 */
using System;
using System.Linq;
using System.Numerics;

namespace DiscreteFourierTransform
{
    public class DiscreteFourierTransform
    {
        public double[] testsignal() => Enumerable.Range(0, 100).Select(n => Math.Sin(Angle(5, n, 100)) + 0.5 * Math.Cos(Angle(10, n, 100))).ToArray();

        public int[] testsignalindexes() => Enumerable.Range(-50, 100).ToArray();

        /// <summary>
        /// Each bin k sums x·e^(−i·2πkm/N), where m is the sample's index or its position.
        /// Aggregate without a seed throws on an empty signal.
        /// </summary>
        public Complex[] DFT(double[] signal, int[] indexes = null) => signal.Select((_, k) => signal.Select((x, n) => Complex.FromPolarCoordinates(x, -Angle(k, indexes?[n] ?? n, signal.Length))).Aggregate(Complex.Add)).ToArray();

        public Complex[] DFT2(double[] signal, int[] indexes = null) => signal.Select((_, k) => new Complex(signal.Select((x, n) => x * Math.Cos(Angle(k, indexes?[n] ?? n, signal.Length))).Sum(), -signal.Select((x, n) => x * Math.Sin(Angle(k, indexes?[n] ?? n, signal.Length))).Sum())).ToArray();

        public double[] Amplitude(Complex[] spectrum) => spectrum.Select(Complex.Abs).ToArray();

        /// <summary>
        /// Rotates left by N/2, which by periodicity gives the same spectrum as indexes
        /// −N/2..N/2−1.
        /// </summary>
        public double[] Shift(double[] signal) => signal.Skip(signal.Length / 2).Concat(signal).Take(signal.Length).ToArray();

        /// <summary>
        /// Sums X·e^(+i·2πkm/N) per output index, keeps the real part, and divides by N to undo the
        /// forward transform.
        /// </summary>
        public double[] iDFT(Complex[] spectrum, int[] indexes = null) => (indexes ?? spectrum.Select((_, n) => n)).Select(m => spectrum.Select((X, k) => (X * Complex.FromPolarCoordinates(1, Angle(k, m, spectrum.Length))).Real).Sum() / spectrum.Length).ToArray();

        public double[] SignalPackRight(double[] signal) => Pack(signal, 0);

        public double[] SignalPackLeft(double[] signal) => Pack(signal, Padding(signal));

        public double[] SignalPackBoth(double[] signal) => Pack(signal, Padding(signal) / 2);

        /// <summary>
        /// Output i reads the element at i with its Log2(N) bits reversed: for N=8, i=3 (011) reads
        /// data[6] (110).
        /// </summary>
        public T[] FFTDataSort<T>(T[] data) => data.Select((_, i) => data[Enumerable.Range(0, BitOperations.Log2((uint)data.Length)).Sum(b => ((i >> b) & 1) * (data.Length >> (b + 1)))]).ToArray();

        public T[] FFTDataSort2<T>(T[] data) => data.Length < 2 ? data : new[] { 0, 1 }.SelectMany(parity => FFTDataSort2(data.Where((_, i) => i % 2 == parity).ToArray())).ToArray();

        public Complex[] FFT(double[] data) => Butterflies(data.Select(x => (Complex)x).ToArray(), -1);

        public double[] iFFT(Complex[] spectrum) => Butterflies(spectrum, 1).Select(x => x.Real / spectrum.Length).ToArray();

        static double Angle(int k, int m, int N) => 2 * Math.PI * k * m / N;

        static int Padding(double[] signal) => (int)BitOperations.RoundUpToPowerOf2((uint)signal.Length) - signal.Length;

        static double[] Pack(double[] signal, int before) => new double[before].Concat(signal).Concat(new double[Padding(signal) - before]).ToArray();

        static Complex[] Butterflies(Complex[] data, int sign) => data.Length < 2 ? data : Combine(Butterflies(data[..(data.Length / 2)], sign), Butterflies(data[(data.Length / 2)..], sign), sign);

        /// <summary>
        /// Merges two half-size spectra: bin k = even[k mod h] + e^(sign·iπk/h)·odd[k mod h], and
        /// the twiddle flips sign for k ≥ h.
        /// </summary>
        static Complex[] Combine(Complex[] even, Complex[] odd, int sign) => even.Concat(odd).Select((_, k) => even[k % even.Length] + Complex.FromPolarCoordinates(1, sign * Angle(k, 1, 2 * even.Length)) * odd[k % even.Length]).ToArray();
    }
}
