/*
 * Turns the device's nominal voltage, current and power into the concrete numbers printed in
 * calibration instructions, by filling #...# placeholders in the localized templates held in
 * GlobalVar. calibration_set_real_uip_value_in_instruction first derives fixed percentages of each
 * nominal value and formats them as text. It stores each filled template in a
 * calibration_instruct_* field of the form. The psb9k and 10k templates get fixed-decimal text.
 * Every value is then reformatted through calibration_basic_get_proper_decimal_string before the
 * basic templates are filled, so the two groups can show one value as different text. The nominal
 * values, the decimal_point_* counts and the GlobalVar templates must be set before the call, and
 * any exception is swallowed after a debug message.
 */
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        #region Instruction-Real-Value
        /// <summary>
        /// Reads calibration_nominal_voltage, calibration_nominal_current,
        /// calibration_nominal_power and the decimal_point_* counts, and writes the derived
        /// numbers, their _s text fields and every calibration_instruct_* field it reaches. Each
        /// run starts again from the GlobalVar templates rather than from earlier output, so
        /// calling it again after the nominal values or the language change refills every field
        /// from scratch instead of stacking replacements on text that was already filled.
        /// </summary>
        private void calibration_set_real_uip_value_in_instruction()
        {
            // The format strings are standard .NET fixed-point specifiers: "f3" prints exactly
            // three decimals and "f4" four. ParameterCurrentDecimalString is kept apart for the
            // three smallest current fractions, which would lose digits at three decimals. With a
            // nominal current of 340, 0.003 % of it is 0.0102, which "f4" prints as "0.0102" but
            // "f3" would cut to "0.010".
            string tmpString = ((char)34).ToString(), U_decstr = "f3", I_decstr = "f3", P_decstr = "f3", PnomDivInom_decstr = "f3", ParameterCurrentDecimalString = "f4";

            // All steps share one try block, so the first exception skips everything after it.
            // Fields assigned earlier in this run keep their new values, and later ones keep
            // whatever they held before the call. The catch does nothing but write a debug line,
            // so callers cannot tell that the run stopped partway.
            try
            {
                //all nominal value involved in calibration are first calculated and stored
                calibration_nominal_voltage_p000_005 = calibration_nominal_voltage * 5f / 100000f;
                // Each suffix pAAA_BBB reads as the percentage AAA.BBB % of the nominal value,
                // which matches the arithmetic: p000_005 above is nominal * 5 / 100000, or 0.005
                // %, and this line is 1 %. With a nominal voltage of 80 the voltage set comes to
                // 0.004, 0.8, 4, 8 and 80 for 0.005 %, 1 %, 5 %, 10 % and 100 %.
                calibration_nominal_voltage_p001_000 = calibration_nominal_voltage / 100f;
                calibration_nominal_voltage_p005_000 = calibration_nominal_voltage * 5f / 100f;
                calibration_nominal_voltage_p010_000 = calibration_nominal_voltage / 10f;
                calibration_nominal_voltage_p100_000 = calibration_nominal_voltage;
                // 101 % and 102 % of nominal voltage; for 80 these are 80.8 and 81.6. After
                // reformatting, these two values are only substituted into the ELR templates of
                // the basic section further down.
                calibration_nominal_voltage_p101_000 = calibration_nominal_voltage * 101f / 100f;
                calibration_nominal_voltage_p102_000 = calibration_nominal_voltage * 102f / 100f;
                // The three smallest current fractions, 0.003 %, 0.005 % and 0.007 %. For a
                // nominal current of 340 they are 0.0102, 0.017 and 0.0238, which is why their
                // text uses four decimals below.
                calibration_nominal_current_p000_003 = calibration_nominal_current * 3f / 100000f;
                calibration_nominal_current_p000_005 = calibration_nominal_current * 5f / 100000f;
                calibration_nominal_current_p000_007 = calibration_nominal_current * 7f / 100000f;
                calibration_nominal_current_p001_000 = calibration_nominal_current * 1f / 100f;
                calibration_nominal_current_p005_000 = calibration_nominal_current * 5f / 100f;
                // For a nominal current of 340, the 1 %, 5 % and 10 % values come to 3.4, 17 and
                // 34.
                calibration_nominal_current_p010_000 = calibration_nominal_current * 10f / 100f;
                calibration_nominal_current_p100_000 = calibration_nominal_current;
                // Over-range current points: 102 % and 104 % of 340 are 346.8 and 353.6.
                calibration_nominal_current_p102_000 = calibration_nominal_current * 102f / 100f;
                calibration_nominal_current_p104_000 = calibration_nominal_current * 104f / 100f;
                // 0.25 % of nominal power (250 / 100000). A nominal power of 10000 gives 25, which
                // is only substituted into the type11 step1 text.
                calibration_nominal_power_p000_250 = calibration_nominal_power * 250f / 100000f;
                calibration_nominal_power_p100_000 = calibration_nominal_power;
                // Over-range power points: 102 % and 104 % of 10000 are 10200 and 10400.
                calibration_nominal_power_p102_000 = calibration_nominal_power * 102f / 100f;
                calibration_nominal_power_p104_000 = calibration_nominal_power * 104f / 100f;
                // Nominal power divided by nominal current. For 10000 and 340 the quotient is
                // about 29.41, which "f3" prints as "29.412". It fills every #PnomDivInom# token,
                // in type11 and in the basic current and power templates.
                calibration_Pnom_div_Inom = calibration_nominal_power / calibration_nominal_current;

                //all nominal value are then converted to string for future replacement work to remove space

                U_decstr = "f" + decimal_point_voltage.ToString(); //assign string to variable to save time
                I_decstr = "f" + decimal_point_current.ToString(); //assign string to variable to save time
                // Builds the fixed-point specifier from the configured digit count, so a
                // decimal_point_power of 1 gives "f1". With that format the power values print as
                // "10000.0" and "25.0" instead of using three decimals.
                P_decstr = "f" + decimal_point_power.ToString(); //assign string to variable to save time

                // ToString(format) formats with the current culture, so the decimal separator in
                // all of this first text follows the thread's culture. Under a culture that uses a
                // comma, the quotient above prints as "29,412".
                calibration_Pnom_div_Inom_s = calibration_Pnom_div_Inom.ToString(PnomDivInom_decstr);

                // Voltage values and all but the three smallest current values share the same "f3"
                // format string as the quotient, despite its name. For a nominal voltage of 80,
                // this line produces "0.004".
                calibration_nominal_voltage_p000_005_s = calibration_nominal_voltage_p000_005.ToString(PnomDivInom_decstr);
                calibration_nominal_voltage_p001_000_s = calibration_nominal_voltage_p001_000.ToString(PnomDivInom_decstr);
                calibration_nominal_voltage_p005_000_s = calibration_nominal_voltage_p005_000.ToString(PnomDivInom_decstr);//voltage remote sense enable threshold used by PSI
                calibration_nominal_voltage_p010_000_s = calibration_nominal_voltage_p010_000.ToString(PnomDivInom_decstr);
                calibration_nominal_voltage_p100_000_s = calibration_nominal_voltage_p100_000.ToString(PnomDivInom_decstr);
                calibration_nominal_voltage_p101_000_s = calibration_nominal_voltage_p101_000.ToString(PnomDivInom_decstr);//voltage remote sense enable threshold used by ELR (threshold 1)
                calibration_nominal_voltage_p102_000_s = calibration_nominal_voltage_p102_000.ToString(PnomDivInom_decstr);//voltage remote sense enable threshold used by ELR (threshold 2)
                // Only these three current strings use "f4"; for a nominal current of 340 they
                // become "0.0102", "0.0170" and "0.0238".
                calibration_nominal_current_p000_003_s = calibration_nominal_current_p000_003.ToString(ParameterCurrentDecimalString);
                calibration_nominal_current_p000_005_s = calibration_nominal_current_p000_005.ToString(ParameterCurrentDecimalString);
                calibration_nominal_current_p000_007_s = calibration_nominal_current_p000_007.ToString(ParameterCurrentDecimalString);
                calibration_nominal_current_p001_000_s = calibration_nominal_current_p001_000.ToString(PnomDivInom_decstr);
                calibration_nominal_current_p005_000_s = calibration_nominal_current_p005_000.ToString(PnomDivInom_decstr);
                calibration_nominal_current_p010_000_s = calibration_nominal_current_p010_000.ToString(PnomDivInom_decstr);
                calibration_nominal_current_p100_000_s = calibration_nominal_current_p100_000.ToString(PnomDivInom_decstr);
                calibration_nominal_current_p102_000_s = calibration_nominal_current_p102_000.ToString(PnomDivInom_decstr);
                calibration_nominal_current_p104_000_s = calibration_nominal_current_p104_000.ToString(PnomDivInom_decstr);
                // Power text uses the configured power decimals from P_decstr instead of the fixed
                // "f3" used for voltage and current.
                calibration_nominal_power_p000_250_s = calibration_nominal_power_p000_250.ToString(P_decstr);
                calibration_nominal_power_p100_000_s = calibration_nominal_power_p100_000.ToString(P_decstr);
                calibration_nominal_power_p102_000_s = calibration_nominal_power_p102_000.ToString(P_decstr);
                calibration_nominal_power_p104_000_s = calibration_nominal_power_p104_000.ToString(P_decstr);

                /******************instruction replacement for psb calibration******************/

                //type1
                tmpString = GlobalVar.language_calib_instruct_psb9k_type1;
                // Every block follows the same steps: copy a template from GlobalVar, then call
                // Replace once per token. Replace returns a new string with every occurrence of
                // the exact token swapped, and a token missing from the template leaves it
                // unchanged. A null template throws at the first Replace and ends the run in the
                // catch. The tokens are wrapped in # and the values contain no #, so the order of
                // the Replace calls inside a block does not change the result.
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                // Only the form's field receives the filled text; the GlobalVar template still
                // holds its placeholders, which is what lets a later run fill it again with new
                // values.
                calibration_instruct_psb9k_type1 = tmpString;
                //type1 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type1_step1;
                // The type1 second line takes the three smallest current fractions in their
                // four-decimal form. For a nominal current of 340, #I_000.003# becomes "0.0102".
                tmpString = tmpString.Replace("#I_000.003#", calibration_nominal_current_p000_003_s);
                tmpString = tmpString.Replace("#I_000.005#", calibration_nominal_current_p000_005_s);
                tmpString = tmpString.Replace("#I_000.007#", calibration_nominal_current_p000_007_s);
                calibration_instruct_psb9k_type1_step1 = tmpString;

                //type2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type2;
                // Zero points are replaced by a plain "0" rather than a formatted value, so they
                // show no decimals whatever format the other numbers in the same text use.
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_010.000#", calibration_nominal_current_p010_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type2 = tmpString;
                //type2 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type2_step1;
                // The type2 second line carries only the zero-voltage token.
                tmpString = tmpString.Replace("#U_000.000#", "0");
                calibration_instruct_psb9k_type2_step1 = tmpString;
                //type2 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type2_step2;
                // The type2 third and fourth lines take the same current and power tokens. They
                // differ only in voltage: 1 % of nominal here, and 100 % in the next block.
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                tmpString = tmpString.Replace("#I_010.000#", calibration_nominal_current_p010_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type2_step2 = tmpString;
                //type2 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type2_step3;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                tmpString = tmpString.Replace("#I_010.000#", calibration_nominal_current_p010_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type2_step3 = tmpString;

                //type3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type3;
                // Type3 takes exactly the same tokens and values as type2, but from its own
                // templates, so the two can word their steps differently.
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_010.000#", calibration_nominal_current_p010_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type3 = tmpString;
                //type3 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type3_step1;
                tmpString = tmpString.Replace("#U_000.000#", "0");
                calibration_instruct_psb9k_type3_step1 = tmpString;
                //type3 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type3_step2;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                tmpString = tmpString.Replace("#I_010.000#", calibration_nominal_current_p010_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type3_step2 = tmpString;
                //type3 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type3_step3;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                tmpString = tmpString.Replace("#I_010.000#", calibration_nominal_current_p010_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type3_step3 = tmpString;

                //type4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type4;
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                tmpString = tmpString.Replace("#I_000.000#", "0");
                // Type4 uses 5 % of nominal current, so a nominal current of 340 gives "17.000".
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type4 = tmpString;
                //type4 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type4_step1;
                tmpString = tmpString.Replace("#U_000.000#", "0");
                // 0.005 % of nominal voltage; for 80 the text becomes "0.004".
                tmpString = tmpString.Replace("#U_000.005#", calibration_nominal_voltage_p000_005_s);
                calibration_instruct_psb9k_type4_step1 = tmpString;
                //type4 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type4_step2;
                calibration_instruct_psb9k_type4_step2 = tmpString;
                //type4 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type4_step3;
                calibration_instruct_psb9k_type4_step3 = tmpString;
                //type4 line5
                tmpString = GlobalVar.language_calib_instruct_psb9k_type4_step4;
                calibration_instruct_psb9k_type4_step4 = tmpString;

                //type5
                tmpString = GlobalVar.language_calib_instruct_psb9k_type5;
                // Type5 fills the same tokens with the same values as type4, from its own
                // templates, and its later lines are likewise copied unchanged.
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                calibration_instruct_psb9k_type5 = tmpString;
                //type5 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type5_step1;
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#U_000.005#", calibration_nominal_voltage_p000_005_s);
                calibration_instruct_psb9k_type5_step1 = tmpString;
                //type5 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type5_step2;
                calibration_instruct_psb9k_type5_step2 = tmpString;
                //type5 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type5_step3;
                calibration_instruct_psb9k_type5_step3 = tmpString;
                //type5 line5
                tmpString = GlobalVar.language_calib_instruct_psb9k_type5_step4;
                calibration_instruct_psb9k_type5_step4 = tmpString;

                //type6
                tmpString = GlobalVar.language_calib_instruct_psb9k_type6;
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#U_010.000#", calibration_nominal_voltage_p010_000_s);
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                // Type6 covers the over-range points, 102 % and 104 % of nominal current and
                // power. With 340 and 10000, and one power decimal, the texts are "346.800",
                // "353.600", "10200.0" and "10400.0".
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                tmpString = tmpString.Replace("#I_104.000#", calibration_nominal_current_p104_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_102.000#", calibration_nominal_power_p102_000_s);
                tmpString = tmpString.Replace("#P_104.000#", calibration_nominal_power_p104_000_s);
                calibration_instruct_psb9k_type6 = tmpString;
                //type6 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type6_step1;
                tmpString = tmpString.Replace("#I_000.000#", "0");
                calibration_instruct_psb9k_type6_step1 = tmpString;
                //type6 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type6_step2;
                calibration_instruct_psb9k_type6_step2 = tmpString;
                //type6 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type6_step3;
                calibration_instruct_psb9k_type6_step3 = tmpString;
                //type6 line5
                tmpString = GlobalVar.language_calib_instruct_psb9k_type6_step4;
                calibration_instruct_psb9k_type6_step4 = tmpString;

                //type7
                tmpString = GlobalVar.language_calib_instruct_psb9k_type7;
                // Type7 matches type6 except that it has no zero-voltage token to fill.
                tmpString = tmpString.Replace("#U_010.000#", calibration_nominal_voltage_p010_000_s);
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                tmpString = tmpString.Replace("#I_104.000#", calibration_nominal_current_p104_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_102.000#", calibration_nominal_power_p102_000_s);
                tmpString = tmpString.Replace("#P_104.000#", calibration_nominal_power_p104_000_s);
                calibration_instruct_psb9k_type7 = tmpString;
                //type7 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type7_step1;
                tmpString = tmpString.Replace("#I_000.000#", "0");
                calibration_instruct_psb9k_type7_step1 = tmpString;
                //type7 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type7_step2;
                calibration_instruct_psb9k_type7_step2 = tmpString;
                //type7 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type7_step3;
                calibration_instruct_psb9k_type7_step3 = tmpString;
                //type7 line5
                tmpString = GlobalVar.language_calib_instruct_psb9k_type7_step4;
                calibration_instruct_psb9k_type7_step4 = tmpString;

                //type8
                tmpString = GlobalVar.language_calib_instruct_psb9k_type8;
                // The type8 heading is copied unchanged. Its second line takes 0.005 % of nominal
                // current in four-decimal form, which is "0.0170" for 340.
                calibration_instruct_psb9k_type8 = tmpString;
                //type8 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type8_step1;
                tmpString = tmpString.Replace("#I_000.005#", calibration_nominal_current_p000_005_s);
                calibration_instruct_psb9k_type8_step1 = tmpString;

                //type9
                tmpString = GlobalVar.language_calib_instruct_psb9k_type9;
                // Type9 and type10 stop at the 102 % points; they have no 104 % tokens to fill.
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#U_010.000#", calibration_nominal_voltage_p010_000_s);
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_102.000#", calibration_nominal_power_p102_000_s);
                calibration_instruct_psb9k_type9 = tmpString;
                //type9 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type9_step1;
                calibration_instruct_psb9k_type9_step1 = tmpString;
                //type9 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type9_step2;
                calibration_instruct_psb9k_type9_step2 = tmpString;

                //type10
                tmpString = GlobalVar.language_calib_instruct_psb9k_type10;
                tmpString = tmpString.Replace("#U_010.000#", calibration_nominal_voltage_p010_000_s);
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_102.000#", calibration_nominal_power_p102_000_s);
                calibration_instruct_psb9k_type10 = tmpString;
                //type10 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type10_step1;
                calibration_instruct_psb9k_type10_step1 = tmpString;
                //type10 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type10_step2;
                calibration_instruct_psb9k_type10_step2 = tmpString;

                //type11
                tmpString = GlobalVar.language_calib_instruct_psb9k_type11;
                // Type11 takes the quotient in its "f3" form, while the basic current and power
                // templates below take the reformatted text of the same quotient.
                tmpString = tmpString.Replace("#PnomDivInom#", calibration_Pnom_div_Inom_s);
                tmpString = tmpString.Replace("#U_000.000#", "0");
                tmpString = tmpString.Replace("#I_000.000#", "0");
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                tmpString = tmpString.Replace("#I_104.000#", calibration_nominal_current_p104_000_s);
                tmpString = tmpString.Replace("#P_000.000#", "0");
                tmpString = tmpString.Replace("#P_100.000#", calibration_nominal_power_p100_000_s);
                tmpString = tmpString.Replace("#P_102.000#", calibration_nominal_power_p102_000_s);
                calibration_instruct_psb9k_type11 = tmpString;
                //type11 line2
                tmpString = GlobalVar.language_calib_instruct_psb9k_type11_step1;
                tmpString = tmpString.Replace("#P_000.000#", "0");
                // 0.25 % of nominal power with the configured power decimals; 10000 with one
                // decimal gives "25.0".
                tmpString = tmpString.Replace("#P_000.250#", calibration_nominal_power_p000_250_s);
                calibration_instruct_psb9k_type11_step1 = tmpString;
                //type11 line3
                tmpString = GlobalVar.language_calib_instruct_psb9k_type11_step2;
                calibration_instruct_psb9k_type11_step2 = tmpString;
                //type11 line4
                tmpString = GlobalVar.language_calib_instruct_psb9k_type11_step3;
                calibration_instruct_psb9k_type11_step3 = tmpString;

                /******************instruction replacement for 10kw device******************/
                //PSB 10080 / PSI 80-75
                calibration_instruct_device_10k_PSB_initial = GlobalVar.language_calib_instruct_device_10k_PSB_initial;
                // The 10k templates that have no tokens are assigned straight from GlobalVar. Only
                // the step texts are filled, with 1 % and 100 % of voltage in modes 1 and 2, and 1
                // % and 100 % of current in mode 3.
                calibration_instruct_device_10k_PSB_mode_1_start = GlobalVar.language_calib_instruct_device_10k_PSB_mode_1_start;
                //type1 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_1_step1;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                calibration_instruct_device_10k_PSB_mode_1_step1 = tmpString;
                //type1 line4
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_1_step2;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                calibration_instruct_device_10k_PSB_mode_1_step2 = tmpString;

                calibration_instruct_device_10k_PSB_mode_2_start = GlobalVar.language_calib_instruct_device_10k_PSB_mode_2_start;
                calibration_instruct_device_10k_PSB_mode_2_start_only = GlobalVar.language_calib_instruct_device_10k_PSB_mode_2_start_only;
                //type2 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_2_step1;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                calibration_instruct_device_10k_PSB_mode_2_step1 = tmpString;
                //type2 line3
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_2_step2;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                calibration_instruct_device_10k_PSB_mode_2_step2 = tmpString;

                calibration_instruct_device_10k_PSB_mode_3_start = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_start;
                calibration_instruct_device_10k_PSB_mode_3_step1 = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_step1;
                //type3 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_step2;
                // Mode 3 uses 1 % and 100 % of nominal current; for 340 these are "3.400" and
                // "340.000".
                tmpString = tmpString.Replace("#I_001.000#", calibration_nominal_current_p001_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_device_10k_PSB_mode_3_step2 = tmpString;
                //type3 line4
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_step3;
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_device_10k_PSB_mode_3_step3 = tmpString;
                //type3 line5
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_step4;
                calibration_instruct_device_10k_PSB_mode_3_step4 = tmpString;
                //type3 line6
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_step5;
                tmpString = tmpString.Replace("#I_001.000#", calibration_nominal_current_p001_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_device_10k_PSB_mode_3_step5 = tmpString;
                //type3 line5
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSB_mode_3_step6;
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_device_10k_PSB_mode_3_step6 = tmpString;

                //PSI 10080 / PSI 10075-35
                calibration_instruct_device_10k_PSI_initial = GlobalVar.language_calib_instruct_device_10k_PSI_initial;
                // The PSI set has the same shape as the PSB set, except that its mode 3 fills one
                // current token per step and has no step4 to step6.
                calibration_instruct_device_10k_PSI_mode_1_start = GlobalVar.language_calib_instruct_device_10k_PSI_mode_1_start;
                //type1 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSI_mode_1_step1;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                calibration_instruct_device_10k_PSI_mode_1_step1 = tmpString;
                //type1 line4
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSI_mode_1_step2;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                calibration_instruct_device_10k_PSI_mode_1_step2 = tmpString;

                calibration_instruct_device_10k_PSI_mode_2_start = GlobalVar.language_calib_instruct_device_10k_PSI_mode_2_start;
                calibration_instruct_device_10k_PSI_mode_2_start_only = GlobalVar.language_calib_instruct_device_10k_PSI_mode_2_start_only;
                //type2 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSI_mode_2_step1;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                calibration_instruct_device_10k_PSI_mode_2_step1 = tmpString;
                //type2 line3
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSI_mode_2_step2;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                calibration_instruct_device_10k_PSI_mode_2_step2 = tmpString;

                calibration_instruct_device_10k_PSI_mode_3_start = GlobalVar.language_calib_instruct_device_10k_PSI_mode_3_start;
                calibration_instruct_device_10k_PSI_mode_3_step1 = GlobalVar.language_calib_instruct_device_10k_PSI_mode_3_step1;
                //type3 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSI_mode_3_step2;
                tmpString = tmpString.Replace("#I_001.000#", calibration_nominal_current_p001_000_s);
                calibration_instruct_device_10k_PSI_mode_3_step2 = tmpString;
                //type3 line4
                tmpString = GlobalVar.language_calib_instruct_device_10k_PSI_mode_3_step3;
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_device_10k_PSI_mode_3_step3 = tmpString;

                //ELR 10080 / ELR 10075-35
                calibration_instruct_device_10k_ELR_initial = GlobalVar.language_calib_instruct_device_10k_ELR_initial;
                // The ELR set again follows the same shape. In its mode 3, steps 1 and 2 are
                // copied unchanged, and steps 3 and 4 take 1 % and 100 % of current.
                calibration_instruct_device_10k_ELR_mode_1_start = GlobalVar.language_calib_instruct_device_10k_ELR_mode_1_start;
                //type1 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_ELR_mode_1_step1;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                calibration_instruct_device_10k_ELR_mode_1_step1 = tmpString;
                //type1 line4
                tmpString = GlobalVar.language_calib_instruct_device_10k_ELR_mode_1_step2;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                calibration_instruct_device_10k_ELR_mode_1_step2 = tmpString;

                calibration_instruct_device_10k_ELR_mode_2_start = GlobalVar.language_calib_instruct_device_10k_ELR_mode_2_start;
                calibration_instruct_device_10k_ELR_mode_2_start_only = GlobalVar.language_calib_instruct_device_10k_ELR_mode_2_start_only;
                //type2 line2
                tmpString = GlobalVar.language_calib_instruct_device_10k_ELR_mode_2_step1;
                tmpString = tmpString.Replace("#U_001.000#", calibration_nominal_voltage_p001_000_s);
                calibration_instruct_device_10k_ELR_mode_2_step1 = tmpString;
                //type2 line3
                tmpString = GlobalVar.language_calib_instruct_device_10k_ELR_mode_2_step2;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                calibration_instruct_device_10k_ELR_mode_2_step2 = tmpString;

                calibration_instruct_device_10k_ELR_mode_3_start = GlobalVar.language_calib_instruct_device_10k_ELR_mode_3_start;
                calibration_instruct_device_10k_ELR_mode_3_step1 = GlobalVar.language_calib_instruct_device_10k_ELR_mode_3_step1;
                calibration_instruct_device_10k_ELR_mode_3_step2 = GlobalVar.language_calib_instruct_device_10k_ELR_mode_3_step2;
                //type3 line3
                tmpString = GlobalVar.language_calib_instruct_device_10k_ELR_mode_3_step3;
                tmpString = tmpString.Replace("#I_001.000#", calibration_nominal_current_p001_000_s);
                calibration_instruct_device_10k_ELR_mode_3_step3 = tmpString;
                //type3 line4
                tmpString = GlobalVar.language_calib_instruct_device_10k_ELR_mode_3_step4;
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_device_10k_ELR_mode_3_step4 = tmpString;

                //all device
                calibration_instruct_device_10k_complete = GlobalVar.language_calib_instruct_device_10k_complete;

                //string are then converted to decimal string for future replacement work
                //IMPORTANT: decimal string replacement must be AFTER space removing work, or it will cause duplicate replacement 
                calibration_Pnom_div_Inom_s = calibration_basic_get_proper_decimal_string(calibration_Pnom_div_Inom);

                // From here each _s field, like calibration_Pnom_div_Inom_s just above, is
                // overwritten with the text from calibration_basic_get_proper_decimal_string. Only
                // templates filled after this point use that text: the psb9k and 10k fields above
                // keep the fixed-decimal text. After the method returns, the _s fields hold this
                // second form.
                calibration_nominal_voltage_p000_005_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p000_005);
                calibration_nominal_voltage_p001_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p001_000);
                calibration_nominal_voltage_p005_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p005_000);
                calibration_nominal_voltage_p010_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p010_000);
                calibration_nominal_voltage_p100_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p100_000);
                calibration_nominal_voltage_p101_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p101_000);
                calibration_nominal_voltage_p102_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_voltage_p102_000);
                // The three smallest current fractions are reformatted here too, so their
                // four-decimal "f4" text survives only inside the templates filled earlier.
                calibration_nominal_current_p000_003_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p000_003);
                calibration_nominal_current_p000_005_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p000_005);
                calibration_nominal_current_p000_007_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p000_007);
                calibration_nominal_current_p001_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p001_000);
                calibration_nominal_current_p005_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p005_000);
                calibration_nominal_current_p010_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p010_000);
                calibration_nominal_current_p100_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p100_000);
                calibration_nominal_current_p102_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p102_000);
                calibration_nominal_current_p104_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_current_p104_000);
                calibration_nominal_power_p000_250_s = calibration_basic_get_proper_decimal_string(calibration_nominal_power_p000_250);
                calibration_nominal_power_p100_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_power_p100_000);
                calibration_nominal_power_p102_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_power_p102_000);
                calibration_nominal_power_p104_000_s = calibration_basic_get_proper_decimal_string(calibration_nominal_power_p104_000);

                /**********************instruction replacement for basic calibration**********************/
                //Voltage Remote Sense Enable Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_vol_sense_act_elr;
                // The ELR remote-sense templates take 101 % and 102 % of nominal voltage and 5 %
                // of nominal current. For 80 and 340 these are 80.8, 81.6 and 17, written in the
                // reformatted text.
                tmpString = tmpString.Replace("#U_101.000#", calibration_nominal_voltage_p101_000_s);
                tmpString = tmpString.Replace("#U_102.000#", calibration_nominal_voltage_p102_000_s);
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_sense_act_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_vol_sense_act_psi;
                // The PSI counterpart of each basic template in this section takes only the 5 %
                // current token.
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_sense_act_psi = tmpString;

                //Voltage Remote Sense Disable Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_vol_sense_pre_elr;
                // The remote-sense disable, voltage actual and voltage preset templates below take
                // the same three ELR tokens and the same single PSI token as the enable templates
                // above.
                tmpString = tmpString.Replace("#U_101.000#", calibration_nominal_voltage_p101_000_s);
                tmpString = tmpString.Replace("#U_102.000#", calibration_nominal_voltage_p102_000_s);
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_sense_pre_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_vol_sense_pre_psi;
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_sense_pre_psi = tmpString;

                //Voltage Actual Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_vol_act_elr;
                tmpString = tmpString.Replace("#U_101.000#", calibration_nominal_voltage_p101_000_s);
                tmpString = tmpString.Replace("#U_102.000#", calibration_nominal_voltage_p102_000_s);
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_act_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_vol_act_psi;
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_act_psi = tmpString;

                //Voltage Preset Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_vol_pre_elr;
                tmpString = tmpString.Replace("#U_101.000#", calibration_nominal_voltage_p101_000_s);
                tmpString = tmpString.Replace("#U_102.000#", calibration_nominal_voltage_p102_000_s);
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_pre_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_vol_pre_psi;
                tmpString = tmpString.Replace("#I_005.000#", calibration_nominal_current_p005_000_s);
                calibration_instruct_basic_vol_pre_psi = tmpString;

                //Current Actual Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_cur_act_elr;
                // The ELR current templates take the power-to-current quotient, about 29.41 for
                // 10000 and 340, together with 102 % of nominal current.
                tmpString = tmpString.Replace("#PnomDivInom#", calibration_Pnom_div_Inom_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                calibration_instruct_basic_cur_act_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_cur_act_psi;
                // The PSI current templates take 5 % of nominal voltage in place of the quotient.
                // For a nominal voltage of 80 that is 4.
                tmpString = tmpString.Replace("#U_005.000#", calibration_nominal_voltage_p005_000_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                calibration_instruct_basic_cur_act_psi = tmpString;

                //Current Preset Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_cur_pre_elr;
                tmpString = tmpString.Replace("#PnomDivInom#", calibration_Pnom_div_Inom_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                calibration_instruct_basic_cur_pre_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_cur_pre_psi;
                tmpString = tmpString.Replace("#U_005.000#", calibration_nominal_voltage_p005_000_s);
                tmpString = tmpString.Replace("#I_102.000#", calibration_nominal_current_p102_000_s);
                calibration_instruct_basic_cur_pre_psi = tmpString;

                //Power Preset Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_pow_pre_elr;
                // Both power preset templates take only the quotient of nominal power and nominal
                // current.
                tmpString = tmpString.Replace("#PnomDivInom#", calibration_Pnom_div_Inom_s);
                calibration_instruct_basic_pow_pre_elr = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_pow_pre_psi;
                tmpString = tmpString.Replace("#PnomDivInom#", calibration_Pnom_div_Inom_s);
                calibration_instruct_basic_pow_pre_psi = tmpString;

                //Setup Instruction
                tmpString = GlobalVar.language_calib_instruct_basic_setup_psi;
                // Both setup templates take the full nominal voltage and current in the
                // reformatted text.
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_basic_setup_psi = tmpString;

                tmpString = GlobalVar.language_calib_instruct_basic_setup_elr;
                tmpString = tmpString.Replace("#U_100.000#", calibration_nominal_voltage_p100_000_s);
                tmpString = tmpString.Replace("#I_100.000#", calibration_nominal_current_p100_000_s);
                calibration_instruct_basic_setup_elr = tmpString;

                //!! It must be calibration_check_all_string_replacement(); to check if any #string# remained for text-file-instruction !!//
                calibration_check_all_string_replacement();
            }
            catch
            {
                // Debug.WriteLine calls are only compiled into builds that define DEBUG. The
                // exception object is not captured, so the message carries only the method name.
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_set_real_uip_value_in_instruction() exception!");
            }
        }
        #endregion
    }
}
