/*
 * Wraps one EasyModbus ModbusClient on a single serial port and runs all register traffic for the
 * LVDTs on it. Each call sets the unit identifier first, so several Modbus IDs can share the port.
 * Every address is looked up in clsLvdtMap, which gives the word count to read or the count a
 * write must match. Reads return an empty array and writes or selects return false instead of
 * throwing. Each transaction is followed by a fixed sleep, and every call after openSerialPort
 * checks Connected first.
 */
using System;
using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;
using EasyModbus;
using System.Windows.Forms;
using System.Threading;
using CyleTia.ModbusMaps;
using CyleTia.Lvdt;

namespace CyleTia.LvdtComms
{
    public class clsLvdtComms
    {
        /// <summary>
        /// Milliseconds slept after each read and each write, giving the device time before the
        /// next request.
        /// </summary>
        int delayRead = 500;
        int delayWrite = 1000;
        
        /// <summary>
        /// Each value is the address of a sensor-select register in clsLvdtMap, passed as
        /// selectSensor's sensorSelector.
        /// </summary>
        public enum sensorSelectors {
            PRESSURE_CALIBRATION = 2,
            TEMPERATURE_CALIBRATION = 14,
            TEMPERATURE_COEFFICIENT = 22,
            ACTUAL_PRESSURE = 28,
            ACTUAL_TEMPERATURE = 33,
            SERIAL_NUMBER = 36
        }

        public clsLvdtComms(clsLvdtCalibrationVars clsLvdtCalibrationVars, string port) {
            this.modbusClient = new ModbusClient();
            this.modbusMap = new clsLvdtMap();
            this.port = port;
            this.clsLvdtCalibrationVars = clsLvdtCalibrationVars;
        }
        public clsLvdtCalibrationVars clsLvdtCalibrationVars { get; set; }

        public string port { get; set; }

        ModbusClient modbusClient { get; set; }

        public clsLvdtMap modbusMap { get; set; }

