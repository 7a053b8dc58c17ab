// A stand-in for Sandia_101.exe, the outside program that the function generator's Sandia tab starts to
// compute its I-V table (DeviceDetailInfo.fg_sandia_do_calculation). Arguments, as the caller passes them
// ('.' as decimal point): beta [%/K], irradiance_ref, temperature_ref, irradiance, temperature, 50, 100 (two
// fixed numbers it needs not), nominal U, nominal I, Umpp, Impp, Uoc, Isc, fill factor, use fill factor (1/0),
// result file. It writes one line of 4096 comma separated currents [A], point k at k * 1.25 * nominal U / 4096
// (as GlobalVar.fg_sandia_read_csv_file_for_data reads it; the first value is Isc).
// The maximum power point is moved to the given irradiance and temperature as the program's own
// fg_sandia_calculate_result does, Uoc and Isc with it. With the fill factor, Isc = 1.1 x Impp and
// Uoc = Umpp x Impp (as entered) / Isc / FF x irradiance / irradiance_ref (as the program derives them).
// The curve I = Isc (1 - (e^(bU) - 1) / (e^(b Uoc) - 1)) passes through (0, Isc), (Umpp, Impp) and (Uoc, 0);
// b is found by bisection.

using System;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        double[] a = args.Take(15).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        double beta = a[0], g_ref = a[1], t_ref = a[2], g = a[3], t = a[4], u_nom = a[7];
        double umpp = a[9], impp = a[10], uoc = a[11], isc = a[12], ff = a[13];
        bool use_ff = a[14] == 1;

        double f = 1 + beta / 100 * (t - t_ref);
        double umpp_c = umpp * Math.Log(g) / Math.Log(g_ref) * f;
        double impp_c = umpp * impp * g / g_ref * f / umpp_c;
        if (use_ff)
        {
            isc = impp_c * 1.1;
            uoc = umpp * impp / isc / ff * g / g_ref;
        }
        else
        {
            uoc *= umpp_c / umpp;
            isc *= impp_c / impp;
        }
        if (!(umpp_c > 0 && umpp_c < uoc && impp_c > 0 && impp_c < isc))
        {
            Console.Error.WriteLine("no I-V curve through these points");
            return 1;
        }

        // shape x = b * Uoc: (e^(x r) - 1) / (e^x - 1) = 1 - Impp / Isc with r = Umpp / Uoc; it falls with x
        double r = umpp_c / uoc, target = 1 - impp_c / isc, lo = -700, hi = 700;
        Func<double, double> shape = x => Math.Abs(x) < 1e-9 ? r : (Math.Exp(x * r) - 1) / (Math.Exp(x) - 1);
        for (int i = 0; i < 200; i++)
        {
            double mid = (lo + hi) / 2;
            if (shape(mid) > target) lo = mid; else hi = mid;
        }
        double b = (lo + hi) / 2 / uoc;

        var values = Enumerable.Range(0, 4096).Select(k =>
        {
            double u = k * 1.25 * u_nom / 4096;
            double current = u >= uoc ? 0 : Math.Abs(b) < 1e-12 ? isc * (1 - u / uoc) : isc * (1 - (Math.Exp(b * u) - 1) / (Math.Exp(b * uoc) - 1));
            return current.ToString("0.00000", CultureInfo.InvariantCulture);
        });
        File.WriteAllText(args[15], string.Join(",", values) + "\r\n");
        return 0;
    }
}
