/*
 * Holds the settings and results for one LVDT sensor being calibrated and fits its
 * temperature-compensation coefficients. The constructor creates six helper objects that each
 * receive this config, and the comms controller later fills SENSOR_COMMS. The
 * temperature-compensation points are keyed 1 to N, and each collects five pressure readings. Once
 * those readings and FIVE_PRESSURE_POINTS are filled, calculateAllCoefficients builds
 * least-squares normal equations of a cubic in temperature for each pressure point. It solves them
 * with ComputeCoefficients and stores the result in FINAL_COEFFICIENTS.
 */
using System;
using CyleTia.LvdtComms;
using CyleTia.Lvdt.Comms;
using System.Collections.Generic;
using CyleTia.Lvdt.Results;
using System.IO.Ports;
using CyleTia.Classes;
using CyleTia.Enums;

namespace CyleTia.Lvdt
{
    public class clsLvdtSensorConfig
    {

        #region "Calibration Point Structs"
        public struct lvdtTempCalPoint
        {
            public lvdtTempCalPoint(double TEMPERATURE, float RESISTANCE)
            {
                this.TEMPERATURE = TEMPERATURE;
                this.RESISTANCE = RESISTANCE;
            }

            public double TEMPERATURE { get; set; }

            public float RESISTANCE { get; set; }

        }

        /// <summary>
        /// One temperature-compensation stage: the target set-point, the temperature actually
        /// measured, and one reading per pressure point. Because this is a struct with an array
        /// property, copies share the same PRESSURE_READINGS array, and a default-constructed value
        /// has it null.
        /// </summary>
        public struct lvdtTempCompPoint
        {

            public lvdtTempCompPoint(double TEMPERATURE)
            {
                this.TARGET_TEMPERATURE = TEMPERATURE;
                this.ACTUAL_TEMPERATURE = 0; // Calculated automatically during calibration process
                this.PRESSURE_READINGS = new double[5];
                this.READINGS_TAKEN = false;
            }

            public double TARGET_TEMPERATURE { get; set; }

            public double ACTUAL_TEMPERATURE { get; set; }

            public double[] PRESSURE_READINGS { get; set; }

            public bool READINGS_TAKEN { get; set; }
        }
        #endregion


        // Key references
        #region "Key References"
        public clsTemperatureCalibration CLS_TEMP_CAL { get; set; }
        public clsPressureCalibration CLS_PRESSURE_CAL { get; set; }
        public clsTemperatureCompensation CLS_TEMP_COMP { get; set; }
        public clsPressureRaw CLS_PRESSURE_RAW { get; set; }
        public clsTemperatureRaw CLS_TEMP_RAW { get; set; }
        public clsSerialNumber CLS_SERIAL_NUMBER { get; set; }

        public clsLvdtCsvResult CSV_RESULT { get; set; }

        public clsLvdtCalibrationCertificate CERTIFICATE { get; set; }
        #endregion

        // Other options
        public bool PRESSURE_CAL_PASSED { get; set; } = true;

        // Main settings
        // Main sensor settings
        #region "Main Sensor Settings"

        public int SENSOR_SERIAL_NUMBER { get; set; } = 123456;
        public string SENSOR_SERIAL_NUMBER_STRING { get { return this.SENSOR_SERIAL_NUMBER.ToString(); } }
        public double CALIBRATION_TIMEOUT { get; set; } = 10; // Seconds

        /// <summary>
        /// Relative to the working directory; serial 123456 gives LVDT_CAL_RESULTS/123456.csv.
        /// </summary>
        public string CSV_RESULTS_LOCATION { get { return "LVDT_CAL_RESULTS/" + this.SENSOR_SERIAL_NUMBER.ToString() + ".csv"; } }
        public string COM_PORT { get; set; } = "COM1";
        public byte MODBUS_ID { get; set; } = 1;
        public byte SENSOR_NUMBER { get; set; }

        public clsLvdtComms SENSOR_COMMS { get; set; }


        public GlobalVars.SensorType SENSOR_TYPE { get; set; } = GlobalVars.SensorType.ABSOLUTE;

        /// <summary>
        /// Converts through GlobalVars' two lookup maps. An unmapped type reads back as "Unknown",
        /// while an unrecognised string written here falls back to ABSOLUTE rather than failing.
        /// </summary>
        public string SENSOR_TYPE_STRING
        {
            get
            {
                if (GlobalVars.sensorTypeMap.ContainsKey((int)SENSOR_TYPE))
                {
                    return GlobalVars.sensorTypeMap[(int)SENSOR_TYPE];
                }

                return "Unknown";
            }
            set
            {
                if (GlobalVars.sensorTypeMapRev.ContainsKey(value))
                {
                    SENSOR_TYPE = (GlobalVars.SensorType)GlobalVars.sensorTypeMapRev[value];
                }
                else
                {
                    SENSOR_TYPE = GlobalVars.SensorType.ABSOLUTE;
                }
            }
        }

