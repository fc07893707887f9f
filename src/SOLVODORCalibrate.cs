/*
 * Holds one sensor's calibration settings and results, and fits, for each of five pressure points,
 * a cubic in temperature to the reading error. get5PressurePoints gives the expected setpoints,
 * and calculateAllCoefficients compares them with the readings stored in TEMPERATURE_POINTS,
 * builds least-squares normal equations and solves them with ComputeCoefficients. The result is
 * returned and also copied into FINAL_COEFFICIENTS, so TEMPERATURE_POINTS must be filled before
 * the fit is run.
 */
using System;
using System.Collections.Generic;
using CyleTia.Classes;
using CyleTia.Enums;

namespace CyleTia
{
    public class SOLVODORCalibrate
    {
        #region Done every 5 points
        public enumMensorChannel MENSOR_CHANNEL { get; set; }
        public double ZERO_PRESSURE { get; set; } = 0;
        #endregion Done every 5 points

        public bool SKIP_THIS_SENSOR { get; set; }
        public bool FINAL_RESULT_PASSED { get; set; }
        public double[,] FINAL_COEFFICIENTS { get; set; }
        public double FINAL_RESULTS_ABS_FAKE_ZERO_MA { get; set; }
        public double FINAL_RESULTS_ABS_BARO_MA { get; set; }
        public uint SENSOR_SERIAL_NUMBER { get; set; } = 123456;
        public uint FACTORY_SERIAL_NUMBER { get; set; } = 123456;
        public uint FACTORY_PCB_GRN { get; set; } = 123456;

        public GlobalVars.SensorType SENSOR_TYPE { get; set; } = GlobalVars.SensorType.GAUGE;
        public double FULLSCALE_PRESSURE { get; set; } = 10000;
        public double TEST_DEVIATION { get; set; } = 0.1;

        //Jig
        public string JIG_COM_PORT { get; set; } = "COM1";
        public int JIG_CHANNEL_NUM { get; set; } = 1;

        //Product
        public GlobalVars.AptModel PRODUCT_MODEL_ENUM { get; set; }
        public string PRODUCT_MODEL { get; set; } = "APT1000";
        public int MODBUS_ID { get; set; } = 1;
        public byte MODBUS_ID_BYTES { get; set; } = 1;
        public uint NOMINAL_RANGE { get; set; } = 2;

        public GlobalVars.sensorLocationCompensation SENSOR_LOCATION { get; set; } = GlobalVars.sensorLocationCompensation.ENABLED_INTERNAL;
        public bool USE_EXTERNAL { get; set; } = false;
        public double TEST_TEMPERATURE { get; set; } = 20;
        public double EXT_TEMP_RESISTANCE_1 { get; set; } = -999;
        public double EXT_TEMP_RESISTANCE_2 { get; set; } = -999;
        public double EXT_TEMP_CAL_1 { get; set; } = -999;
        public double EXT_TEMP_CAL_2 { get; set; } = -999;

