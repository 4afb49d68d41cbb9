/*
 * Checks the transform class against itself on a two-tone signal: the direct, shifted, split-sum
 * and inverse DFTs must agree. The padded FFT and inverse FFT must also match the DFT and
 * round-trip.
 */
#:package xunit.v3@3.2.2
#:project DFT_Console
using System.Numerics;
using Xunit;

public class TransformTests
{
    DiscreteFourierTransform.DiscreteFourierTransform transform = new();

    /// <summary>
    /// Element-wise tolerance of 1e-9 on the magnitude of the difference, which works for both
    /// double and Complex arrays.
    /// </summary>
    static void Near<T>(T[] expected, T[] actual) where T : INumberBase<T> => Assert.Equal(expected, actual, (x, y) => Complex.Abs(Complex.CreateTruncating(x - y)) < 1e-9);

    [Fact]
    public void DiscreteTransforms()
    {
        double[] signal = transform.testsignal();
        int[] indexes = transform.testsignalindexes();
        Complex[] spectrum = transform.DFT(signal, indexes);
        // Bins 5 and 95 each hold 50 (half of 100 unit-sine samples) and bins 10 and 90 each hold
        // 25, totalling 150.
        Assert.Equal(150, transform.Amplitude(spectrum).Sum(), 9);
        Near(spectrum, transform.DFT(transform.Shift(signal)));
        Near(spectrum, transform.DFT2(signal, indexes));
        Near(signal, transform.iDFT(spectrum, indexes));
        Near(signal, transform.iDFT(transform.DFT2(signal)));
    }

    [Fact]
    public void FastTransforms()
    {
        double[] signal = [1, 2, 3, 4, 5];
        double[] packed = [0, .. signal, 0, 0];
        Assert.Equal(packed, transform.SignalPackBoth(signal));
        Assert.Equal([.. signal, 0, 0, 0], transform.SignalPackRight(signal));
        Assert.Equal([0, 0, 0, .. signal], transform.SignalPackLeft(signal));
        // Both FFT directions take bit-reversed input, produced here by two different sorts.
        Complex[] spectrum = transform.FFT(transform.FFTDataSort2(packed));
        Near(transform.DFT(packed), spectrum);
        Near(packed, transform.iFFT(transform.FFTDataSort(spectrum)));
    }
}
