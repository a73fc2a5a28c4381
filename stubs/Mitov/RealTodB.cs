// Stand-in for Mitov.SignalLab.RealTodB (Mitov SignalLab, not served by NuGet): only what the
// project calls. Each value v of a block becomes 20*log10(v) dB; values at or below 1e-10 give
// -200 dB.
using System;

namespace Mitov.SignalLab
{
    public class RealTodB : CommonRealFilter
    {
        public RealTodB(System.ComponentModel.IContainer container) : base(container)
        {
        }

        internal override RealBuffer Process(RealBuffer input)
        {
            var values = input.ToArray();
            for (int i = 0; i < values.Length; i++)
                values[i] = 20.0 * Math.Log10(Math.Max(values[i], 1e-10));
            return new RealBuffer(values);
        }
    }
}
