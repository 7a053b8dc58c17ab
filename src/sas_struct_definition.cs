/*
 * Two data-only classes: one carries a single dynamic step's index, conditions and dwell time in
 * milliseconds, and the other gathers curve inputs with a device index and graph type; neither
 * validates its values.
 */
namespace Easy_Power
{
    public class SasDynamicEtParameters
    {
        public int index;
        public float irradition;
        public float temperature;
        public int dwell_time_ms;
    }
    #region DataStructures
    public class SasGraphParameters
    {
        public int device_index;
        public int graph_type;
        public int pv_tech;
        public float umpp;
        public float impp;
        public float ffu;
        public float ffi;
        public float cu;
        public float cr;
        public float cg;
        public float alpha;
        public float beta;
        public float irradiation;
        public float temperature;
    }
    #endregion
}
