// Stand-in for Mitov.SignalLab.Fourier (Mitov SignalLab, not served by NuGet): only what the
// project calls. It gathers the samples that come in, real or complex, into transforms of
// 2^Order samples and sends the spectrum of each: the complex bins on OutputPin and their
// magnitudes on SpectrumOutputPin, in the natural order of the bins (0 to the sample rate).
// A complex input gives 2^Order bins, a real one the 2^(Order-1) bins up to half the sample rate.
// Magnitudes are amplitudes: a sine (or, for a complex input, a complex tone) of amplitude A that
// falls on a bin gives A there. The transform itself is NAudio's.
using System;
using System.Collections.Generic;
using NAudio.Dsp;

namespace Mitov.SignalLab
{
    public class Fourier : FourierBase
    {
        private readonly List<double> pendingReal = new List<double>();
        private readonly List<double> pendingImaginary = new List<double>();
        private readonly object sync = new object();

        public Fourier(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public int Order { get; set; } = 10;

        internal override void Receive(object data)
        {
            bool complexInput = data is ComplexBuffer;
            double[] re, im;
            if (data is ComplexBuffer complex)
            {
                re = complex.Real;
                im = complex.Imaginary;
            }
            else if (data is RealBuffer real)
            {
                re = real.Data;
                im = null;
            }
            else
                return;

            int size = 1 << Order;
            var blocks = new List<Complex[]>();
            lock (sync)
            {
                pendingReal.AddRange(re);
                pendingImaginary.AddRange(im ?? new double[re.Length]);
                int step = SamplingWindowStep == 0 ? size : (int)SamplingWindowStep;
                while (pendingReal.Count >= size)
                {
                    var block = new Complex[size];
                    for (int i = 0; i < size; i++)
                    {
                        block[i].X = (float)pendingReal[i];
                        block[i].Y = (float)pendingImaginary[i];
                    }
                    blocks.Add(block);
                    int drop = Math.Min(step, pendingReal.Count);
                    pendingReal.RemoveRange(0, drop);
                    pendingImaginary.RemoveRange(0, drop);
                }
            }
            foreach (var block in blocks)
                SendSpectrum(block, complexInput);
        }

        private void SendSpectrum(Complex[] block, bool complexInput)
        {
            // NAudio's forward transform divides by the size; a real sine's amplitude is split
            // between its positive and negative bin, so a real input's bins count twice.
            FastFourierTransform.FFT(true, Order, block);
            int bins = complexInput ? block.Length : block.Length / 2;
            double scale = complexInput ? 1.0 : 2.0;
            var re = new double[bins];
            var im = new double[bins];
            var magnitude = new double[bins];
            for (int i = 0; i < bins; i++)
            {
                re[i] = block[i].X * scale;
                im[i] = block[i].Y * scale;
                magnitude[i] = Math.Sqrt(re[i] * re[i] + im[i] * im[i]);
            }
            var spectrum = new ComplexBuffer(0);
            spectrum.Set(new RealBuffer(re), new RealBuffer(im));
            OutputPin?.Send(spectrum);
            SpectrumOutputPin?.Send(new RealBuffer(magnitude));
        }
    }
}
