/*
 * Holds one battery-pack simulation setup as a value type, and create fills it from flat arguments
 * into nested pack, init and inputs groups.
 */
namespace Easy_Power
{
    public struct data_t
    {
        public int version;
        public int simulationTime;
        public pack_t pack;
        public init_t init;
        public input_t inputs;

        public static data_t create(int simu_time, bool capacity_en, double capacity, int parallel_num, int series_num, double initial_temp, double soc, int battery_type, bool internal_resistance_en, double internal_resistance, double soh)
        {
            // Fields not assigned below keep their default values.
            data_t ret = new data_t();

            ret.version = 1;
            ret.simulationTime = simu_time;

            ret.pack.battery_type.battery_type = battery_type;
            ret.pack.battery_type.capacity.use = capacity_en;
            ret.pack.battery_type.capacity.value = capacity;
            ret.pack.battery_type.resistance.use = internal_resistance_en;
            ret.pack.battery_type.resistance.value = internal_resistance;
            // The SOH flag is always set, while the capacity and resistance flags come from the
            // caller.
            ret.pack.battery_type.soh.use = true;
            ret.pack.battery_type.soh.value = soh;
            ret.pack.parallels = parallel_num;
            ret.pack.series = series_num;

            ret.init.temperature = initial_temp;
            ret.init.soc = soc;

            // Inputs ignore the arguments and always start at zero current and 23.0 ambient
            // temperature.
            ret.inputs.current = 0.0;
            ret.inputs.ambient_temperature = 23.0;

            return ret;
        }
    }
}
