/*
 * Converts a temperature into the resistance an RTD of a given type presents, with one tagged
 * method per sensor type so FunctionFactory can select it. The Pt100_3850, PT100_391, PT100_3916,
 * Cu100_426G and Cu100_428 methods hold the polynomials. The other nominal resistances of the same
 * curve reuse them scaled by a constant ratio, so changing a coefficient in one of those methods
 * carries into every method derived from it.
 */
using ValueWithUnitLib;
using Li24HartCommandsLib;

namespace Li24InputCalibrationPlugin.Calculations
{
    public static class RTDs
    {
        /// <summary>
        /// Pt100 3850 ppm
        /// </summary>
        [SensorType(SensorTypes.Pt100_3850, SensorGroup.RTDs)]
        public static double Pt100_3850(double t)
        {
            // Above 0 only the A and B terms of the Callendar–Van Dusen form apply; for example t
            // = 100 gives 100 × (1 + 100 × 0.00385055) = 138.5055 Ω.
            if (t > 0.0) return 100.0d * (1.0d + t * (0.0039083d + -5.775E-07d * t));

            // At or below 0 the C term multiplies t³ by (t − 100). At t = -100 this factor is
            // 8.366e-10 and the result is about 60.2558 Ω; at t = 0 both branches give exactly 100
            // Ω.
            double factor = -4.183E-12d * (t - 100.0d);

            return 100.0d * (1.0d + t * (0.0039083d + t * (-5.775E-07d + factor * t)));
        }

        /// <summary>
        /// Pt10 3850 ppm
        /// </summary>
        [SensorType(SensorTypes.Pt10_3850, SensorGroup.RTDs)]
        public static double Pt10_3850(double t)
        {
            // Each derived type scales the Pt100 curve by its nominal ratio, so a Pt10 reads
            // 13.85055 Ω at t = 100.
            return Pt100_3850(t) / 10.0d;
        }

        /// <summary>
        /// Pt50 3850 ppm
        /// </summary>
        [SensorType(SensorTypes.Pt50_3850, SensorGroup.RTDs)]
        public static double Pt50_3850(double t)
        {
            return Pt100_3850(t) / 2.0d;
        }

        /// <summary>
        /// Pt520 3850 ppm
        /// </summary>
        [SensorType(SensorTypes.Pt520_3850, SensorGroup.RTDs)]
        public static double Pt520_3850(double t)
        {
            return Pt100_3850(t) * 2.0d;
        }

        /// <summary>
        /// Pt500 3850 ppm
        /// </summary>
        [SensorType(SensorTypes.Pt500_3850, SensorGroup.RTDs)]
        public static double Pt500_3850(double t)
        {
            return Pt100_3850(t) * 5.0d;
        }

        /// <summary>
        /// Pt1000 3850 ppm
        /// </summary>
        [SensorType(SensorTypes.Pt1000_3850, SensorGroup.RTDs)]
        public static double Pt1000_3850(double t)
        {
            return Pt100_3850(t) * 10.0d;
        }

        /// <summary>
        /// PT100 0.00391 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT100_391, SensorGroup.RTDs)]
        public static double PT100_391(double t)
        {
            if (t > 0.0d)
            {
                return 100d * (1d + t * (0.0039692d + -5.829e-7d * t));
            }

            // This has the same structure as Pt100_3850 with this curve's own coefficients, but
            // the C term is written inline as t × C × (t − 100) rather than through a separate
            // factor.
            return 100d * (1d + t * (0.0039692d + t * (-5.829e-7d + t * -4.3303e-12d * (t - 100d))));
        }

        /// <summary>
        /// PT10 0.00391 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT10_391, SensorGroup.RTDs)]
        public static double PT10_391(double t)
        {
            return PT100_391(t) / 10;
        }

        /// <summary>
        /// PT50 0.00391 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT50_391, SensorGroup.RTDs)]
        public static double PT50_391(double t)
        {
            return PT100_391(t) / 2;
        }

      

        /// <summary>
        /// PT500 0.00391 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT500_391, SensorGroup.RTDs)]
        public static double PT500_391(double t)
        {
            return PT100_391(t) * 5;
        }
        /// <summary>
        ///PT100 0.003916 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT100_3916, SensorGroup.RTDs)]
        public static double PT100_3916(double t)
        {
            if (t > 0.0d)
            {
                return 100d * (1d + t * (0.003975d + -5.8964e-7d * t));
            }

            // Temperatures at or below 0 add the C term in the same nested form as PT100_391.
            return 100d * (1d + t * (0.003975d + t * (-5.8964e-7d + t * -4.1757e-12d * (t - 100d))));
        }

