/*
 * Converts a temperature in degrees Celsius to thermocouple EMF in millivolts for the B, E, J, K,
 * N, R, S, T and L types. Each method is an independent static function with no shared state, so
 * call order does not matter. Each method chooses a polynomial by comparing t with fixed
 * breakpoints and evaluates it in nested Horner form. Most polynomials yield microvolts that a
 * final 0.001 factor turns into millivolts; TypeL has no such factor. Inputs outside the
 * documented limits are not rejected and are evaluated by the nearest polynomial.
 */
using Li24HartCommandsLib;

namespace Li24InputCalibrationPlugin.Calculations
{
    public static class Thermocouples
    {
        // All polynoms are defined in ITS-90 scale
        // Polynoms accept Celcium degrees and return mV results.

        /// <summary>
        /// Thermocouple type B.
        /// Limit of the operation: 0 .. 1820 Celc degrees.
        /// </summary>
        [SensorType(unchecked((SensorTypes)(-128)), 0)]
        public static double TypeB(double t)
        {
            // The nested form ((c6*t + c5)*t + ... + c1)*t expands to c1*t + ... + c6*t^6, with no
            // constant term, so this branch gives 0 at t = 0. The upper branch keeps a constant c0
            // = -3893.8168621 µV, so its last step is a plain 0.001 factor rather than '* t *
            // 0.001'.
            if (t <= 630.615)
            {
                /*sum: 0 to NO
                    c(i)*(t)^i
                end;*/
                return
                    (((((6.2990347094E-16 * t + -1.694452924E-12) * t + 1.5668291901E-9) * t +
                       -1.3257931636E-6) * t + 0.0059040421171) * t + -0.24650818346) * t * 0.001;
            }
            // else...
            /*sum: 0 to NO
                c(i)*(t)^i
            end;*/
            return
                ((((((((-9.3791330289E-22 * t + 9.8975640821E-18) * t + -4.4515431033E-14) * t +
                      1.1109794013E-10) * t + -1.6835344864E-7) * t + 0.00015785280164) * t +
                    -0.084885104785) * t + 28.57174747) * t + -3893.8168621) * 0.001;
        }

        /// <summary>
        /// Thermocouple type E.</summary>
        /// <remarks>
        /// Limit of the operation: -210 .. 1000 Celc degrees.
        /// </remarks>
        [SensorType(unchecked((SensorTypes)(-125)), 0)]
        public static double TypeE(double t)
        {
            // Both branches end in '* t', so either gives 0 at t = 0. Example at t = 1: the upper
            // branch sums to about 58.6655 + 0.0450 ≈ 58.71 µV, which the 0.001 factor turns into
            // about 0.0587 mV.
            if (t <= 0)
            {
                /*sum: 0 to NO
                    c(i)*(t)^i
                end;*/
                return
                    ((((((((((((-3.4657842013E-26 * t + -5.5827328721E-23) * t +
                              -3.9673619516E-20) * t + -1.6414776355E-17) * t +
                            -4.3979497391E-15) * t + -8.0370123621E-13) * t +
                           -1.0287605534E-10) * t + -9.3214058667E-9) * t + -5.9452583057E-7) * t +
                      -0.000025800160843) * t + -0.00077998048686) * t + 0.045410977124) * t +
                    58.665508708) * t * 0.001;
            }
            // else...
            /*sum: 0 to NO
                c(i)*(t)^i
            end;*/
            return
                (((((((((3.5960899481E-25 * t + -1.4388041782E-21) * t + 2.1489217569E-18) * t +
                        -1.2536600497E-15) * t + -1.9197495504E-13) * t + 6.502440327E-10) * t +
                       -3.3056896652E-7) * t + 0.000028908407212) * t + 0.045032275582) * t +
                  58.66550871) * t *
                0.001;
        }

        /// <summary>
        /// Thermocouple type J.
        /// Limit of the operation: -210 .. 960 Celc degrees.
        /// </summary>
        [SensorType(unchecked((SensorTypes)(-123)), 0)]
        public static double TypeJ(double t)
        {
            // Above 760 the polynomial carries a constant of 296456.25681 µV, which the large
            // alternating terms mostly cancel. Example at t = 800: the terms sum to roughly 45470
            // µV, or about 45.5 mV after the 0.001 factor.
            if (t <= 760)
            {
                /*sum: 0 to NO
                    c(i)*(t)^i
                end;*/
                return
                    (((((((1.5631725697E-20 * t + -1.2538395336E-16) * t + 2.0948090697E-13) * t +
                          -1.7052958337E-10) * t + 1.3228195295E-7) * t + -0.000085681065720) * t +
                      0.03047583693) * t + 50.381187815) * t * 0.001;
            }
            // else...
            /*sum: 0 to NO
                c(i)*(t)^i
            end;*/
            return
                (((((-3.0691369056E-10 * t + 0.0000015720819004) * t + -0.0031847686701) * t +
                   3.1787103924) * t + -1497.6127786) * t + 296456.25681) * 0.001;
        }

