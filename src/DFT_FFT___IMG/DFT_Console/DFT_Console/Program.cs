/*
 * Runs a fixed chain of calls on one DiscreteFourierTransform instance, starting from the
 * generated test signal and index array. The outputs of the indexed, shifted, inverse, DFT2 and
 * packing calls stay in locals. Only the right-packed signal moves further: it goes to both sort
 * routines, the FFTDataSort result goes to FFT, and that result goes to iFFT after a second
 * FFTDataSort. Nothing is printed or returned, so the results can only be seen under a debugger.
 */
using System.Numerics;
using DiscreteFourierTransform;

namespace DFT_Console
{
    class Program
    {
        static void Main(string[] args)
        {
            // Every call below uses this single instance, so any state it holds carries over from
            // one call to the next.
            DiscreteFourierTransform.DiscreteFourierTransform DiscreteFourierTransfrom = new DiscreteFourierTransform.DiscreteFourierTransform();
            double[] testsignal = DiscreteFourierTransfrom.testsignal();
            int[] testsignalindexes = DiscreteFourierTransfrom.testsignalindexes();

            Complex[] testsignalDFT = DiscreteFourierTransfrom.DFT(testsignal);
            double[] testsignalAmp = DiscreteFourierTransfrom.Amplitude(testsignalDFT);
            // The indexed overload takes the same signal plus the generated index array.
            Complex[] testsignalDFTIndex = DiscreteFourierTransfrom.DFT(testsignal, testsignalindexes);

            double[] testsignalShift = DiscreteFourierTransfrom.Shift(testsignal);

            Complex[] testsignalShiftDFT = DiscreteFourierTransfrom.DFT(testsignalShift);

            double[] testsignaliDFT = DiscreteFourierTransfrom.iDFT(testsignalDFT);
            // Each inverse call takes its matching forward result, and the indexed inverse gets
            // the same index array as its forward call.
            double[] testsignaliDFTIndex = DiscreteFourierTransfrom.iDFT(testsignalDFTIndex, testsignalindexes);
            double[] testsignaliDFTShift = DiscreteFourierTransfrom.iDFT(testsignalShiftDFT);

            Complex[] testsignalDFT2 = DiscreteFourierTransfrom.DFT2(testsignal);
            Complex[] testsignalDFT2Index = DiscreteFourierTransfrom.DFT2(testsignal, testsignalindexes);
            // Shift is called again here instead of reusing testsignalShift, with the same
            // testsignal as input.
            Complex[] testsignalShiftDFT2Index = DiscreteFourierTransfrom.DFT2(DiscreteFourierTransfrom.Shift(testsignal), testsignalindexes);


            double[] testsignalpackedright = DiscreteFourierTransfrom.SignalPackRight(testsignal);
            double[] testsignalpackedleft = DiscreteFourierTransfrom.SignalPackLeft(testsignal);
            double[] testsignalpackedboth = DiscreteFourierTransfrom.SignalPackBoth(testsignal);

            // Both sort variants receive the right-packed signal.
            double[] FFTSortedDataTest = DiscreteFourierTransfrom.FFTDataSort(testsignalpackedright);
            double[] FFTSortedDataTest2 = DiscreteFourierTransfrom.FFTDataSort2(testsignalpackedright);


            // FFT is fed the FFTDataSort output, not the FFTDataSort2 output.
            Complex[] FFTTest = DiscreteFourierTransfrom.FFT(FFTSortedDataTest);
            Complex[] FFTTestShifted = DiscreteFourierTransfrom.FFT(DiscreteFourierTransfrom.Shift(FFTSortedDataTest));


            // The FFT output goes through the Complex overloads of both sort routines, and only
            // the FFTDataSort result reaches iFFT.
            Complex[] FFTShiftedSorted = DiscreteFourierTransfrom.FFTDataSort(FFTTest);
            Complex[] FFTShiftedSorted2 = DiscreteFourierTransfrom.FFTDataSort2(FFTTest);

            double[] iFFTTest = DiscreteFourierTransfrom.iFFT(FFTShiftedSorted);
        }
    }
}
