namespace Easy_Power
{
    public partial class Service
    {
        // Device data page: the input boxes, as service_set_data_input and
        // service_data_set_one_parameter tell them apart.
        enum ServiceDataInputType
        {
            DEVICE_CLASS,
            DEVICE_TYPE,
            MANUFACTURER,
            MANUFACTURER_ADDRESS,
            MANUFACTURER_ZIP,
            MANUFACTURER_PHONE,
            MANUFACTURER_WEBSITE,
            NOMINAL_V,
            NOMINAL_A,
            NOMINAL_W,
            NOMINAL_R_MAX,
            NOMINAL_R_MIN,
            ARTICLE_NUMBER,
            SERIAL_NUMBER,
            DR_CSF,
            DR_VSF,
            DR_PSF,
            DR_OVP_ADJ_TIME,
            DR_OCP_ADJ_TIME,
            DR_OPP_ADJ_TIME,
            MAC_ADDRESS
        }

        // Calibration page: the measured-value box.
        enum ServiceDeviceCalibInputType
        {
            CALIB_MEASURED_VALUE
        }

        // Calibration data page: the boxes of registers 710..744, in register order (0 = 710).
        enum ServiceCalibDataInputType
        {
            CALIB_710,
            CALIB_711,
            CALIB_712,
            CALIB_713,
            CALIB_714,
            CALIB_715,
            CALIB_716,
            CALIB_717,
            CALIB_718,
            CALIB_719,
            CALIB_720,
            CALIB_721,
            CALIB_722,
            CALIB_723,
            CALIB_724,
            CALIB_725,
            CALIB_726,
            CALIB_727,
            CALIB_728,
            CALIB_729,
            CALIB_730,
            CALIB_731,
            CALIB_732,
            CALIB_733,
            CALIB_734,
            CALIB_735,
            CALIB_736,
            CALIB_737,
            CALIB_738,
            CALIB_739,
            CALIB_740,
            CALIB_741,
            CALIB_742,
            CALIB_743,
            CALIB_744
        }
    }
}