        /// <summary>
        /// Thermocouple type K.</summary>
        /// <remarks>
        /// Limit of the operation: -210 .. 1370 Celc degrees.
        /// </remarks>
        [SensorType(unchecked((SensorTypes)(-122)), 0)]
        public static double TypeK(double t)
        {
            // Negative temperatures use a polynomial with no constant term, so t = 0 maps to 0 mV.
            if (t <= 0)
            {
                /*sum: 0 to NO
                    c(i)*(t)^i
                end;*/
                return
                    (((((((((-1.6322697486E-20 * t + -1.9889266878E-17) * t + -1.0451609365E-14) * t +
                            -3.1088872894E-12) * t + -5.7410327428E-10) * t + -6.7509059173E-8) * t +
                           -0.0000049904828777) * t + -0.00032858906784) * t + 0.023622373598) * t +
                    39.450128025) * t * 0.001;
            }
            /*else...
            sum: 0 to NO
                c(i)*(t)^i
            end +
            Head(a0*exp(a1*(t-a2)^2), a0>0)
            where
                a0 = 118.5976;
                a1 = -0.0001183432;
                a2 = 126.9686;*/
            double u = t - 126.9686;
            // Above 0, a Gaussian term 118.5976*exp(-0.0001183432*u*u), with u = t - 126.9686, is
            // added to a polynomial with constant -17.600413686 µV. The Gaussian term peaks at
            // 118.5976 µV when t = 126.9686. At t = 0 the Gaussian term is 118.5976*exp(-1.908) ≈
            // 17.60 µV, which cancels the constant, so this branch also starts near 0 mV.
            return
                (((((((((-1.2104721275E-23 * t + 9.7151147152E-20) * t + -3.2020720003E-16) * t +
                        5.6075059059E-13) * t + -5.6072844889E-10) * t + 3.1840945719E-7) * t +
                       -0.000099457592874) * t + 0.018558770032) * t + 38.921204975) * t +
                 -17.600413686 + 118.5976 *
                 System.Math.Exp(-0.0001183432 * u * u)) * 0.001;
        }

        /// <summary>
        /// Thermocouple type N.
        /// Limit of the operation: -210 .. 1300 Celc degrees.
        /// </summary>
        [SensorType(unchecked((SensorTypes)(-121)), 0)]
        public static double TypeN(double t)
        {
            // The split is at 0, and neither branch has a constant term, so both give 0 at t = 0.
            if (t <= 0)
            {
                /*sum: 0 to NO
                    c(i)*(t)^i
                end;*/
                return
                    (((((((-9.3419667835E-17 * t + -7.6089300791E-14) * t + -2.2653438003E-11) * t +
                          -2.6303357716E-9) * t + -4.6412039759E-8) * t + -0.000093841111554) * t +
                      0.010957484228) * t + 26.159105962) * t * 0.001;
            }
            /*else...
            sum: 0 to NO
                c(i)*(t)^i
            end;*/
            return
                (((((((((-3.0682196151E-26 * t + 2.0849229339E-22) * t + -6.0863245607E-19) * t +
                        9.9745338992E-16) * t + -1.0063471519E-12) * t + 6.4311819339E-10) * t +
                       -2.5261169794E-7) * t + 0.000043825627237) * t + 0.01571014188) * t +
                  25.929394601) * t * 0.001;
        }

        /// <summary>
        /// Thermocouple type R.</summary>
        /// <remarks>
        /// Limit of the operation: -50 .. 1768.1 Celc degrees.
        /// sum: 0 to NO
        ///     c(i)*(t)^i
        /// end;
        /// </remarks>
        [SensorType(unchecked((SensorTypes)(-120)), 0)]
        public static double TypeR(double t)
        {
            // id and ii are only used for the range tests; every polynomial reads t directly.
            double id = t;
            if (id <= 1064.18)
            {
                // Up to 1064.18 the polynomial has no constant term, so it passes through 0 at t =
                // 0.
                return
                    ((((((((-2.81038625251E-24 * t + 1.57716482367E-20) * t +
                             -3.73105886191E-17) * t + 5.00777441034E-14) * t +
                            -4.62347666298E-11) * t + 3.56916001063E-8) * t + -0.0000238855693017) * t +
                         0.0139166589782) * t + 5.28961729765) * t * 0.001;
            }
            double ii = id;
            // The three tests cover every real t: up to 1064.18, then above that up to 1664.5,
            // then above 1664.5.
            if (ii > 1064.18 && ii <= 1664.5)
            {
                // The middle range uses a constant term of 2951.57925316 µV, so the result is
                // scaled by 0.001 without a trailing '* t'.
                return (((((-2.93359668173E-13 * t + 2.05305291024E-9) * t + -0.00000764085947576) * t +
                         0.0159564501865) * t + -2.52061251332) * t + 2951.57925316) * 0.001;
            }
            if (id > 1664.5)
            {
                return
                    ((((-9.34633971046E-12 * t + -0.0000345895706453) * t + 0.171280280471) * t +
                      -268.819888545) * t + 152232.118209) * 0.001;
            }
            // This is reached only when t is NaN, because every comparison with NaN is false.
            return double.NaN;
        }