        /// <summary>
        ///PT50 0.003916 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT50_3916, SensorGroup.RTDs)]
        public static double PT50_3916(double t)
        {
            return PT100_3916(t) / 2;
        }
       
        /// <summary>
        ///PT10 0.003916 ohm/ohm/oC
        /// </summary>
        [SensorType(SensorTypes.PT10_3916, SensorGroup.RTDs)]
        public static double PT10_3916(double t)
        {
            return PT100_3916(t) / 10;
        }

        /// <summary>
        ///Ni 100 
        /// </summary>
        [SensorType(SensorTypes.NI100, SensorGroup.RTDs)]
        public static double Ni100(double t)
        {
            // Below 160 a fifth-order polynomial applies; from 160 upward a straight line is used,
            // so t = 200 gives 100 × (0.755 + 1.64) = 239.5 Ω.
            if (t < 160.0d)
            {
                return 100d * (1d + t * (0.0055009d + t * (6.298e-6d + t * (-4.086e-9d + t * (1.1002e-10d + t * -2.856e-13d)))));
            }

            return 100d * (0.755d + t * 0.0082d);
        }

        /// <summary>
        ///Cu 100
        /// </summary>
        [SensorType(SensorTypes.CU100, SensorGroup.RTDs)]
        public static double Cu100(double t)
        {
            // The curve is purely linear with no range split: t = 100 gives 142.6 Ω, while
            // Cu100_426G gives 142.62 Ω with its slightly larger coefficient.
            return (1.0d + 0.00426d * t) * 100.0d;
        }
        /// <summary>
        ///Cu 100  0.004260 - 426G Transducer
        /// </summary>
        [SensorType(SensorTypes.CU100_426G, SensorGroup.RTDs)]
        public static double Cu100_426G(double t)
        {
            return (1.0d + 0.004262d * t) * 100.0d;
        }
        /// <summary>
        ///Cu 50 0.004260 - 426G Transducer
        /// </summary>
        [SensorType(SensorTypes.CU50_426G, SensorGroup.RTDs)]
        public static double Cu50_426G(double t)
        {
            return Cu100_426G(t)/2;
        }

        /// <summary>
        ///Cu 100 Minco 0.004278 - 428
        /// </summary>
        [SensorType(SensorTypes.CU100_428, SensorGroup.RTDs)]
        public static double Cu100_428(double t)
        {
            // Three bands choose the terms: the cubic term only at or below -185, the quadratic
            // term down to -10, and the linear coefficient alone above -10. At t = -100 the middle
            // band gives about 56.6245 Ω.
            if (t <= -185.0d)
            {
                return 100.0d * (1.0d + 0.004278 * t + -5.4136e-7d * t * (t - 10d) + 9.8265e-10 * t * t * t);
            }

            if (t > -185.0d && t <= -10.0d)
            {
                return 100.0d * (1.0d + 0.004278 * t + -5.4136e-7d * t * (t - 10d));
            }
            if (t > -10.0d)
            {
                return 100.0d * (1.0d + 0.004278 * t);
            }
            // This line is reached only when t is NaN, because every comparison above is false for
            // NaN.
            return double.NaN;
        }
        /// <summary>
        ///Cu 50 Minco 0.004278 - 428
        /// </summary>
        [SensorType(SensorTypes.CU50_428, SensorGroup.RTDs)]
        public static double Cu50_428(double t)
        {
            return Cu100_428(t)/2;
        }

        /// <summary>
        ///Ni100 - 617G Transducer
        /// </summary>
        [SensorType(SensorTypes.NI100_617G, SensorGroup.RTDs)]
        public static double Ni100_617G(double t)
        {
            if (t <= 100.0d)
            {
                return 100.0d * (1.0d + t * (0.0054963d + 6.7556e-6d * t));
            }

            // Above 100 the extra term scales with (t − 100), so both branches meet at t = 100
            // with 161.7186 Ω.
            return 100.0d * (1.0d + t * (0.0054963d + t * (6.7556e-6d + 9.2004e-9d * (t - 100d))));
        }
    }
}
