using System;

namespace RadioControl
{
    // IIR first-order (Exponential) filter
    internal class ExponentialSmoother
    {
		/// <summary>
		/// Accumulated values
		/// </summary>
		private double[] history;
		/// <summary>
		/// Both weights stay 0 until WindowSize is set, so Smooth then turns every value into 0.
		/// </summary>
		private float newWeight;
		private float previousWeight;
		private int windowSize = 1;


		// First Order Exponential (IIR) Filter is often preferred due to its efficient recursive calculation that avoids the need to store large amounts of historical data, unlike moving averages which can be computationally demanding. However, exponential filter is not suitable if there is a need for specific weight for older data points, where moving average filters might offer flexibility - though they come with computational complexities.
		public ExponentialSmoother()
		{
		}

		public int WindowSize {
			get { return windowSize; }
		
			// Values below 1 are clamped to 1. A window of 1 gives weights 0 and 1, which passes
			// the input through unchanged.
			set { windowSize = Math.Max( value, 1 );

				// e.g. 9/10 = 0.9	
				previousWeight = ( windowSize - 1f ) / windowSize;

				// e.g. 1/10 = 0.1
				newWeight = 1f / windowSize;

			}
		}
	
		/// <summary>
		/// Filters Values in place and returns the same array. Leave RememberValues true on the
		/// first call, because history is null until then. On a later call, history must match the
		/// length of Values.
		/// </summary>
		public double[] Smooth( double[] Values, bool RememberValues )

		{
			// Seeding the history with the current input makes the first output equal to the
			// input.
			if( RememberValues )
				// caches an instance of accumulated data
				history = System.Linq.Enumerable.ToArray(Values);
				// Calculation
			for( int i = 0; i < Values.Length; i++ )
				Values[ i ] = previousWeight * history[ i ] + newWeight * Values[ i ];
			// back up the filtered values
			history = System.Linq.Enumerable.ToArray(Values);
			// returns given double array data
			return Values;
		}
    }

	internal class SavitzkyGolaySmoother
	{
		public SavitzkyGolaySmoother()
		{
		}

		/// <summary>
		/// Savitzky-Golay style smoothing applied to the panadapter
		/// </summary>
		/// <param name="data"></param>
		/// <param name="order"></param>
		/// <returns></returns>
		public static double[] Smooth( double[] data, int order )
		{
				// Odd orders give a symmetric window. For example, order 5 uses offsets -2 to 2.
				int halfWindow = order / 2;
				double[] smoothed = new double[ data.Length ];

				// Endpoints are left at zero
				for( int i = halfWindow; i < data.Length - halfWindow; i++ )
				{
					double weightedSum = 0;
					double normFactor = 0;

					// Apply weights sum
					for( int j = -halfWindow; j <= halfWindow; j++ )
					{
						// Dividing by normFactor cancels the weight scale. An order of 1 or below
						// makes the denominator in GetWeight zero.
						double w = GetWeight( j, order );
						weightedSum += data[ i + j ] * w;
						normFactor += w;
					}
				    smoothed[ i ] = weightedSum / normFactor;
				}
				return smoothed;
		}

		private static double GetWeight( int offset, int order )
		{
			// 2nd Polynomial:
			return (double)( 3 * offset * offset - order * order ) / ( ( order + 1 ) * ( order * order - 1 ) );
		}
	}
}