        /// <summary>
        /// Thermocouple type S.</summary>
        /// <remarks>
        /// Limit of the operation: -50 .. 1768.1 Celc degrees.
        /// </remarks>
        [SensorType(unchecked((SensorTypes)(-119)), 0)]
        public static double TypeS(double t)
        {
            double id = t;
            // Up to 1064.18 the polynomial has no constant term, giving 0 mV at t = 0.
            if (id <= 1064.18)
            {
                return
                    (((((((2.71443176145E-21 * t + -1.25068871393E-17) * t + 2.55744251786E-14) * t +
                         -3.31465196389E-11) * t + 3.22028823036E-8) * t + -0.0000232477968689) * t +
                      0.012593428974) * t + 5.40313308631) * t * 0.001;
            }
            double ii = id;
            // The middle range runs above 1064.18 up to 1664.5 and includes a constant of
            // 1329.00444085 µV.
            if (ii > 1064.18 && ii <= 1664.5)
            {
                return
                    ((((1.29989605174E-11 * t + -0.00000164856259209) * t +
                       0.00654805192818) * t + 3.34509311344) * t + 1329.00444085) * 0.001;
            }
            // Every value still here is above 1664.5 or NaN, so this test selects exactly t >
            // 1664.5.
            if (id > 1064.43)
            {
                return
                    ((((-9.43223690612E-12 * t + -0.0000330439046987) * t + 0.163693574641) * t +
                      -258.430516752) * t + 146628.232636) * 0.001;
            }
            // This is reached only for NaN input, because every comparison with NaN is false.
            return double.NaN;
        }

        /// <summary>
        /// Thermocouple type T.
        /// Limit of the operation: -250 .. 400 Celc degrees.
        /// sum: 0 to NO
        ///     c(i)*(t)^i
        /// end;
        /// </summary>
        [SensorType(unchecked((SensorTypes)(-118)), 0)]
        public static double TypeT(double t)
        {
            // Both branches share the linear coefficient 38.748106364 and have no constant term,
            // so they meet at 0 with the same slope. Example: at t = 1 the upper branch gives
            // about 38.78 µV, which is about 0.0388 mV.
            if (t <= 0)
            {
                return
                    (((((((((((((7.9795153927E-28 * t + 1.3945027062E-24) * t + 1.079553927E-21) * t +
                               4.8768662286E-19) * t + 1.4251594779E-16) * t + 2.8213521925E-14) * t +
                              3.8493939883E-12) * t + 3.6071154205E-10) * t + 2.2651156593E-8) * t +
                         9.0138019559E-7) * t + 0.000020032973554) * t + 0.00011844323105) * t +
                      0.044194434347) * t + 38.748106364) * t * 0.001;
            }
            // else...
            return
                (((((((-2.7512901673E-17 * t + 4.547913529E-14) * t + -3.0815758772E-11) * t +
                     1.0996880928E-8) * t + -2.1882256846E-6) * t + 0.00020618243404) * t +
                  0.03329222788) * t + 38.748106364) * t * 0.001;
        }

        /// <summary>
        /// Thermocouple type L.
        /// </summary>
        /// <remarks>
        /// Limit of the operation: -200..900 Celc degrees.
        /// </remarks>
        [SensorType(unchecked((SensorTypes)(-91)), 0)]
        public static double TypeL(double t)
        {
            // A single polynomial covers the whole range. Its coefficients are already in the
            // millivolt scale, so there is no 0.001 factor. The constant term -4.162693E-6 makes
            // TypeL(0) return -4.162693E-6 rather than 0. Example: t = 100 sums to about 6.86 mV.
            return
                (((((((-2.1172626E-22 * t + 4.4332477E-19) * t + -2.6547176E-16) * t + -2.429963E-14) * t +
                    9.3101891E-11) * t + -7.9469796E-8) * t + 6.0118088E-5) * t + 0.06331088) * t +
                -4.162693E-6;
        }
    }
}