        public enumMensorChannel MENSOR_CHANNEL { get; set; }

        public strSensorTypeChannel TYPE_CHANNEL { get { return new strSensorTypeChannel(SENSOR_TYPE, MENSOR_CHANNEL); } }

        public double PRESSURE_OFFSET { get; set; } = 0;
        public float TEMPERATURE_OFFSET { get; set; } = 0;

        #endregion

        public double ZERO_PRESSURE { get; set; }
        public double[] FIVE_PRESSURE_POINTS { get; set; }

        // Required calibration values & settings
        #region "Pressure Calibration"
        public bool PERFORM_PRES_CAL { get; set; } = true;
        public double FULLSCALE_PRESSURE { get; set; } = 25000;
        public double[,] FINAL_COEFFICIENTS { get; set; }

        public double TEST_DEVIATION { get; set; } = 0.1;

        #endregion

        // Temperature Cal
        #region "Temperature Cal"
        public bool PERFORM_TEMP_CAL { get; set; } = true;
        public Dictionary<int, lvdtTempCalPoint> TEMP_CAL_POINTS { get; set; } = new Dictionary<int, lvdtTempCalPoint>();

        #endregion

        // Temperature Compensation
        #region "Temperature Compensation"
        public bool PERFORM_TEMP_COMP { get; set; } = true;
        public bool TEMP_COMP_ENABLED { get; set; } = true;
        public short WINDOW_SIZE { get; set; } = 16;


        /// <summary>
        /// calculateAllCoefficients reads these by key 1 to Count, so the keys must be exactly that
        /// run; a gap or a zero-based key throws and the calculation returns null.
        /// </summary>
        public Dictionary<int, lvdtTempCompPoint> TEMP_COMP_POINTS { get; set; } = new Dictionary<int, lvdtTempCompPoint>();

        #endregion

        #region "Final Temperature"
        // Temperature Comp Results
        public bool PERFORM_FINAL_TEMP_TEST { get; set; } = true;
        public double FINAL_TEMPERATURE { get; set; } = 20;
        #endregion
        #region "else"

        public double NOMINAL_RANGE { get; set; }
        public double BAROMETRIC_PRESSURE { get; set; }
        #endregion

        public clsLvdtSensorConfig()
        {
            // Created here, so these exist as soon as the config does; CSV_RESULT and CERTIFICATE
            // are not created in this constructor.
            this.CLS_PRESSURE_CAL = new clsPressureCalibration(this);
            this.CLS_TEMP_CAL = new clsTemperatureCalibration(this);
            this.CLS_TEMP_COMP = new clsTemperatureCompensation(this);
            this.CLS_PRESSURE_RAW = new clsPressureRaw(this);
            this.CLS_TEMP_RAW = new clsTemperatureRaw(this);
            this.CLS_SERIAL_NUMBER = new clsSerialNumber(this);
        }

