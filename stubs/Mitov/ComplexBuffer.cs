// Stand-in for Mitov.SignalLab.ComplexBuffer (Mitov SignalLab, not served by NuGet): only what
// the project calls. A block of complex samples, kept as its real and its imaginary parts.
namespace Mitov.SignalLab
{
    public class ComplexBuffer
    {
        private RealBuffer real;
        private RealBuffer imaginary;

        public ComplexBuffer(int size)
        {
            real = new RealBuffer(size);
            imaginary = new RealBuffer(size);
        }

        /// <summary>Takes copies of the two parts; the block gets the length of the real part.</summary>
        public void Set(RealBuffer realPart, RealBuffer imaginaryPart)
        {
            real = new RealBuffer(realPart.ToArray());
            var im = new double[realPart.GetSize()];
            System.Array.Copy(imaginaryPart.Data, im, System.Math.Min(im.Length, imaginaryPart.Data.Length));
            imaginary = new RealBuffer(im);
        }

        public RealBuffer GetReal() => new RealBuffer(real.ToArray());

        public RealBuffer GetImaginary() => new RealBuffer(imaginary.ToArray());

        public uint GetSize() => real.GetSize();

        internal double[] Real => real.Data;

        internal double[] Imaginary => imaginary.Data;
    }
}