        public bool openSerialPort()
        {
            try {
                // Disconnecting first lets a reopen pick up a changed port or settings.
                if (modbusClient.Connected)
                {
                    this.modbusClient.Disconnect();
                }
                this.modbusClient.SerialPort = this.port;
                this.modbusClient.Baudrate = 9600;
                this.modbusClient.Parity = System.IO.Ports.Parity.None;
                this.modbusClient.StopBits = System.IO.Ports.StopBits.One;
                // In debug mode the client gives up at once instead of retrying.
                if (clsLvdtCalibrationVars.DEBUG_MODE > 0)
                {
                    this.modbusClient.NumberOfRetries = 0;
                    this.modbusClient.ConnectionTimeout = 10;
                }

                this.modbusClient.Connect();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public short[] readWords(byte modbusId, int mapAddress)
        {
            try {
                if (!modbusClient.Connected)
                {
                    return new short[] { };
                }

                // Throws for an address not in the word map, which the catch turns into an empty
                // array.
                clsModbusParameter mapParam = this.modbusMap.modbusWords[mapAddress];

                this.modbusClient.UnitIdentifier = modbusId;
                int[] data = modbusClient.ReadHoldingRegisters(mapAddress, mapParam.wordLength);

                Thread.Sleep(delayRead);

                short[] words = new short[data.Length];
                for(int i =0; i<data.Length; i++)
                {
                    // Registers come back as ints; the cast keeps the low 16 bits, so in the
                    // default unchecked context 40000 becomes -25536.
                    words[i] = (short)(data[i]);
                }

                // A short reply is returned as empty, so callers can test Length == 0 for every
                // failure path.
                if (data.Length == mapParam.wordLength)
                {
                    return words;
                }
                else
                {
                    return new short[] { };
                }
            }
            catch (Exception ex)
            {
                return new short[] { };
            }

        }

        public bool[] readCoil(byte modbusId, int mapAddress)
        {
            try {
                if (!modbusClient.Connected )
                {
                    return new bool[] { };
                }
                // clsLvdtMap's coil table is empty, so with that map this lookup throws for any
                // address and the call returns an empty array.
                clsModbusParameter mapParam = this.modbusMap.modbusCoils[mapAddress];

                this.modbusClient.UnitIdentifier = modbusId;
                bool[] data = modbusClient.ReadCoils(mapAddress, mapParam.wordLength);

                Thread.Sleep(delayRead);

                if (data.Length == mapParam.wordLength)
                {
                    return data;
                }
                else
                {
                    return new bool[] { };
                }
            }
            catch (Exception ex)
            {
                return new bool[]{};
            }

        }

        public bool writeWords(byte modbusId, int mapAddress, short[] data, bool rb = false)
        {
            try {
                // Up to three attempts. Without read-back, the first write that does not throw
                // returns true, so extra attempts happen only when read-back disagrees.
                for (int i = 0; i < 3; i++)
                    {
                        if (!modbusClient.Connected)
                        {
                            return false;
                        }
                        clsModbusParameter mapParam = this.modbusMap.modbusWords[mapAddress];
                        // A length that differs from the map's word count fails at once without
                        // writing.
                        if (data.Length != mapParam.wordLength)
                        {
                            return false;
                        }
                        this.modbusClient.UnitIdentifier = modbusId;
                        int[] registers = new int[data.Length];
                        for(int ii = 0; ii<data.Length; ii++)
                        {
                            registers[ii] = data[ii];
                        }
                        modbusClient.WriteMultipleRegisters(mapAddress, registers);

                        Thread.Sleep(delayWrite);

                        if (rb)
                        {
                            try
                            {
                                Thread.Sleep(200);
                
                                // When each read-back completes but differs, every attempt sleeps
                                // 1000 + 200 + 500 ms, so three failed attempts spend 5.1 s
                                // sleeping before returning false.
                                if (readWords(modbusId, mapAddress).SequenceEqual(data))
                                {
                                    return true;
                                }

                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else {
                            return true;
                        }

                    }
                return false;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool writeCoil(byte modbusId, int mapAddress, bool[] data, bool rb = false)
        {
            try {
                for (int i = 0; i < 3; i++)
                {
                    if (!modbusClient.Connected)
                    {
                        return false;
                    }
                    clsModbusParameter mapParam = this.modbusMap.modbusCoils[mapAddress];



                    this.modbusClient.UnitIdentifier = modbusId;


                    // Unlike writeWords, the coil count is not checked against the map; only the
                    // lookup above must succeed.
                    modbusClient.WriteMultipleCoils(mapAddress, data);

                    Thread.Sleep(delayWrite);

                    if (rb)
                    {
                        try
                        {
                            Thread.Sleep(200);

                            if (readCoil(modbusId, mapAddress).SequenceEqual(data))
                            {
                                return true;
                            }

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        return true;
                    }

                }
                return false;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool selectSensor(byte modbusId, int sensorSelector, byte sensorNumber)
        {
            try {
                if (!modbusClient.Connected)
                {
                    return false;
                }
                clsModbusParameter mapParam = this.modbusMap.modbusWords[sensorSelector];

                // sensorNumber is a byte and cannot be negative, so this accepts 0 to 8.
                if (sensorNumber < 0 || sensorNumber > 8)
                {
                    return false;
                }
                this.modbusClient.UnitIdentifier = modbusId;
                // Writes the sensor number as a single register at the selector address; the map
                // lookup above only checks that the address exists.
                modbusClient.WriteMultipleRegisters(sensorSelector, new int[] { sensorNumber });

                Thread.Sleep(delayWrite);

                return true;
            }
            catch (Exception ex)
            {
                // In debug mode an exception still reports success.
                if (clsLvdtCalibrationVars.DEBUG_MODE > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public bool closeSerialPort()
        {
            try {
                if (modbusClient.Connected)
                {
                    this.modbusClient.Disconnect();
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