        /// <summary>
        /// True only when every compensation point has its readings; with no points at all it is
        /// true.
        /// </summary>
        public bool READINGS_TAKEN
        {
            get
            {
                foreach (var kPair in TEMP_COMP_POINTS)
                {
                    if (!TEMP_COMP_POINTS[kPair.Key].READINGS_TAKEN)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public bool FINAL_RESULT_PASSED { get; set; }

        /// <summary>
        /// Spreads five points evenly from ZERO_PRESSURE to FULLSCALE_PRESSURE inclusive. Example:
        /// zero 0 and full scale 25000 give a step of 6250 and points 0, 6250, 12500, 18750 and
        /// 25000.
        /// </summary>
        public double[] get5PressurePoints()
        {
            double dif = (FULLSCALE_PRESSURE - ZERO_PRESSURE) / 4; // 4 because covering 0th point too (5 points)

            double[] points = new double[5];
            for (int i = 0; i < 5; i++)
            {
                points[i] = ZERO_PRESSURE + dif * i;
            }

            return points;
        }

        /// <summary>
        /// For each pressure point a, fits c0 + c1·T + c2·T² + c3·T³ to the error between each
        /// stage's reading and FIVE_PRESSURE_POINTS[a], with T the stage's ACTUAL_TEMPERATURE. Row
        /// a of the result holds c0..c3 in columns 0 to 3. Returns null if any step throws, leaving
        /// FINAL_COEFFICIENTS unchanged.
        /// </summary>
        public double[,] calculateAllCoefficients()
        {
            try
            {
                // Only rows 0 to 4 and columns 0 to 3 are written; the rest stay zero.
                double[,] allCoefficients = new double[6, 5];
                int N = this.TEMP_COMP_POINTS.Count;


                // A[ii, i] is the sum over all points of T^(i + ii), and A[0, 0] is the point
                // count. Example: two points at 20 and 30 give A[0,0] = 2, A[0,1] = A[1,0] = 50
                // and A[1,1] = 400 + 900 = 1300. Only the top-left 4×4 block is filled.
                double[,] A = new double[5, 5];


                // Calculate the leftmost values of A (zero pressure)
                for (int i = 0; i < 4; i++)
                {
                    // Col
                    int aExponentSum = i;

                    for (int ii = 0; ii < 4; ii++)
                    {
                        if (i == 0 && ii == 0)
                        {
                            A[0, 0] = N;
                        }
                        else
                        {
                            // Row
                            double sum = 0;
                            for (int k = 1; k <= N; k++)
                            {
                                // Exponent 1 adds T directly; exponent 0 only occurs at [0, 0],
                                // which is set to N above.
                                if (aExponentSum + ii <=1)
                                {
                                    sum += this.TEMP_COMP_POINTS[k].ACTUAL_TEMPERATURE;
                                }
                                else {
                                    sum += Math.Pow(this.TEMP_COMP_POINTS[k].ACTUAL_TEMPERATURE, (aExponentSum + ii));
                                }
                                
                            }
                            A[ii, i] = sum;
                        }

                    }
                }

                // Generate new B for every sensor point, by calibration stage
                for (int a = 0; a < 5; a++) // Looping for every calibration stage for B
                {
                    //Generate B
                    double[] B = new double[5];
                    // B[i] is the sum over points of error × T^i, the right-hand side matching row
                    // i of A; B[4] stays 0.
                    for (int i = 0; i < 4; i++)
                    {
                        double sum = 0;
                        for (int k = 1; k <= this.TEMP_COMP_POINTS.Count; k++) // Looping across every point collected
                        {
                            //k as number of points, n as index, rn as reading number
                            double calReadReal = this.TEMP_COMP_POINTS[k].PRESSURE_READINGS[a] - this.FIVE_PRESSURE_POINTS[a];

                            if (i == 0)
                            {
                                sum += calReadReal;
                            }
                            else
                            {
                                sum += calReadReal * Math.Pow(this.TEMP_COMP_POINTS[k].ACTUAL_TEMPERATURE, (i));
                            }
                        }

                        B[i] = sum;
                    }

                    //Copy A
                    double[,] X = (double[,])A.Clone();

                    // Compute
                    ComputeCoefficients(X, ref B);

                    allCoefficients[a, 0] = B[0];
                    allCoefficients[a, 1] = B[1];
                    allCoefficients[a, 2] = B[2];
                    allCoefficients[a, 3] = B[3];

                }

                // A clone is stored so later changes to the returned array do not alter
                // FINAL_COEFFICIENTS.
                this.FINAL_COEFFICIENTS = (double[,])allCoefficients.Clone();

                return allCoefficients;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        // Mathematic step in computing Coefficients
        private void ComputeCoefficients(double[,] X, ref double[] Y)
        {
            // Gaussian elimination without row swapping, with the solution left in Y. For each
            // column p, every row from p down with a non-zero entry in p is divided by that entry,
            // then row p is subtracted from each later such row. Diagonal and below-diagonal
            // entries are left as they were and never read afterwards; back substitution treats
            // the diagonal as 1.
            int m = Y.Length;

            for (int p = 0; p < m; p++)
            {
                for (int q = p; q < m; q++)
                {
                    if (X[q, p] != 0)
                    {
                        for (int x = p + 1; x < m; x++)
                        {
                            X[q, x] /= X[q, p];
                        }
                        Y[q] /= X[q, p];
                    }
                }
                for (int q = p + 1; q < m; q++)
                {
                    // A zero entry means the row already has nothing in column p, so it is left
                    // alone.
                    if (X[q, p] != 0)
                    {
                        for (int x = p + 1; x < m; x++)
                        {
                            X[q, x] -= X[p, x];
                        }
                        Y[q] -= Y[p];
                    }
                }
            }
            // Example: X = [[2, 4], [1, 3]] and Y = [6, 5] reduce to rows [1, 2 | 3] and [0, 1 |
            // 2]. This loop then gives Y = [3 − 2·2, 2] = [-1, 2].
            for (int x = m - 2; x >= 0; x--)
            {
                for (int y = m - 1; y > x; y--)
                {
                    Y[x] -= X[x, y] * Y[y];
                }
            }
        }



    }
}
