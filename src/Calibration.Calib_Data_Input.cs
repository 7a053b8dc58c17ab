/*
 * Takes a number typed into one calibration text box, chosen by a CalibDataType value, and hands
 * it to calibration_set_one_parameter. It then rewrites the box from the matching
 * calibration_calib_data_ field. Each case parses either unsigned, passing the result as the
 * second argument with 0 as the third, or signed, passing 0 second and the result third. Text that
 * fails to parse restores the box from the field and skips calibration_set_one_parameter. Any
 * later exception is logged to debug output and swallowed. The method reads and writes the form's
 * controls directly, so as with any WinForms control access it has to run on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {



        // Die Methode wird benutzt, wenn neue Daten aus den Textboxen vom Kalibriermenü eingegeben werden.
        // Die Eingabe wird als Zahl geprüft und an calibration_set_one_parameter übergeben.
        // Danach wird das Textfeld mit den gespeicherten Kalibrierdaten neu gefüllt.
        private void calibration_set_calibration_data_input(GlobalVar.CalibDataType type)
        {
            // Raw text of the selected box; every case copies its box's Text into it before
            // parsing, so nothing from an earlier case is used.
            string tmp = "";
            // Target of the unsigned parse, range 0 to 65535; only the unsigned cases fill it, and
            // they pass it as the second argument of calibration_set_one_parameter.
            UInt16 tmp_calib_data = 0;
            // Target of the signed parse, range -32768 to 32767; only the signed cases fill it and
            // pass it as the third argument, with a literal 0 in the second slot.
            Int16 tmp_calib_data_offset = 0;
            // The outer try catches what the per-case parse handlers do not, namely exceptions
            // from calibration_set_one_parameter or from the refresh of a box. Those jump to the
            // bottom catch, which skips the refresh, so the box can keep the typed text.
            try
            {
                // Every case runs the same three steps: parse the box text, call
                // calibration_set_one_parameter, show the field. Only the parse differs, and it
                // decides the accepted range. From Addr_710 to Addr_744 the cases alternate in
                // runs: 710 unsigned, 711 and 712 signed, 713 to 715 unsigned, and so on.
                switch (type)
                {
                    // Unsigned case, worked through: text "1234" parses to 1234 and is sent as
                    // (Addr_710, 1234, 0). Text "-1" or "70000" throws OverflowException. Text ""
                    // or "12.5" throws FormatException. Both kinds land in the bare catch on the
                    // next line.
                    case GlobalVar.CalibDataType.Addr_710:
                        tmp = textBox_calib_710.Text;
                        // Convert.ToUInt16 parses decimal text under the current culture and
                        // allows surrounding white space and a leading plus sign, so " +42 "
                        // becomes 42.
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_710.Text = calibration_calib_data_710.ToString(); return; }
                        // The parsed value goes second and a fixed 0 third. This call is only
                        // reached after a successful parse, because the catch above returns first.
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        // The box is refilled from the stored field rather than from tmp, so it
                        // shows whatever calibration_set_one_parameter left stored. If the field
                        // then holds 42, typed " 0042 " is shown again as "42".
                        textBox_calib_710.Text = calibration_calib_data_710.ToString();
                        break;

                    // Signed case: Convert.ToInt16 accepts a leading minus, so "-250" is sent as
                    // (Addr_711, 0, -250), with the value in the third argument.
                    case GlobalVar.CalibDataType.Addr_711:
                        tmp = textBox_calib_711.Text;
                        // Text outside -32768 to 32767 or not an integer, such as "40000" or
                        // "abc", resets the box from calibration_calib_data_711. The method then
                        // returns without calling calibration_set_one_parameter.
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_711.Text = calibration_calib_data_711.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_711.Text = calibration_calib_data_711.ToString();
                        break;

                    // Same signed handling as Addr_711, against its own box and
                    // calibration_calib_data_712.
                    case GlobalVar.CalibDataType.Addr_712:
                        tmp = textBox_calib_712.Text;
                        // Empty text throws FormatException here as in every case, so clearing a
                        // box restores the stored value rather than sending 0.
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_712.Text = calibration_calib_data_712.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_712.Text = calibration_calib_data_712.ToString();
                        break;

                    // Starts a run of three unsigned cases, Addr_713 to Addr_715. Each rejects any
                    // negative text, because Convert.ToUInt16 throws OverflowException for it.
                    case GlobalVar.CalibDataType.Addr_713:
                        tmp = textBox_calib_713.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_713.Text = calibration_calib_data_713.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_713.Text = calibration_calib_data_713.ToString();
                        break;

                    // Unsigned like Addr_713, so "0" is the smallest text that reaches
                    // calibration_set_one_parameter.
                    case GlobalVar.CalibDataType.Addr_714:
                        tmp = textBox_calib_714.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_714.Text = calibration_calib_data_714.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_714.Text = calibration_calib_data_714.ToString();
                        break;

                    // Closes the unsigned run. The largest text it accepts is "65535"; "65536"
                    // overflows and resets the box.
                    case GlobalVar.CalibDataType.Addr_715:
                        tmp = textBox_calib_715.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_715.Text = calibration_calib_data_715.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_715.Text = calibration_calib_data_715.ToString();
                        break;

                    // Addr_716 and Addr_717 use the signed parse, whose upper bound 32767 is about
                    // half the unsigned one. So "40000", which Addr_715 accepts, is rejected here.
                    case GlobalVar.CalibDataType.Addr_716:
                        tmp = textBox_calib_716.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_716.Text = calibration_calib_data_716.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_716.Text = calibration_calib_data_716.ToString();
                        break;

                    // Signed like Addr_716; "-32768" is the smallest text accepted, and "-32769"
                    // overflows and resets the box.
                    case GlobalVar.CalibDataType.Addr_717:
                        tmp = textBox_calib_717.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_717.Text = calibration_calib_data_717.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_717.Text = calibration_calib_data_717.ToString();
                        break;

                    // Each case pairs one text box with the field of the same number, both in its
                    // catch and in its refresh. A changed or new case must keep that pairing, or a
                    // value would be shown in the wrong box.
                    case GlobalVar.CalibDataType.Addr_718:
                        tmp = textBox_calib_718.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_718.Text = calibration_calib_data_718.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_718.Text = calibration_calib_data_718.ToString();
                        break;

                    // Unsigned, Addr_718 to Addr_720 form one run. The parsed value is sent as
                    // (Addr_719, value, 0).
                    case GlobalVar.CalibDataType.Addr_719:
                        tmp = textBox_calib_719.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_719.Text = calibration_calib_data_719.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_719.Text = calibration_calib_data_719.ToString();
                        break;

                    // Unsigned; a typed "007" parses to 7 before it reaches
                    // calibration_set_one_parameter.
                    case GlobalVar.CalibDataType.Addr_720:
                        tmp = textBox_calib_720.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_720.Text = calibration_calib_data_720.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_720.Text = calibration_calib_data_720.ToString();
                        break;

                    // Addr_721 and Addr_722 are signed, so "-0" and "0" both parse to 0 and are
                    // sent as (Addr_721, 0, 0).
                    case GlobalVar.CalibDataType.Addr_721:
                        tmp = textBox_calib_721.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_721.Text = calibration_calib_data_721.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_721.Text = calibration_calib_data_721.ToString();
                        break;

                    // Signed like Addr_721; a value that parses is passed in the third argument
                    // only.
                    case GlobalVar.CalibDataType.Addr_722:
                        tmp = textBox_calib_722.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_722.Text = calibration_calib_data_722.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_722.Text = calibration_calib_data_722.ToString();
                        break;

                    // Starts the unsigned run Addr_723 to Addr_725. Leading and trailing spaces
                    // around the digits are accepted, so " 12 " becomes 12.
                    case GlobalVar.CalibDataType.Addr_723:
                        tmp = textBox_calib_723.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_723.Text = calibration_calib_data_723.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_723.Text = calibration_calib_data_723.ToString();
                        break;

                    // Unsigned; a value that fails to parse leaves calibration_calib_data_724
                    // unchanged and shows it again in the box.
                    case GlobalVar.CalibDataType.Addr_724:
                        tmp = textBox_calib_724.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_724.Text = calibration_calib_data_724.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_724.Text = calibration_calib_data_724.ToString();
                        break;

                    // Unsigned, last of its run before the signed Addr_726 and Addr_727.
                    case GlobalVar.CalibDataType.Addr_725:
                        tmp = textBox_calib_725.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_725.Text = calibration_calib_data_725.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_725.Text = calibration_calib_data_725.ToString();
                        break;

                    // Signed; a minus sign with a space before the digits, such as "- 5", fails
                    // the integer parse and resets the box.
                    case GlobalVar.CalibDataType.Addr_726:
                        tmp = textBox_calib_726.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_726.Text = calibration_calib_data_726.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_726.Text = calibration_calib_data_726.ToString();
                        break;

                    // Signed like Addr_726, sent as (Addr_727, 0, value).
                    case GlobalVar.CalibDataType.Addr_727:
                        tmp = textBox_calib_727.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_727.Text = calibration_calib_data_727.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_727.Text = calibration_calib_data_727.ToString();
                        break;

                    // Starts the unsigned run Addr_728 to Addr_730. Hex text such as "0x1F" is
                    // rejected, because this parse reads decimal digits only.
                    case GlobalVar.CalibDataType.Addr_728:
                        tmp = textBox_calib_728.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_728.Text = calibration_calib_data_728.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_728.Text = calibration_calib_data_728.ToString();
                        break;

                    // Unsigned; the parsed value goes in the second argument of
                    // calibration_set_one_parameter.
                    case GlobalVar.CalibDataType.Addr_729:
                        tmp = textBox_calib_729.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_729.Text = calibration_calib_data_729.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_729.Text = calibration_calib_data_729.ToString();
                        break;

                    // Unsigned, closes its run before the signed pair Addr_731 and Addr_732.
                    case GlobalVar.CalibDataType.Addr_730:
                        tmp = textBox_calib_730.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_730.Text = calibration_calib_data_730.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_730.Text = calibration_calib_data_730.ToString();
                        break;

                    // Signed; text with a group separator, such as "1,000", is rejected because
                    // the integer parse allows no thousands separators.
                    case GlobalVar.CalibDataType.Addr_731:
                        tmp = textBox_calib_731.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_731.Text = calibration_calib_data_731.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_731.Text = calibration_calib_data_731.ToString();
                        break;

                    // Signed like Addr_731, against box and field number 732.
                    case GlobalVar.CalibDataType.Addr_732:
                        tmp = textBox_calib_732.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_732.Text = calibration_calib_data_732.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_732.Text = calibration_calib_data_732.ToString();
                        break;

                    // Starts the unsigned run Addr_733 to Addr_735. Decimal text like "10.0" fails
                    // the integer parse even though its value is whole, and resets the box.
                    case GlobalVar.CalibDataType.Addr_733:
                        tmp = textBox_calib_733.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_733.Text = calibration_calib_data_733.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_733.Text = calibration_calib_data_733.ToString();
                        break;

                    // Unsigned; the refresh reads calibration_calib_data_734 after
                    // calibration_set_one_parameter returns.
                    case GlobalVar.CalibDataType.Addr_734:
                        tmp = textBox_calib_734.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_734.Text = calibration_calib_data_734.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_734.Text = calibration_calib_data_734.ToString();
                        break;

                    // Unsigned, last of its run before the signed Addr_736 and Addr_737.
                    case GlobalVar.CalibDataType.Addr_735:
                        tmp = textBox_calib_735.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_735.Text = calibration_calib_data_735.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_735.Text = calibration_calib_data_735.ToString();
                        break;

                    // Signed; type is passed on unchanged, so calibration_set_one_parameter
                    // decides what the value updates. This method only reads
                    // calibration_calib_data_736 back afterward.
                    case GlobalVar.CalibDataType.Addr_736:
                        tmp = textBox_calib_736.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_736.Text = calibration_calib_data_736.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_736.Text = calibration_calib_data_736.ToString();
                        break;

                    // Signed like Addr_736, sent as (Addr_737, 0, value).
                    case GlobalVar.CalibDataType.Addr_737:
                        tmp = textBox_calib_737.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_737.Text = calibration_calib_data_737.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_737.Text = calibration_calib_data_737.ToString();
                        break;

                    // Starts the unsigned run Addr_738 to Addr_740, with the same 0 to 65535 range
                    // as the earlier unsigned runs.
                    case GlobalVar.CalibDataType.Addr_738:
                        tmp = textBox_calib_738.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_738.Text = calibration_calib_data_738.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_738.Text = calibration_calib_data_738.ToString();
                        break;

                    // Unsigned, paired with box and field number 739.
                    case GlobalVar.CalibDataType.Addr_739:
                        tmp = textBox_calib_739.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_739.Text = calibration_calib_data_739.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_739.Text = calibration_calib_data_739.ToString();
                        break;

                    // Unsigned, closes its run before the signed pair Addr_741 and Addr_742.
                    case GlobalVar.CalibDataType.Addr_740:
                        tmp = textBox_calib_740.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_740.Text = calibration_calib_data_740.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_740.Text = calibration_calib_data_740.ToString();
                        break;

                    // Signed; the parsed value is sent as (Addr_741, 0, value).
                    case GlobalVar.CalibDataType.Addr_741:
                        tmp = textBox_calib_741.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_741.Text = calibration_calib_data_741.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_741.Text = calibration_calib_data_741.ToString();
                        break;

                    // Signed like Addr_741, against box and field number 742.
                    case GlobalVar.CalibDataType.Addr_742:
                        tmp = textBox_calib_742.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_742.Text = calibration_calib_data_742.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_742.Text = calibration_calib_data_742.ToString();
                        break;

                    // Addr_743 and Addr_744 are unsigned and end the strictly alternating runs.
                    // The cases from Addr_775 on follow their own pattern.
                    case GlobalVar.CalibDataType.Addr_743:
                        tmp = textBox_calib_743.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_743.Text = calibration_calib_data_743.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_743.Text = calibration_calib_data_743.ToString();
                        break;

                    // Unsigned; a value that fails to parse restores calibration_calib_data_744 in
                    // its box.
                    case GlobalVar.CalibDataType.Addr_744:
                        tmp = textBox_calib_744.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_744.Text = calibration_calib_data_744.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_744.Text = calibration_calib_data_744.ToString();
                        break;

                    // Unsigned, followed by the signed Addr_776 to Addr_778. From here the run
                    // lengths vary, so check each case's parse before changing it.
                    case GlobalVar.CalibDataType.Addr_775:
                        tmp = textBox_calib_775.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_775.Text = calibration_calib_data_775.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_775.Text = calibration_calib_data_775.ToString();
                        break;

                    // Signed, first of three in a row; "-1" is sent as (Addr_776, 0, -1).
                    case GlobalVar.CalibDataType.Addr_776:
                        tmp = textBox_calib_776.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_776.Text = calibration_calib_data_776.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_776.Text = calibration_calib_data_776.ToString();
                        break;

                    // Signed like Addr_776, paired with box and field number 777.
                    case GlobalVar.CalibDataType.Addr_777:
                        tmp = textBox_calib_777.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_777.Text = calibration_calib_data_777.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_777.Text = calibration_calib_data_777.ToString();
                        break;

                    // Signed, last of its run of three before the unsigned Addr_779 to Addr_781.
                    case GlobalVar.CalibDataType.Addr_778:
                        tmp = textBox_calib_778.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_778.Text = calibration_calib_data_778.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_778.Text = calibration_calib_data_778.ToString();
                        break;

                    // Unsigned, starts a run of three; negative text overflows and resets the box.
                    case GlobalVar.CalibDataType.Addr_779:
                        tmp = textBox_calib_779.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_779.Text = calibration_calib_data_779.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_779.Text = calibration_calib_data_779.ToString();
                        break;

                    // Unsigned, paired with box and field number 780.
                    case GlobalVar.CalibDataType.Addr_780:
                        tmp = textBox_calib_780.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_780.Text = calibration_calib_data_780.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_780.Text = calibration_calib_data_780.ToString();
                        break;

                    // Unsigned, closes its run before the signed Addr_782 and Addr_783.
                    case GlobalVar.CalibDataType.Addr_781:
                        tmp = textBox_calib_781.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_781.Text = calibration_calib_data_781.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_781.Text = calibration_calib_data_781.ToString();
                        break;

                    // Signed; accepts -32768 to 32767 and sends the value in the third argument.
                    case GlobalVar.CalibDataType.Addr_782:
                        tmp = textBox_calib_782.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_782.Text = calibration_calib_data_782.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_782.Text = calibration_calib_data_782.ToString();
                        break;

                    // Signed like Addr_782, paired with box and field number 783.
                    case GlobalVar.CalibDataType.Addr_783:
                        tmp = textBox_calib_783.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_783.Text = calibration_calib_data_783.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_783.Text = calibration_calib_data_783.ToString();
                        break;

                    // Unsigned pair Addr_784 and Addr_785; the value goes second, with 0 third.
                    case GlobalVar.CalibDataType.Addr_784:
                        tmp = textBox_calib_784.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_784.Text = calibration_calib_data_784.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_784.Text = calibration_calib_data_784.ToString();
                        break;

                    // Unsigned like Addr_784, against box and field number 785.
                    case GlobalVar.CalibDataType.Addr_785:
                        tmp = textBox_calib_785.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_785.Text = calibration_calib_data_785.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_785.Text = calibration_calib_data_785.ToString();
                        break;

                    // Starts the signed run Addr_788 to Addr_790. Addr_786 is handled further
                    // down.
                    case GlobalVar.CalibDataType.Addr_788:
                        tmp = textBox_calib_788.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_788.Text = calibration_calib_data_788.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_788.Text = calibration_calib_data_788.ToString();
                        break;

                    // Signed, paired with box and field number 789.
                    case GlobalVar.CalibDataType.Addr_789:
                        tmp = textBox_calib_789.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_789.Text = calibration_calib_data_789.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_789.Text = calibration_calib_data_789.ToString();
                        break;

                    // Signed, closes its run before the unsigned Addr_791 and Addr_792.
                    case GlobalVar.CalibDataType.Addr_790:
                        tmp = textBox_calib_790.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_790.Text = calibration_calib_data_790.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_790.Text = calibration_calib_data_790.ToString();
                        break;

                    // Unsigned; "65535" is accepted and sent as (Addr_791, 65535, 0).
                    case GlobalVar.CalibDataType.Addr_791:
                        tmp = textBox_calib_791.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_791.Text = calibration_calib_data_791.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_791.Text = calibration_calib_data_791.ToString();
                        break;

                    // Unsigned like Addr_791, against box and field number 792.
                    case GlobalVar.CalibDataType.Addr_792:
                        tmp = textBox_calib_792.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_792.Text = calibration_calib_data_792.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_792.Text = calibration_calib_data_792.ToString();
                        break;

                    // Starts the signed run Addr_793 to Addr_795; "-32768" is sent as (Addr_793,
                    // 0, -32768).
                    case GlobalVar.CalibDataType.Addr_793:
                        tmp = textBox_calib_793.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_793.Text = calibration_calib_data_793.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_793.Text = calibration_calib_data_793.ToString();
                        break;

                    // Signed, paired with box and field number 794.
                    case GlobalVar.CalibDataType.Addr_794:
                        tmp = textBox_calib_794.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_794.Text = calibration_calib_data_794.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_794.Text = calibration_calib_data_794.ToString();
                        break;

                    // Signed, closes its run before the unsigned Addr_796 and Addr_797.
                    case GlobalVar.CalibDataType.Addr_795:
                        tmp = textBox_calib_795.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_795.Text = calibration_calib_data_795.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_795.Text = calibration_calib_data_795.ToString();
                        break;

                    // Unsigned; a value that fails to parse restores calibration_calib_data_796
                    // and skips calibration_set_one_parameter.
                    case GlobalVar.CalibDataType.Addr_796:
                        tmp = textBox_calib_796.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_796.Text = calibration_calib_data_796.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_796.Text = calibration_calib_data_796.ToString();
                        break;

                    // Unsigned like Addr_796, the last unsigned case in the switch.
                    case GlobalVar.CalibDataType.Addr_797:
                        tmp = textBox_calib_797.Text;
                        try { tmp_calib_data = Convert.ToUInt16(tmp); }
                        catch { textBox_calib_797.Text = calibration_calib_data_797.ToString(); return; }
                        calibration_set_one_parameter(type, tmp_calib_data, 0);
                        textBox_calib_797.Text = calibration_calib_data_797.ToString();
                        break;

                    // Addr_786 sits after Addr_797 rather than in numeric order. Case order in a
                    // C# switch does not change which case runs, so it behaves like any other
                    // signed case.
                    case GlobalVar.CalibDataType.Addr_786:
                        tmp = textBox_calib_786.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_786.Text = calibration_calib_data_786.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_786.Text = calibration_calib_data_786.ToString();
                        break;

                    // Signed, the last case; sent as (Addr_798, 0, value).
                    case GlobalVar.CalibDataType.Addr_798:
                        tmp = textBox_calib_798.Text;
                        try { tmp_calib_data_offset = Convert.ToInt16(tmp); }
                        catch { textBox_calib_798.Text = calibration_calib_data_798.ToString(); return; }
                        calibration_set_one_parameter(type, 0, tmp_calib_data_offset);
                        textBox_calib_798.Text = calibration_calib_data_798.ToString();
                        break;

                    // Any CalibDataType value without a case above only writes this message. No
                    // box is read or changed, and calibration_set_one_parameter is not called.
                    default:
                        Debug.WriteLine("### Calibration ### calibration_set_calibration_data_input() type error!");
                        break;
                }
            }
            catch
            {
                // Debug.WriteLine only runs in builds with the DEBUG symbol, so elsewhere this
                // path produces no output. The exception is discarded and the box keeps the typed
                // text.
                Debug.WriteLine("### Calibration ### calibration_set_calibration_data_input() exception!");
                return;
            }
        }


    }
}
