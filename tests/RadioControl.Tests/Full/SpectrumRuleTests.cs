using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The rules the spectrum windows rest on: the averaging and smoothing of a spectrum, the
    /// view spans a zoom snaps to, and the delimited text the filter tables are read from.
    /// </summary>
    public class SpectrumRuleTests
    {
        [Fact]
        public void TheAveragingFilterBlendsEachSpectrumIntoTheLast()
        {
            // The weights are single precision, so values agree to about 7 digits.
            var filter = new ExponentialSmoother { WindowSize = 10 };
            double[] first = filter.Smooth(new[] { 10.0, 20.0 }, true);
            Assert.Equal(10.0, first[0], 5);
            Assert.Equal(20.0, first[1], 5);

            double[] second = filter.Smooth(new[] { 20.0, 0.0 }, false);
            Assert.Equal(11.0, second[0], 5);
            Assert.Equal(18.0, second[1], 5);

            // A window below 1 counts as 1: the spectrum passes unchanged.
            filter.WindowSize = 0;
            Assert.Equal(1, filter.WindowSize);
            Assert.Equal(new[] { 3.0, 4.0 }, filter.Smooth(new[] { 3.0, 4.0 }, false));
        }

        [Fact]
        public void SmoothingKeepsAStraightLineAndZeroesTheEnds()
        {
            double[] ramp = Enumerable.Range(0, 20).Select(i => 2.0 * i + 1).ToArray();
            double[] smoothed = SavitzkyGolaySmoother.Smooth(ramp, 7);

            for (int i = 3; i < 17; i++)
                Assert.Equal(ramp[i], smoothed[i], 9);
            Assert.All(smoothed.Take(3).Concat(smoothed.Skip(17)), v => Assert.Equal(0.0, v));

            // A single spike is spread over its neighbours and lowered.
            double[] spike = new double[20];
            spike[10] = 100;
            double[] spread = SavitzkyGolaySmoother.Smooth(spike, 7);
            Assert.InRange(spread[10], 1, 99);
            Assert.True(spread[9] > 0 && spread[11] > 0);
        }

        [Fact]
        public void ReducingATraceKeepsItsPeak()
        {
            // 64 bins (level, bin number) at a floor of 20 with one peak of 60, drawn as 8 points.
            var trace = Enumerable.Range(0, 64).Select(i => Tuple.Create(i == 24 ? 60.0 : 20.0, i + 1.0)).ToList();

            Assert.Contains(trace[24], SpectrumForm.DownsampleLttb(trace, 8));
            Assert.Contains(trace[24], ScopeForm.DownsampleLttb(trace, 8));
        }

        [Theory]
        [InlineData(107.4, 100)]
        [InlineData(108.0, 200)]
        [InlineData(0.5, 1)]
        [InlineData(-537.0, 500)]
        [InlineData(5000.0, 1000)]
        [InlineData(double.NaN, 1000)]
        [InlineData(0.0, 1000)]
        public void AZoomSnapsToTheSmallestAllowedSpanThatCoversIt(double width, int expected)
        {
            MethodInfo find = typeof(ScopeForm).GetMethod("FindNearestSampleCount", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Equal(expected, (int)find.Invoke(null, new object[] { width }));
        }

        [Fact]
        public void DelimitedTextBecomesATableNamedByItsFirstLine()
        {
            var source = new TextFileSource(new StringReader("Call,Freq\nDL1AB,14074\n\nG4XY,7074,extra\nLAST,1\n"))
            {
                IncludeFileLineNumber = true,
                SkipEndingDataRows = 1
            };
            DataTable table = source.ToDataTable();

            Assert.Equal(new[] { "Call", "Freq" }, table.Columns.Cast<DataColumn>().Skip(1).Take(2).Select(c => c.ColumnName));
            Assert.Equal(4, table.Columns.Count);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "2", "DL1AB", "14074", DBNull.Value }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "4", "G4XY", "7074", "extra" }, table.Rows[1].ItemArray);
        }
    }
}
