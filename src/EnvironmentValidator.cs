/*
 * Keeps five configured limits (Limit, Floor, Ceiling, Span, Offset). Each is paired with a
 * counter stored on Counter and a remaining amount that never goes below zero. Each limit setter
 * needs IsLoaded, stores the value, then sets or clears its own bit in Flags (Bit15, Bit8, Bit9,
 * Bit10, Bit11), and the matching Is...Reached property reports that bit. The counter properties
 * touch Counter only while a MaskA bit is set in Flags. Every getter except the four difference
 * properties calls Verify first and ignores its return value.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
    partial class EnvironmentValidator
    {
        /// <summary>
        /// The getter runs Verify before returning the stored TrialLimit, so every read goes
        /// through that check.
        /// </summary>
        public short Limit{get
            {
                var _ = Verify();
                return TrialLimit;
            }
            set { 
                // The limit can only be changed after loading; otherwise an
                // InvalidOperationException is thrown with an embedded message.
                if( !IsLoaded ) throw new InvalidOperationException( EmbeddedStrings.ReadString(309754) );
                TrialLimit = value; 
                // For a short, the test ">= 32767" is the same as "== 32767". So 0, negative
                // values and the short maximum count as "no limit", while 1 through 32766 count as
                // a real limit.
                if( TrialLimit <= 0 || TrialLimit >= 32767 ) {
                    // The mask lists Bit0 through Bit31 except Bit15, so this clears Bit15 and
                    // keeps the listed bits. The value has already been stored, so an invalid
                    // limit stays in TrialLimit with its flag off.
                    Flags &= FeatureFlags.Bit0 | FeatureFlags.Bit1 | FeatureFlags.Bit2 | FeatureFlags.Bit3 | FeatureFlags.Bit4 | FeatureFlags.Bit5 | FeatureFlags.Bit6 | FeatureFlags.Bit7 | FeatureFlags.Bit8 | FeatureFlags.Bit9 | FeatureFlags.Bit10 | FeatureFlags.Bit11 | FeatureFlags.Bit12 | FeatureFlags.Bit13 | FeatureFlags.Bit14 | FeatureFlags.Bit16 | FeatureFlags.Bit17 | FeatureFlags.Bit18 | FeatureFlags.Bit19 | FeatureFlags.Bit20 | FeatureFlags.Bit21 | FeatureFlags.Bit22 | FeatureFlags.Bit23 | FeatureFlags.Bit24 | FeatureFlags.Bit25 | FeatureFlags.Bit26 | FeatureFlags.Bit27 | FeatureFlags.Bit28 | FeatureFlags.Bit29 | FeatureFlags.Bit30 | FeatureFlags.Bit31;
                    return;
                }
                // A valid limit turns Bit15 on. IsLimitReached reports exactly this bit.
                Flags |= FeatureFlags.Bit15;
            }
        }
        /// <summary>
        /// This counter reads Counter.SessionCount cast to short. It returns 0 whenever no MaskA
        /// bit is set in Flags.
        /// </summary>
        public short Reading{get
            {
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) return (short)Counter.SessionCount;
                return 0;
            }
            // Unlike the limit setters, this does not check IsLoaded. Without a MaskA bit the
            // write is silently dropped.
            set { 
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) Counter.SessionCount = value; 
             }
        }
        public short Headroom{get
            {
                // Limit and Reading each call Verify, so this runs it twice. The int difference is
                // cast to short before the clamp, so a difference outside the short range wraps
                // first.
                var __ = (short)( Limit - Reading );
                // The result is clamped at zero, for example Limit 30 and Reading 12 give 18,
                // while Reading 40 gives -10, which becomes 0.
                if( __ < 0 ) __ = 0;
                return __;
            }
        }
        public bool IsLimitReached{get
            {
                var _ = Verify();
                // True whenever Bit15 is set, which the Limit setter does for any value from 1 to
                // 32766, and false after an out-of-range value clears it.
                return !( ( Flags & FeatureFlags.Bit15 ) == 0 );
            }
        }
        public short Floor{get
            {
                var _ = Verify();
                return floorValue;
            }
            set { 
                if( !IsLoaded ) throw new InvalidOperationException( EmbeddedStrings.ReadString(309754) );
                floorValue = value; 
                // Same validity rule as Limit: 0, negative values or 32767 clear the flag,
                // anything else sets it.
                if( floorValue <= 0 || floorValue == 32767 ) {
                    // The mask omits only Bit8, so Bit8 alone of the listed bits is cleared.
                    Flags &= FeatureFlags.Bit0 | FeatureFlags.Bit1 | FeatureFlags.Bit2 | FeatureFlags.Bit3 | FeatureFlags.Bit4 | FeatureFlags.Bit5 | FeatureFlags.Bit6 | FeatureFlags.Bit7 | FeatureFlags.Bit9 | FeatureFlags.Bit10 | FeatureFlags.Bit11 | FeatureFlags.Bit12 | FeatureFlags.Bit13 | FeatureFlags.Bit14 | FeatureFlags.Bit15 | FeatureFlags.Bit16 | FeatureFlags.Bit17 | FeatureFlags.Bit18 | FeatureFlags.Bit19 | FeatureFlags.Bit20 | FeatureFlags.Bit21 | FeatureFlags.Bit22 | FeatureFlags.Bit23 | FeatureFlags.Bit24 | FeatureFlags.Bit25 | FeatureFlags.Bit26 | FeatureFlags.Bit27 | FeatureFlags.Bit28 | FeatureFlags.Bit29 | FeatureFlags.Bit30 | FeatureFlags.Bit31;
                    return;
                }
                Flags |= FeatureFlags.Bit8;
            }
        }
        /// <summary>
        /// Reports Bit8, which the Floor setter controls.
        /// </summary>
        public bool IsFloorReached{get
            {
                var _ = Verify();
                return !( ( Flags & FeatureFlags.Bit8 ) == 0 );
            }
        }
        public short Ceiling{get
            {
                var _ = Verify();
                return ceilingValue;
            }
            set { 
                if( !IsLoaded ) throw new InvalidOperationException( EmbeddedStrings.ReadString(309754) );
                ceilingValue = value; 
                // Ceiling follows the same rule and drives Bit9; the mask below omits only Bit9.
                if( ceilingValue <= 0 || ceilingValue == 32767 ) {
                    Flags &= FeatureFlags.Bit0 | FeatureFlags.Bit1 | FeatureFlags.Bit2 | FeatureFlags.Bit3 | FeatureFlags.Bit4 | FeatureFlags.Bit5 | FeatureFlags.Bit6 | FeatureFlags.Bit7 | FeatureFlags.Bit8 | FeatureFlags.Bit10 | FeatureFlags.Bit11 | FeatureFlags.Bit12 | FeatureFlags.Bit13 | FeatureFlags.Bit14 | FeatureFlags.Bit15 | FeatureFlags.Bit16 | FeatureFlags.Bit17 | FeatureFlags.Bit18 | FeatureFlags.Bit19 | FeatureFlags.Bit20 | FeatureFlags.Bit21 | FeatureFlags.Bit22 | FeatureFlags.Bit23 | FeatureFlags.Bit24 | FeatureFlags.Bit25 | FeatureFlags.Bit26 | FeatureFlags.Bit27 | FeatureFlags.Bit28 | FeatureFlags.Bit29 | FeatureFlags.Bit30 | FeatureFlags.Bit31;
                    return;
                }
                Flags |= FeatureFlags.Bit9;
            }
        }
        /// <summary>
        /// Peak is backed by Counter.DaysSinceFirstUse under the same MaskA gate as Reading.
        /// </summary>
        public short Peak{get
            {
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) return (short)Counter.DaysSinceFirstUse;
                return 0;
            }
            set { 
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) Counter.DaysSinceFirstUse = value; 
             }
        }
        public short Margin{get
            {
                // Ceiling minus Peak, clamped at zero, for example a Ceiling of 14 with a Peak of
                // 20 gives 0.
                var __ = (short)( Ceiling - Peak );
                if( __ < 0 ) __ = 0;
                return __;
            }
        }
        public bool IsCeilingReached{get
            {
                var _ = Verify();
                return !( ( Flags & FeatureFlags.Bit9 ) == 0 );
            }
        }
        /// <summary>
        /// Span drives Bit10. Its setter clears that bit for 0, negative values or 32767.
        /// </summary>
        public short Span{get
            {
                var _ = Verify();
                return spanValue;
            }
            set { 
                if( !IsLoaded ) throw new InvalidOperationException( EmbeddedStrings.ReadString(309754) );
                spanValue = value; 
                if( spanValue <= 0 || spanValue == 32767 ) {
                    Flags &= FeatureFlags.Bit0 | FeatureFlags.Bit1 | FeatureFlags.Bit2 | FeatureFlags.Bit3 | FeatureFlags.Bit4 | FeatureFlags.Bit5 | FeatureFlags.Bit6 | FeatureFlags.Bit7 | FeatureFlags.Bit8 | FeatureFlags.Bit9 | FeatureFlags.Bit11 | FeatureFlags.Bit12 | FeatureFlags.Bit13 | FeatureFlags.Bit14 | FeatureFlags.Bit15 | FeatureFlags.Bit16 | FeatureFlags.Bit17 | FeatureFlags.Bit18 | FeatureFlags.Bit19 | FeatureFlags.Bit20 | FeatureFlags.Bit21 | FeatureFlags.Bit22 | FeatureFlags.Bit23 | FeatureFlags.Bit24 | FeatureFlags.Bit25 | FeatureFlags.Bit26 | FeatureFlags.Bit27 | FeatureFlags.Bit28 | FeatureFlags.Bit29 | FeatureFlags.Bit30 | FeatureFlags.Bit31;
                    return;
                }
                Flags |= FeatureFlags.Bit10;
            }
        }
        /// <summary>
        /// Mark is backed by Counter.DayCount and returns 0 without a MaskA bit.
        /// </summary>
        public short Mark{get
            {
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) return (short)Counter.DayCount;
                return 0;
            }
            set { 
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) Counter.DayCount = value; 
             }
        }
        /// <summary>
        /// Span minus Mark, clamped at zero in the same way as Headroom.
        /// </summary>
        public short Remainder{get
            {
                var __ = (short)( Span - Mark );
                if( __ < 0 ) __ = 0;
                return __;
            }
        }
        public bool IsSpanReached{get
            {
                var _ = Verify();
                return !( ( Flags & FeatureFlags.Bit10 ) == 0 );
            }
        }
        /// <summary>
        /// Offset drives Bit11 under the same validity rule as the other limits.
        /// </summary>
        public short Offset{get
            {
                var _ = Verify();
                return offsetValue;
            }
            set { 
                if( !IsLoaded ) throw new InvalidOperationException( EmbeddedStrings.ReadString(309754) );
                offsetValue = value; 
                if( offsetValue <= 0 || offsetValue == 32767 ) {
                    // The mask omits only Bit11, so that flag is cleared and the listed bits kept.
                    Flags &= FeatureFlags.Bit0 | FeatureFlags.Bit1 | FeatureFlags.Bit2 | FeatureFlags.Bit3 | FeatureFlags.Bit4 | FeatureFlags.Bit5 | FeatureFlags.Bit6 | FeatureFlags.Bit7 | FeatureFlags.Bit8 | FeatureFlags.Bit9 | FeatureFlags.Bit10 | FeatureFlags.Bit12 | FeatureFlags.Bit13 | FeatureFlags.Bit14 | FeatureFlags.Bit15 | FeatureFlags.Bit16 | FeatureFlags.Bit17 | FeatureFlags.Bit18 | FeatureFlags.Bit19 | FeatureFlags.Bit20 | FeatureFlags.Bit21 | FeatureFlags.Bit22 | FeatureFlags.Bit23 | FeatureFlags.Bit24 | FeatureFlags.Bit25 | FeatureFlags.Bit26 | FeatureFlags.Bit27 | FeatureFlags.Bit28 | FeatureFlags.Bit29 | FeatureFlags.Bit30 | FeatureFlags.Bit31;
                    return;
                }
                Flags |= FeatureFlags.Bit11;
            }
        }
        /// <summary>
        /// Baseline is backed by Counter.LaunchCount. Reads give 0 and writes are dropped while no
        /// MaskA bit is set.
        /// </summary>
        public short Baseline{get
            {
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) return (short)Counter.LaunchCount;
                return 0;
            }
            set { 
                var _ = Verify();
                if( ( Flags & FeatureFlags.MaskA ) != 0 ) Counter.LaunchCount = value; 
             }
        }
        public short Excess{get
            {
                // Offset minus Baseline, for example 50 minus 47 gives 3. The result is clamped at
                // zero once Baseline exceeds Offset.
                var __ = (short)( Offset - Baseline );
                if( __ < 0 ) __ = 0;
                return __;
            }
        }
        public bool IsOffsetReached{get
            {
                var _ = Verify();
                // True only while Bit11 is set, that is, while Offset holds a value from 1 to
                // 32766.
                return !( ( Flags & FeatureFlags.Bit11 ) == 0 );
            }
        }
    }
}