        /// <summary>
        /// Each entry supplies actualTemperature, point_readings indexed 0..4 to match the five
        /// setpoints, and readings_mf, which scales those setpoints.
        /// </summary>
        public List<TemperatureCalibrationPoint> TEMPERATURE_POINTS { get; set; } = new List<TemperatureCalibrationPoint>();
        /// <summary>
        /// Returns five evenly spaced setpoints from ZERO_PRESSURE to FULLSCALE_PRESSURE, each
        /// divided by solvodor_mf. With zero 0, full scale 10000 and solvodor_mf 1 this gives 0, 2500, 5000,
        /// 7500, 10000.
        /// </summary>
        public double[] get5PressurePoints(double solvodor_mf = 1)
        {
            double increment = (FULLSCALE_PRESSURE - ZERO_PRESSURE) / 4d;
            return new double[] {
                ZERO_PRESSURE / solvodor_mf,
                (ZERO_PRESSURE + increment * 1) / solvodor_mf,
                (ZERO_PRESSURE + increment * 2) / solvodor_mf,
                (ZERO_PRESSURE + increment * 3) / solvodor_mf,
                FULLSCALE_PRESSURE/solvodor_mf
            };
        }
        /// <summary>
        /// Each array has a fixed length of 5, one slot per pressure point.
        /// </summary>
        public double[] SYVONO_GAIN_POINTS { get; set; } = new double[5];
        public double[] FINAL_RESULTS_5_POINT_MA { get; set; } = new double[5];
        public List<String> CERTIFICATE_LOG_ROWS { get; set; } = new List<string>();
        public double[,] calculateAllCoefficients()
        {
            try
            {
                // Row c holds the coefficients for pressure point c (0..4), and columns 0..3 hold
                // the constant, T, T² and T³ terms; all other cells stay 0.
                double[,] coefficient_matrix = new double[6, 5];
                int n_temperatures = TEMPERATURE_POINTS.Count;
                // Fills X[k,j] with the sum of T^(j+k) for j and k in 0..3. With temperatures 20
                // and 30: X[0,0]=2, X[0,1]=X[1,0]=50, X[1,1]=400+900=1300.
                double[,] X = new double[5, 5];
                for (int j = 0; j < 4; j++)
                {
                    uint power_offset = Convert.ToUInt32(j);
                    for (int k = 0; k < 4; k++)
                    {
                        if (j == 0 && k == 0)
                            X[0, 0] = n_temperatures;
                        else
                        {
                            double sum = 0;
                            for (int i = 0; i < n_temperatures; i++)
                            {
                                // The exponent-0 case occurs only at j=k=0, which is handled
                                // above, so an exponent of 1 or less here means 1 and plain T is
                                // added.
                                if (power_offset + k <= 1)
                                    sum = sum + TEMPERATURE_POINTS[i].actualTemperature;
                                else
                                    sum = sum + Math.Pow(TEMPERATURE_POINTS[i].actualTemperature, power_offset + k);
                            }
                            X[k, j] = sum;
                        }
                    }
                }

                for (int c = 0; c < 5; c++)
                {
                    double[] Y = new double[5];
                    for (int j = 0; j < 4; j++)
                    {
                        double sum = 0;
                        for (int i = 0; i < n_temperatures; i++)
                        {
                            // The error is the reading minus the expected setpoint scaled by that
                            // point's mf; e.g. 2510 read at setpoint 2500 gives 10.
                            double delta_reading = TEMPERATURE_POINTS[i].point_readings[c] - get5PressurePoints(TEMPERATURE_POINTS[i].readings_mf)[c];
                            // Y[j] collects the sum of error·T^j, the right-hand side of the
                            // normal equations.
                            switch (j)
                            {
                                case 0:
                                    sum = sum + delta_reading;
                                    break;

                                case 1:
                                    sum = sum + (delta_reading * TEMPERATURE_POINTS[i].actualTemperature);
                                    break;

                                case 2:
                                    sum = sum + (delta_reading * Math.Pow(TEMPERATURE_POINTS[i].actualTemperature, 2));
                                    break;

                                case 3:
                                    sum = sum + (delta_reading * Math.Pow(TEMPERATURE_POINTS[i].actualTemperature, 3));
                                    break;
                            }
                        }
                        Y[j] = sum;
                    }
                    // ComputeCoefficients overwrites X in place, so each pressure point solves on
                    // a fresh copy.
                    double[,] X_calc = (double[,])X.Clone();
                    ComputeCoefficients(X_calc, ref Y);
                    // After solving, Y[0..3] hold the constant, linear, quadratic and cubic
                    // coefficients for point c.
                    coefficient_matrix[c, 0] = Y[0];
                    coefficient_matrix[c, 1] = Y[1];
                    coefficient_matrix[c, 2] = Y[2];
                    coefficient_matrix[c, 3] = Y[3];
                }
                FINAL_COEFFICIENTS = (double[,])coefficient_matrix.Clone();
                return coefficient_matrix;
            }
            catch (Exception)
            {
                // Any exception, such as a point with fewer than five readings, gives null and
                // leaves FINAL_COEFFICIENTS unchanged.
                return null;
            }
        }
        #region Utilities
        /// <summary>
        /// Solves X·a = Y in place and returns a in Y. For pivot column i, each row from i down
        /// with a nonzero entry in that column has its entries right of i, and its Y, divided by
        /// that entry; X[j,i] keeps its old value but is then treated as 1. Each later row with a
        /// nonzero column-i entry then has the pivot row subtracted, which leaves a unit-diagonal
        /// upper triangle. Rows whose column-i entry is zero skip both steps.
        /// </summary>
        private void ComputeCoefficients(double[,] X, ref double[] Y)
        {
            int numterms = Y.Length;
            for (int i = 0; i < numterms; i++) //just a normal gaussian elimination here, going thru each row
            {
                //Loop thru and pick off the element of the ith row that lines up with the ith column
                for (int j = i; j < numterms; j++)
                {
                    if (X[j, i] != 0)
                    {
                        for (int k = i + 1; k < numterms; k++)
                            X[j, k] = X[j, k] / X[j, i];
                        Y[j] = Y[j] / X[j, i];
                    }
                }

                for (int j = i + 1; j < numterms; j++)
                {
                    if (X[j, i] != 0)
                    {
                        for (int k = i + 1; k < numterms; k++)
                            X[j, k] = X[j, k] - X[i, k];
                        Y[j] = Y[j] - Y[i];
                    }
                }
            }
            // Back substitution runs upward from the second-last row, subtracting X[j,i]·Y[i] for
            // every solved i > j; the last row needs no step because its diagonal is 1.
            for (int j = numterms - 2; j >= 0; j--)
            {
                for (int i = numterms - 1; i > j; i--)
                {
                    Y[j] = Y[j] - (X[j, i] * Y[i]);
                }
            }
        }

        #endregion Utilities
    }
}
