/*
 * Stand-in for fendarex.dll, the battery model library and its licence dongle check
 * (DllImport in src/Battery_Simulator.cs, record layout in src/data_t.cs and src/battery_test_function.cs).
 *
 * A plain battery model: the state of charge follows the current over each time step, the open-circuit
 * voltage follows the state of charge, the terminal voltage adds the current through the internal
 * resistance, and the temperature follows the resistive heat and the ambient temperature.
 * The model keeps its state in the record the caller passes back on every step (init.soc, init.temperature).
 *
 * The licence dongle is never present: battery_simulation_dongle() refuses and no battery type is available.
 *
 * Build (next to Easy_Power.exe):  gcc -shared -fPIC -O2 -o fendarex.dll fendarex.c -lm
 */
#include <math.h>

/* C# bool fields and arguments are marshalled as 4-byte BOOL; the bool results as one byte (MarshalAs I1) */
typedef struct { int use; double value; } option_t;          /* capacity_t, resistance_t, soh_t */
typedef struct {
    int battery_type;                                         /* 1 lithium cell, 2 lead-acid 12 V block */
    option_t capacity;                                        /* mAh per cell */
    option_t resistance;                                      /* micro ohm per cell */
    option_t soh;                                             /* state of health, 0..1 */
} battery_t;
typedef struct { battery_t battery_type; int series; int parallels; } pack_t;
typedef struct { double soc; double temperature; } init_t;  /* state: SOC 0..1, degrees C */
typedef struct { double ambient_temperature; double current; } input_t; /* degrees C; A, > 0 charges */
typedef struct {
    int version;
    int simulationTime;                                       /* time step in ms */
    pack_t pack;
    init_t init;
    input_t inputs;
} data_t;

enum { RESULT_SOC, RESULT_VOLTAGE, RESULT_TEMPERATURE, RESULT_RESISTANCE };

#define THERMAL_TIME_CONSTANT_S 1800.0

/* open-circuit voltage of one cell (lithium) or one 12 V block (lead-acid) */
static double ocv(int type, double soc)
{
    static const double li[] = { 3.00, 3.45, 3.55, 3.62, 3.67, 3.72, 3.80, 3.88, 3.95, 4.05, 4.20 };
    if (type == 2)
        return 11.90 + 0.90 * soc;
    double x = soc * 10.0;
    int i = (int)x;
    if (i >= 10) return li[10];
    return li[i] + (li[i + 1] - li[i]) * (x - i);
}

static double clamp01(double v) { return v < 0.0 ? 0.0 : (v > 1.0 ? 1.0 : v); }

unsigned char battery_simulation_calculate(int init, data_t *data, double *results)
{
    if (data == 0 || results == 0) return 0;
    const battery_t *b = &data->pack.battery_type;
    int type = b->battery_type;
    if ((type != 1 && type != 2) || data->pack.series < 1 || data->pack.parallels < 1 || data->simulationTime <= 0)
        return 0;

    double capacity_ah = (b->capacity.use ? b->capacity.value : (type == 1 ? 40000.0 : 70000.0)) / 1000.0;
    double soh = b->soh.use ? clamp01(b->soh.value) : 1.0;
    double r_cell_uohm = (b->resistance.use ? b->resistance.value : (type == 1 ? 1000.0 : 3000.0)) * (2.0 - soh);
    double r_cell = r_cell_uohm * 1e-6;
    double heat_capacity = capacity_ah * (type == 1 ? 25.0 : 250.0);   /* J/K per cell */
    if (capacity_ah <= 0.0 || soh <= 0.0) return 0;

    double i_cell = init ? 0.0 : data->inputs.current / data->pack.parallels;
    double soc = clamp01(data->init.soc);
    double t = data->init.temperature;

    if (!init)
    {
        double dt = data->simulationTime / 1000.0;
        soc = clamp01(soc + i_cell * dt / 3600.0 / (capacity_ah * soh));
        t += (i_cell * i_cell * r_cell / heat_capacity - (t - data->inputs.ambient_temperature) / THERMAL_TIME_CONSTANT_S) * dt;
    }
    data->init.soc = soc;
    data->init.temperature = t;

    results[RESULT_SOC] = soc;
    results[RESULT_VOLTAGE] = data->pack.series * (ocv(type, soc) + i_cell * r_cell);
    results[RESULT_TEMPERATURE] = t;
    results[RESULT_RESISTANCE] = r_cell_uohm;
    return 1;
}

unsigned char battery_simulation_dongle(void)
{
    return 0;
}

int battery_available_types(void)
{
    return 0;
}
