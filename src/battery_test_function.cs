/*
 * Declares plain value structs for a battery, a pack sized by series and parallel counts, starting
 * state and input conditions.
 */
namespace Easy_Power
{
    public struct battery_t
    {
        public int battery_type;
        public capacity_t capacity;
        public resistance_t resistance;
        public soh_t soh;
    }
    public struct capacity_t
    {
        public bool use;
        public double value;
    }
    public struct resistance_t
    {
        public bool use;
        public double value;
    }
    public struct soh_t
    {
        public bool use;
        public double value;
    }
    public struct pack_t
    {
        /// <summary>
        /// Despite its name, this holds a whole battery_t, not an int code; being a struct, it is
        /// copied with the pack.
        /// </summary>
        public battery_t battery_type;
        public int series;
        public int parallels;
    }
    public struct init_t
    {
        public double soc;
        public double temperature;
    }
    public struct input_t
    {
        public double ambient_temperature;
        public double current;
    }
}
