using System;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;


namespace Mpc5StatusExtensionLib
{
    /// <summary>
    /// Набор битовых флагов статуса для команд 48, 849 rev 5 
    /// (общий для не SIL моделей)
    /// </summary>
    [Flags]
    public enum SSModFlags : ushort
    {
        /// <summary>
        /// RAM test error
        /// </summary>
        [System.ComponentModel.Description("RAM test error")]
        RAM_TEST_ERROR = 0x0001,

        /// <summary>
        /// Flash CRC error
        /// </summary>
        [System.ComponentModel.Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x0002,

        /// <summary>
        /// Bad CRC in segment INFO
        /// </summary>
        [System.ComponentModel.Description("Bad CRC in segment INFO")]
        BAD_CRC_IN_SEGMENT_INFO = 0x0004,

        /// <summary>
        /// Oscillator fault
        /// </summary>
        [System.ComponentModel.Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0x0008,

        /// <summary>
        /// HT430 init. error
        /// </summary>
        [System.ComponentModel.Description("HT430 init error")]
        HT430_INIT_ERROR = 0x0010,

        /// <summary>
        /// ADC I/f Master error
        /// </summary>
        [System.ComponentModel.Description("ADC interface Master error")]
        ADC_INTERFACE_MASTER_ERROR = 0x0020,

        /// <summary>
        /// ADC I/f Slave error
        /// </summary>
        [System.ComponentModel.Description("ADC interface Slave error")]
        ADC_INTERFACE_SLAVE_ERROR = 0x0040,

        /// <summary>
        /// ADC is not responded
        /// </summary>
        [System.ComponentModel.Description("ADC didn't respond")]
        ADC_NOT_RESPONDED = 0x0080,

        /// <summary>
        /// Sensor failure
        /// </summary>
        [System.ComponentModel.Description("Sensor failure")]
        SENSOR_FAILURE = 0x0100,

        /// <summary>
        /// Sensor is not connected.
        /// </summary>
        [System.ComponentModel.Description("Sensor not connected")]
        SENSOR_NOT_CONNECTED = 0x0200,

        /// <summary>
        /// PV not valid
        /// </summary>
        [System.ComponentModel.Description("Primary variable not valid")]
        PRIMARY_VARIABLE_NOT_VALID = 0x0400,

        /// <summary>
        /// PV out of limits
        /// </summary>
        [System.ComponentModel.Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x0800,

        /// <summary>
        /// Second/Third/Fourth variable out of limits
        /// </summary>
        [System.ComponentModel.Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,

        /// <summary>
        /// CURRENT 1 SAT
        /// </summary>
        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,

        /// <summary>
        /// Current is fixed  
        /// </summary>
        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,

        /// <summary>
        /// Hot start occured
        /// </summary>
        [System.ComponentModel.Description("Hot start occured")]
        HOT_START_OCCURED = 0x8000,
    }

    /// <summary>
    /// Набор битовых флагов статуса для команд 48, 849 rev 3 
    /// (общий для не SIL моделей)
    /// </summary>
    [Flags]
    public enum SSModFlagsRev3 : ushort
    {
        /// <summary>
        /// RAM test error
        /// </summary>
        [System.ComponentModel.Description("RAM test error")]
        RAM_TEST_ERROR = 0x0001,

        /// <summary>
        /// Flash CRC error
        /// </summary>
        [System.ComponentModel.Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x0002,

        /// <summary>
        /// Bad CRC in segment INFO
        /// </summary>
        [System.ComponentModel.Description("Bad CRC in segment INFO")]
        BAD_CRC_IN_SEGMENT_INFO = 0x0004,

        /// <summary>
        /// Oscillator fault
        /// </summary>
        [System.ComponentModel.Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0x0008,

        /// <summary>
        /// Current loop error
        /// </summary>
        [System.ComponentModel.Description("Current loop error")]
        CURRENT_LOOP_ERROR = 0x0010,

        /// <summary>
        /// EEPROM loopback fault
        /// </summary>
        [System.ComponentModel.Description("EEP loopback fault")]
        EEP_LOOPBACK_FAULT = 0x0020,

        /// <summary>
        /// ADC loopback fault
        /// </summary>
        [System.ComponentModel.Description("ADC loopback fault")]
        ADC_LOOPBACK_FAULT = 0x0040,

        /// <summary>
        /// ADC is not responded
        /// </summary>
        [System.ComponentModel.Description("ADC not responded")]
        ADC_NOT_RESPONDED = 0x0080,

        /// <summary>
        /// Sensor failure
        /// </summary>
        [System.ComponentModel.Description("Sensor failure")]
        SENSOR_FAILURE = 0x0100,

        /// <summary>
        /// Sensor is not connected.
        /// </summary>
        [System.ComponentModel.Description("Sensor not connected")]
        SENSOR_NOT_CONNECTED = 0x0200,

        /// <summary>
        /// PV not valid
        /// </summary>
        [System.ComponentModel.Description("Primary variable not valid")]
        PRIMARY_VARIABLE_NOT_VALID = 0x0400,

        /// <summary>
        /// PV out of limits
        /// </summary>
        [System.ComponentModel.Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x0800,

        /// <summary>
        /// Second/Third/Fourth variable out of limits
        /// </summary>
        [System.ComponentModel.Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,

        /// <summary>
        /// CURRENT 1 SAT
        /// </summary>
        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,

        /// <summary>
        /// Current is fixed  
        /// </summary>
        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,
    }

    /// <summary>
    /// Набор битовых флагов статуса для команд 48, 849 rev 5
    /// </summary>
    [Flags]
    public enum SSModFlagsSil : ushort
    {
        /// <summary>
        /// RAM test error
        /// </summary>
        [System.ComponentModel.Description("RAM test error")]
        RAM_TEST_ERROR = 0x0001,

        /// <summary>
        /// Flash CRC error
        /// </summary>
        [System.ComponentModel.Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x0002,

        /// <summary>
        /// Bad CRC in segment INFO
        /// </summary>
        [System.ComponentModel.Description("Bad CRC in segment INFO")]
        BAD_CRC_IN_SEGMENT_INFO = 0x0004,

        /// <summary>
        /// Oscillator fault
        /// </summary>
        [System.ComponentModel.Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0x0008,

        /// <summary>
        /// Current loop 4-20 мА fault
        /// </summary>
        [System.ComponentModel.Description("Current loop 4-20 mA error")]
        CURRENT_LOOP_ERROR = 0x0010,

        /// <summary>
        /// Local loopback fault
        /// </summary>
        [System.ComponentModel.Description("Local loopback fault")]
        PB_LOCAL_LOOPBACK_FAULT = 0x0020,

        /// <summary>
        /// Remote loopback fault
        /// </summary>
        [System.ComponentModel.Description("Remote loopback fault")]
        PB_REMOTE_LOOPBACK_FAULT = 0x0040,

        /// <summary>
        /// Данные в .. Barrier не совпадают
        /// </summary>
        [System.ComponentModel.Description("Barrier data error")]
        PB_BARRIER_DATA_ERROR = 0x0080,

        /// <summary>
        /// ADC Ch0 fault
        /// </summary>
        [System.ComponentModel.Description("ADC Ch0 fault")]
        ADC_CH0_FAULT = 0x0100,

        /// <summary>
        /// ADC Ch1 fault
        /// </summary>
        [System.ComponentModel.Description("ADC Ch1 fault")]
        ADC_CH1_FAULT = 0x0200,

        /// <summary>
        /// PV not valid
        /// </summary>
        [System.ComponentModel.Description("Primary variable not valid")]
        PRIMARY_VARIABLE_NOT_VALID = 0x0400,

        /// <summary>
        /// PV out of limits
        /// </summary>
        [System.ComponentModel.Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x0800,

        /// <summary>
        /// Second/Third/Fourth variable out of limits
        /// </summary>
        [System.ComponentModel.Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,

        /// <summary>
        /// CURRENT 1 SAT
        /// </summary>
        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,

        /// <summary>
        /// Current is fixed  
        /// </summary>
        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,
    }

    /// <summary>
    /// Набор битовых флагов статуса для команд 48
    /// </summary>
    [Flags]
    public enum SSModFlagsSil21 : ushort
    {
        /// <summary>
        /// RAM test error
        /// </summary>
        [System.ComponentModel.Description("RAM test error")]
        RAM_FAULT = 0x0001,

        /// <summary>
        /// Flash CRC error
        /// </summary>
        [System.ComponentModel.Description("Program CRC error")]
        PROGRAM_CRC_FAULT = 0x0002,

        /// <summary>
        /// Flash CRC error
        /// </summary>
        [System.ComponentModel.Description("Flash CRC error")]
        FLASH_CRC_FAULT = 0x0004,

        /// <summary>
        /// LFXT1 fault
        /// </summary>
        [System.ComponentModel.Description("Oscillator fault")]
        LFXT1_FAULT = 0x0008,

        /// <summary>
        /// Current loop 4-20 мА fault
        /// </summary>
        [System.ComponentModel.Description("Current loop 4-20 mA error")]
        CURRENT_LOOP_ERROR = 0x0010,

        /// <summary>
        /// Local loopback fault
        /// </summary>
        [System.ComponentModel.Description("Local loopback fault")]
        PB_LOCAL_LOOPBACK_FAULT = 0x0020,

        /// <summary>
        /// Remote loopback fault
        /// </summary>
        [System.ComponentModel.Description("Remote loopback fault")]
        PB_REMOTE_LOOPBACK_FAULT = 0x0040,

        /// <summary>
        /// Данные в .. Barrier не совпадают
        /// </summary>
        [System.ComponentModel.Description("Barrier data error")]
        PB_BARRIER_DATA_ERROR = 0x0080,

        /// <summary>
        /// ADC Ch0 fault
        /// </summary>
        [System.ComponentModel.Description("ADC Ch0 fault")]
        ADC_CH0_FAULT = 0x0100,

        /// <summary>
        /// AVCC_VEREF fault
        /// </summary>
        [System.ComponentModel.Description("Internal power supply fault")]
        AVCC_VEREF_FAULT = 0x0200,

        /// <summary>
        /// PV not valid
        /// </summary>
        [System.ComponentModel.Description("Primary variable not valid")]
        PRIMARY_VARIABLE_NOT_VALID = 0x0400,

        /// <summary>
        /// PV out of limits
        /// </summary>
        [System.ComponentModel.Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x0800,

        /// <summary>
        /// Second/Third/Fourth variable out of limits
        /// </summary>
        [System.ComponentModel.Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,

        /// <summary>
        /// CURRENT 1 SAT
        /// </summary>
        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,

        /// <summary>
        /// Current is fixed  
        /// </summary>
        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,
    }

    /// <summary>
    /// Набор битовых флагов статуса для команд 48
    /// </summary>
    [Flags]
    public enum SSModFlagsSil22 : ushort
    {
        /// <summary>
        /// Security violation
        /// </summary>
        [System.ComponentModel.Description("Security violation")]
        SECURITY_VIOLATION = 0x0001,

        /// <summary>
        /// Clock fault
        /// </summary>
        [System.ComponentModel.Description("Clock fault")]
        CLOCK_FAULT = 0x0002,

        /// <summary>
        /// Memory fault
        /// </summary>
        [System.ComponentModel.Description("Memory fault")]
        MEMORY_FAULT = 0x0004,

        /// <summary>
        /// Sensor fault
        /// </summary>
        [System.ComponentModel.Description("Sensor fault")]
        SENSOR_FAULT = 0x0008,

        /// <summary>
        /// Barrier communication fault
        /// </summary>
        [System.ComponentModel.Description("Barrier communication fault")]
        BARRIER_COMM_FAULT = 0x0010,

        /// <summary>
        /// Internal voltage fault
        /// </summary>
        [System.ComponentModel.Description("Internal voltage fault")]
        VOLTAGE_FAULT = 0x0020,

        /// <summary>
        /// Current loop regulation fault
        /// </summary>
        [System.ComponentModel.Description("Current loop regulation fault")]
        CURRENT_LOOP_FAULT = 0x0040,

        /// <summary>
        /// PB_ANALOG_VAR1_OUT_OF_LIM flag
        /// </summary>
        [System.ComponentModel.Description("PV out of limits")]
        PV_OUTOFLIM =                                   0x0080, 

        /// <summary>
        /// PB_ANALOG_VAR2_3_4_OUT_OF_LIM flag
        /// </summary>
        [System.ComponentModel.Description("Second or next variable out of limits")]
        SEC_NEXT_VAR_OUTOFLIM = 0x0100, 

        /// <summary>
        /// CURRENT_1_SAT flag
        /// </summary>
        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED =                       0x2000,

        /// <summary>
        /// Current is fixed flag 
        /// </summary>
        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED    =                       0x4000,
    }

    /// <summary>
    /// Набор битовых флагов диагностик для команд 50, 50с 
    /// (общий для не SIL моделей) rev 5
    /// </summary>
    [Flags]
    public enum TBDiagnosticsFlags : ushort
    {
        /// <summary>
        /// OK
        /// </summary>
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }



    /// <summary>
    /// Набор битовых флагов диагностик для команд 50, 50с 
    /// (общий для не SIL моделей) rev 3
    /// </summary>
    [Flags]
    public enum TBDiagnosticsFlags37 : ushort
    {
        /// <summary>
        /// PV lower than limit value 
        /// </summary>
        [System.ComponentModel.Description("PV under Range Limit Value")]
        PV_UNDER_RLV = 0x0001,

        /// <summary>
        /// PV greater than limit value 
        /// </summary>
        [System.ComponentModel.Description("PV over Range Limit Value")]
        PV_OVER_RLV = 0x0002,
    }

    /// <summary>
    /// Набор битовых флагов диагностик для команд 50, 50с
    /// </summary>
    [Flags]
    public enum TBDiagnosticsFlagsSil21 : ushort
    {
        /// <summary>
        /// Over range 
        /// == PV over URV
        /// </summary>
        [System.ComponentModel.Description("PV over range")]
        PV_OVERRANGE = 0x0001,

        /// <summary>
        /// Under  range  
        /// == PV under LRV
        /// </summary>
        [System.ComponentModel.Description("PV under range")]
        PV_UNDERRANGE = 0x0002,

        /// <summary>
        /// == PV over USL
        /// </summary>
        [System.ComponentModel.Description("PV high limited")]
        PV_HIGH_LIMITED = 0x0004,

        /// <summary>
        /// == PV under LSL
        /// </summary>
        [System.ComponentModel.Description("PV low limited")]
        PV_LOW_LIMITED = 0x0008,

    }
    /// <summary>
    /// Набор битовых флагов диагностик для команд 50, 50с
    /// </summary>
    [Flags]
    public enum TBDiagnosticsFlagsSil22 : ushort
    {
        /// <summary>
        /// Over range 
        /// == PV over URV
        /// </summary>
        [System.ComponentModel.Description("PV over range")]
        PV_OVERRANGE = 0x0001,

        /// <summary>
        /// Under  range  
        /// == PV under LRV
        /// </summary>
        [System.ComponentModel.Description("PV under range")]
        PV_UNDERRANGE = 0x0002,

        /// <summary>
        /// == PV over USL
        /// </summary>
        [System.ComponentModel.Description("PV high limited")]
        PV_HIGH_LIMITED = 0x0004,

        /// <summary>
        /// == PV under LSL
        /// </summary>
        [System.ComponentModel.Description("PV low limited")]
        PV_LOW_LIMITED = 0x0008,

        /// <summary>
        /// Запись в CB_NOT_LOCAL_CLEAR
        /// </summary>
        [System.ComponentModel.Description("Access violation")]
        ACCESS_VIOL =   0x0010,

    }
}
