using System.Collections.Generic;

namespace Easy_Power
{
    /// <summary>
    /// One device's samples in Graph_Dynamic_Multi: the chart series (sampleSize slots, in step with the
    /// graph's timeStamps) and every value of the current run for the data export.
    /// </summary>
    public class Device_Graph_Info
    {
        public int device_index;

        public double[] dataSeriesVoltageActual;
        public double[] dataSeriesCurrentActual;
        public double[] dataSeriesPowerActual;
        public double[] dataSeriesVoltageSet;
        public double[] dataSeriesCurrentSet;
        public double[] dataSeriesPowerSet;

        public List<float> list_actual_V = new List<float>();
        public List<float> list_actual_A = new List<float>();
        public List<float> list_actual_W = new List<float>();
        public List<float> list_set_V = new List<float>();
        public List<float> list_set_A = new List<float>();
        public List<float> list_set_W = new List<float>();

        public Device_Graph_Info(int device_index, int sampleSize)
        {
            this.device_index = device_index;
            dataSeriesVoltageActual = new double[sampleSize];
            dataSeriesCurrentActual = new double[sampleSize];
            dataSeriesPowerActual = new double[sampleSize];
            dataSeriesVoltageSet = new double[sampleSize];
            dataSeriesCurrentSet = new double[sampleSize];
            dataSeriesPowerSet = new double[sampleSize];
        }
    }
}
