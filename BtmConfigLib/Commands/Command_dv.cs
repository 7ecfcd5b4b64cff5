/*
 * Reads the status report with "dv" and writes its eight fields, separated by carriage returns, to
 * the modem: name, date, then hex battery level, raw temperature, raw voltage, errors, flags and
 * power-off delay. Temperature and voltage are converted with formulas chosen by the revision
 * number found in the name.
 */
using CommandTransactionLib;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BtmConfigLib.Commands
{
    internal class Command_dv : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_dv(BTMModem modem)
            : base(modem, "Read status")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'v' };
        }

        protected override void InitRxFrame()
        {
            rxFrame = new byte[128];
        }

        protected override bool IsRxFrameValid()
        {
            // The reply opens with a line feed then a carriage return; below, that pair is folded
            // into one carriage return before splitting.
            return received > 0 && rxFrame[0] == (byte)'\n' && rxFrame[1] == (byte)'\r';
        }

        protected override bool ProcessRxFrame()
        {
            var strings = Encoding.ASCII.GetString(rxFrame, 0, rxFrame.Length)
                .Replace("\n\r", "\r")
                .TrimStart('\r').Split('\r');
            if (strings.Length < 8)
                return false;

            // Name is assigned first because the conversions on the next lines read the revision
            // number from it.
            _modem.Name = strings[0];
            _modem.Date = strings[1];
            _modem.BatLevel = int.Parse(strings[2], NumberStyles.HexNumber);
            _modem.BatTemperature = Bin2Temperature(ushort.Parse(strings[3], NumberStyles.HexNumber));
            _modem.BatVoltage = Bin2Vbat(ushort.Parse(strings[4], NumberStyles.HexNumber));
            _modem.Errors = ushort.Parse(strings[5], NumberStyles.HexNumber);
            _modem.Flags = ushort.Parse(strings[6], NumberStyles.HexNumber);
            _modem.TimeToPowerOff = int.Parse(strings[7], NumberStyles.HexNumber);

            return true;
        }

        private int RevisionNumber
        {
            get
            {
                // The first run of digits in the name is the revision. With no digit the match is
                // empty and int.Parse throws FormatException.
                return int.Parse(Regex.Match(_modem.Name, @"\d+").Value);
            }
        }

        private double Bin2Temperature(ushort bin)
        {
            if (RevisionNumber < 5)
                return ((double)bin) * 0.103180 - 277.75;
            else
            {
                // Example: raw 2730 gives r = 1000, then (−0.00845 − 0.17693) × 1000 + 204.39 ≈
                // 19.01.
                double r = ((double)bin) * 0.3663003663003663;
                return (-0.000008451576 * r - 0.1769281) * r + 204.3937;
            }
        }

        private double Bin2Vbat(ushort bin)
        {
            if (RevisionNumber < 5)
                return ((double)bin) * 0.001199;
            else
                return ((double)bin) * 0.0010986;
        }
    }
}
