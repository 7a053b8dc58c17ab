/*
 * Stores calibration values that the user types into the form's text boxes and passes each one on
 * to the device-info store for the current device. Each text box has a KeyDown handler that
 * commits on Enter and a Leave handler that commits on focus loss; both hand a
 * GlobalVar.CalibDataType value to calibration_set_calibration_data_input.
 * calibration_set_one_parameter takes that type together with both an unsigned and a signed value
 * and keeps only the one that fits the address. It writes the value to a per-address form field,
 * copies it into the shared calibration_data_value_struct, and calls calib_set_one_data_value with
 * device_index and a slot index from 0 to 57. Two KeyPress filters limit which characters the 715
 * and 716 boxes accept.
 */
using System;
using System.Windows.Forms;

#pragma warning disable 0162


namespace Easy_Power
{
    public partial class Calibration : Form
    {
        // --------------------------------------------------------------------
        private void calibration_set_one_parameter(GlobalVar.CalibDataType type, UInt16 data_uint16, Int16 data_int16)
        {
            // Any exception thrown inside the switch, including one from calib_set_one_data_value,
            // is caught and only written to debug output, so the caller gets no sign that the
            // value was not stored.
            try 
            {
                // The upload button is enabled before the type is checked, so an unknown type that
                // falls to the default branch, or a call that throws, still leaves the button
                // enabled.
                button_calibration_data_upload.Enabled = true;

                // Each case reads only one of the two inputs and ignores the other, so the caller
                // must fill the argument that matches the address's signedness. The slot index
                // counts up with the case order rather than the address: Addr_710 gives 0,
                // Addr_744 gives 34, Addr_775 gives 35 and Addr_798 gives 57.
                switch (type)
                {
                    // Address 710 is unsigned and uses slot 0, the first of the 58 slots.
                    case GlobalVar.CalibDataType.Addr_710:
                        // The per-address field is set first and then copied into the struct, so
                        // the field and the struct member hold the same value once the case
                        // finishes.
                        calibration_calib_data_710 = data_uint16;
                        // calibration_data_value_struct is a form-level field that all cases
                        // share. Its other members still hold whatever earlier calls wrote, and
                        // they are passed along with the new one.
                        calibration_data_value_struct.addr_710 = calibration_calib_data_710;
                        // The whole struct goes out on every call. The index is the only argument
                        // that tells the callee which member changed, so it must stay in step with
                        // the member written on the line above.
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 0, calibration_data_value_struct);
                        break;
                    // From 711 on, the signedness follows a fixed run: 711 and 712 are signed,
                    // then groups of three unsigned and two signed repeat (713–715 unsigned,
                    // 716–717 signed, and so on) up to 742.
                    case GlobalVar.CalibDataType.Addr_711:
                        // Signed addresses take data_int16, so the caller's data_uint16 has no
                        // effect here.
                        calibration_calib_data_711 = data_int16;
                        calibration_data_value_struct.addr_711 = calibration_calib_data_711;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 1, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_712:
                        calibration_calib_data_712 = data_int16;
                        calibration_data_value_struct.addr_712 = calibration_calib_data_712;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 2, calibration_data_value_struct);
                        break;
                    // 713 starts the first group of three unsigned addresses. It takes slot 3,
                    // which is its address minus 710.
                    case GlobalVar.CalibDataType.Addr_713:
                        calibration_calib_data_713 = data_uint16;
                        calibration_data_value_struct.addr_713 = calibration_calib_data_713;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 3, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_714:
                        calibration_calib_data_714 = data_uint16;
                        calibration_data_value_struct.addr_714 = calibration_calib_data_714;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 4, calibration_data_value_struct);
                        break;
                    // 715 is unsigned, which matches its KeyPress filter: that filter allows no
                    // minus sign.
                    case GlobalVar.CalibDataType.Addr_715:
                        calibration_calib_data_715 = data_uint16;
                        calibration_data_value_struct.addr_715 = calibration_calib_data_715;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 5, calibration_data_value_struct);
                        break;
                    // 716 is signed, and its KeyPress filter is the one that also accepts '-'.
                    case GlobalVar.CalibDataType.Addr_716:
                        calibration_calib_data_716 = data_int16;
                        calibration_data_value_struct.addr_716 = calibration_calib_data_716;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 6, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_717:
                        calibration_calib_data_717 = data_int16;
                        calibration_data_value_struct.addr_717 = calibration_calib_data_717;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 7, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_718:
                        calibration_calib_data_718 = data_uint16;
                        calibration_data_value_struct.addr_718 = calibration_calib_data_718;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 8, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_719:
                        calibration_calib_data_719 = data_uint16;
                        calibration_data_value_struct.addr_719 = calibration_calib_data_719;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 9, calibration_data_value_struct);
                        break;
                    // For addresses 710 to 744 the slot index always equals the address minus 710.
                    // For example, 720 − 710 = 10.
                    case GlobalVar.CalibDataType.Addr_720:
                        calibration_calib_data_720 = data_uint16;
                        calibration_data_value_struct.addr_720 = calibration_calib_data_720;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 10, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_721:
                        calibration_calib_data_721 = data_int16;
                        calibration_data_value_struct.addr_721 = calibration_calib_data_721;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 11, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_722:
                        calibration_calib_data_722 = data_int16;
                        calibration_data_value_struct.addr_722 = calibration_calib_data_722;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 12, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_723:
                        calibration_calib_data_723 = data_uint16;
                        calibration_data_value_struct.addr_723 = calibration_calib_data_723;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 13, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_724:
                        calibration_calib_data_724 = data_uint16;
                        calibration_data_value_struct.addr_724 = calibration_calib_data_724;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 14, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_725:
                        calibration_calib_data_725 = data_uint16;
                        calibration_data_value_struct.addr_725 = calibration_calib_data_725;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 15, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_726:
                        calibration_calib_data_726 = data_int16;
                        calibration_data_value_struct.addr_726 = calibration_calib_data_726;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 16, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_727:
                        calibration_calib_data_727 = data_int16;
                        calibration_data_value_struct.addr_727 = calibration_calib_data_727;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 17, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_728:
                        calibration_calib_data_728 = data_uint16;
                        calibration_data_value_struct.addr_728 = calibration_calib_data_728;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 18, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_729:
                        calibration_calib_data_729 = data_uint16;
                        calibration_data_value_struct.addr_729 = calibration_calib_data_729;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 19, calibration_data_value_struct);
                        break;
                    // 730 is unsigned and uses slot 20.
                    case GlobalVar.CalibDataType.Addr_730:
                        calibration_calib_data_730 = data_uint16;
                        calibration_data_value_struct.addr_730 = calibration_calib_data_730;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 20, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_731:
                        calibration_calib_data_731 = data_int16;
                        calibration_data_value_struct.addr_731 = calibration_calib_data_731;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 21, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_732:
                        calibration_calib_data_732 = data_int16;
                        calibration_data_value_struct.addr_732 = calibration_calib_data_732;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 22, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_733:
                        calibration_calib_data_733 = data_uint16;
                        calibration_data_value_struct.addr_733 = calibration_calib_data_733;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 23, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_734:
                        calibration_calib_data_734 = data_uint16;
                        calibration_data_value_struct.addr_734 = calibration_calib_data_734;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 24, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_735:
                        calibration_calib_data_735 = data_uint16;
                        calibration_data_value_struct.addr_735 = calibration_calib_data_735;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 25, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_736:
                        calibration_calib_data_736 = data_int16;
                        calibration_data_value_struct.addr_736 = calibration_calib_data_736;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 26, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_737:
                        calibration_calib_data_737 = data_int16;
                        calibration_data_value_struct.addr_737 = calibration_calib_data_737;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 27, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_738:
                        calibration_calib_data_738 = data_uint16;
                        calibration_data_value_struct.addr_738 = calibration_calib_data_738;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 28, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_739:
                        calibration_calib_data_739 = data_uint16;
                        calibration_data_value_struct.addr_739 = calibration_calib_data_739;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 29, calibration_data_value_struct);
                        break;
                    // 740 is unsigned, slot 30. 741 and 742 are the last signed pair before the
                    // final unsigned pair.
                    case GlobalVar.CalibDataType.Addr_740:
                        calibration_calib_data_740 = data_uint16;
                        calibration_data_value_struct.addr_740 = calibration_calib_data_740;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 30, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_741:
                        calibration_calib_data_741 = data_int16;
                        calibration_data_value_struct.addr_741 = calibration_calib_data_741;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 31, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_742:
                        calibration_calib_data_742 = data_int16;
                        calibration_data_value_struct.addr_742 = calibration_calib_data_742;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 32, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_743:
                        calibration_calib_data_743 = data_uint16;
                        calibration_data_value_struct.addr_743 = calibration_calib_data_743;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 33, calibration_data_value_struct);
                        break;
                    // 744 is the last address in the first run, at slot 34. The next case jumps to
                    // 775.
                    case GlobalVar.CalibDataType.Addr_744:
                        calibration_calib_data_744 = data_uint16;
                        calibration_data_value_struct.addr_744 = calibration_calib_data_744;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 34, calibration_data_value_struct);
                        break;
                    // The index keeps counting past the gap: 775 takes slot 35, not 775 − 710 =
                    // 65. From here on the slot equals the case's position in the list, not an
                    // address offset.
                    case GlobalVar.CalibDataType.Addr_775:
                        calibration_calib_data_775 = data_uint16;
                        calibration_data_value_struct.addr_775 = calibration_calib_data_775;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 35, calibration_data_value_struct);
                        break;
                    // The fixed signedness run does not hold after 775. Here 776, 777 and 778 form
                    // a run of three signed addresses, so check each case before copying its
                    // pattern.
                    case GlobalVar.CalibDataType.Addr_776:
                        calibration_calib_data_776 = data_int16;
                        calibration_data_value_struct.addr_776 = calibration_calib_data_776;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 36, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_777:
                        calibration_calib_data_777 = data_int16;
                        calibration_data_value_struct.addr_777 = calibration_calib_data_777;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 37, calibration_data_value_struct);
                        break;
                    // 778 is signed and uses slot 38.
                    case GlobalVar.CalibDataType.Addr_778:
                        calibration_calib_data_778 = data_int16;
                        calibration_data_value_struct.addr_778 = calibration_calib_data_778;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 38, calibration_data_value_struct);
                        break;
                    // 779 to 781 are unsigned and use slots 39 to 41.
                    case GlobalVar.CalibDataType.Addr_779:
                        calibration_calib_data_779 = data_uint16;
                        calibration_data_value_struct.addr_779 = calibration_calib_data_779;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 39, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_780:
                        calibration_calib_data_780 = data_uint16;
                        calibration_data_value_struct.addr_780 = calibration_calib_data_780;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 40, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_781:
                        calibration_calib_data_781 = data_uint16;
                        calibration_data_value_struct.addr_781 = calibration_calib_data_781;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 41, calibration_data_value_struct);
                        break;
                    // 782 and 783 are signed, slots 42 and 43.
                    case GlobalVar.CalibDataType.Addr_782:
                        calibration_calib_data_782 = data_int16;
                        calibration_data_value_struct.addr_782 = calibration_calib_data_782;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 42, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_783:
                        calibration_calib_data_783 = data_int16;
                        calibration_data_value_struct.addr_783 = calibration_calib_data_783;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 43, calibration_data_value_struct);
                        break;
                    // 784 and 785 are unsigned, slots 44 and 45.
                    case GlobalVar.CalibDataType.Addr_784:
                        calibration_calib_data_784 = data_uint16;
                        calibration_data_value_struct.addr_784 = calibration_calib_data_784;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 44, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_785:
                        calibration_calib_data_785 = data_uint16;
                        calibration_data_value_struct.addr_785 = calibration_calib_data_785;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 45, calibration_data_value_struct);
                        break;
                    // 786 is signed, slot 46.
                    case GlobalVar.CalibDataType.Addr_786:
                        calibration_calib_data_786 = data_int16;
                        calibration_data_value_struct.addr_786 = calibration_calib_data_786;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 46, calibration_data_value_struct);
                        break;
                    // There is no case for 787, so 788 takes slot 47, directly after 786's slot
                    // 46. Adding a case for 787 would shift every later slot by one.
                    case GlobalVar.CalibDataType.Addr_788:
                        calibration_calib_data_788 = data_int16;
                        calibration_data_value_struct.addr_788 = calibration_calib_data_788;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 47, calibration_data_value_struct);
                        break;
                    // 788 to 790 are signed and use slots 47 to 49.
                    case GlobalVar.CalibDataType.Addr_789:
                        calibration_calib_data_789 = data_int16;
                        calibration_data_value_struct.addr_789 = calibration_calib_data_789;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 48, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_790:
                        calibration_calib_data_790 = data_int16;
                        calibration_data_value_struct.addr_790 = calibration_calib_data_790;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 49, calibration_data_value_struct);
                        break;
                    // 791 and 792 are unsigned, slots 50 and 51.
                    case GlobalVar.CalibDataType.Addr_791:
                        calibration_calib_data_791 = data_uint16;
                        calibration_data_value_struct.addr_791 = calibration_calib_data_791;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 50, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_792:
                        calibration_calib_data_792 = data_uint16;
                        calibration_data_value_struct.addr_792 = calibration_calib_data_792;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 51, calibration_data_value_struct);
                        break;
                    // 793 to 795 are signed, slots 52 to 54.
                    case GlobalVar.CalibDataType.Addr_793:
                        calibration_calib_data_793 = data_int16;
                        calibration_data_value_struct.addr_793 = calibration_calib_data_793;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 52, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_794:
                        calibration_calib_data_794 = data_int16;
                        calibration_data_value_struct.addr_794 = calibration_calib_data_794;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 53, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_795:
                        calibration_calib_data_795 = data_int16;
                        calibration_data_value_struct.addr_795 = calibration_calib_data_795;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 54, calibration_data_value_struct);
                        break;
                    // 796 and 797 are unsigned, slots 55 and 56.
                    case GlobalVar.CalibDataType.Addr_796:
                        calibration_calib_data_796 = data_uint16;
                        calibration_data_value_struct.addr_796 = calibration_calib_data_796;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 55, calibration_data_value_struct);
                        break;
                    case GlobalVar.CalibDataType.Addr_797:
                        calibration_calib_data_797 = data_uint16;
                        calibration_data_value_struct.addr_797 = calibration_calib_data_797;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 56, calibration_data_value_struct);
                        break;
                    // 798 is the last case and uses slot 57, which makes 58 slots in all: 35 from
                    // 710–744, 12 from 775–786 and 11 from 788–798.
                    case GlobalVar.CalibDataType.Addr_798:
                        calibration_calib_data_798 = data_int16;
                        calibration_data_value_struct.addr_798 = calibration_calib_data_798;
                        GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 57, calibration_data_value_struct);
                        break;

                    // A type with no case here, such as Addr_787 if the enum has it, only writes a
                    // debug line. No field, struct member or device slot changes.
                    default:
                        // The message does not include the type value, so the debug output cannot
                        // tell which address was rejected.
                        System.Diagnostics.Debug.WriteLine("### Calib ### calibration_set_one_parameter() error");
                        break;
                }
            }
            catch
            {
                // The bare catch drops the exception object, so its type and message are lost.
                // Only this fixed text reaches the debug output.
                System.Diagnostics.Debug.WriteLine("### Calib ### calibration_set_one_parameter() exception!");
            }
        }


        // --------------------------------------------------------------------
        // filter the keyboard button value to accept digits, decimal point and comma
        private void textBox_calib_715_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so that Backspace and similar keys still edit the box. Both
            // '.' and ',' are accepted so either decimal separator can be typed. The filter does
            // not check how many separators there are or where they appear, so text such as "1.,2"
            // can be entered.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                // Setting Handled drops the character before it reaches the text box, so a
                // rejected key leaves the text unchanged.
                e.Handled = true;
            }
        }

        // filter the keyboard button value to accept digits, decimal point, comma and - sign
        private void textBox_calib_716_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as for 715, with '-' added for the signed address. The minus sign is
            // accepted at any position, so "5-" or "--3" can be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.')&& (e.KeyChar != ',')&& (e.KeyChar != '-'))
            {
                // The rejected character is dropped here just as in the 715 filter.
                e.Handled = true;
            }
        }

        // --------------------------------------------------------------------
        private void textBox_calib_710_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key commits. Other keys pass through to normal text editing.
            if (e.KeyCode == Keys.Return)
            {
                // Handled together with SuppressKeyPress stops Enter from reaching the text box.
                // No KeyPress event follows, and the control does not act on the key itself.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // The value is committed under the address type that matches this box. The handler
                // name and the enum value must stay paired when boxes are added or renamed.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_710);
            }
        }
        /// <summary>
        /// Leaving the box also commits, so a value is applied when focus moves away without Enter.
        /// Pressing Enter and then tabbing away commits the same text twice.
        /// </summary>
        private void textBox_calib_710_Leave(object sender, EventArgs e)
        {
            // The Leave path passes the same type as the Enter path, so both routes store the
            // value under one address.
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_710);
        }

        /// <summary>
        /// Same Enter commit as for 710, here for address 711.
        /// </summary>
        private void textBox_calib_711_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // 711 is a signed address in calibration_set_one_parameter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_711);
            }
        }
        /// <summary>
        /// Committing on focus loss means a value typed into 711 is not lost when the user clicks
        /// elsewhere.
        /// </summary>
        private void textBox_calib_711_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_711);
        }

        /// <summary>
        /// Enter handler for 712, the second signed address.
        /// </summary>
        private void textBox_calib_712_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_712);
            }
        }
        /// <summary>
        /// Focus-loss commit for 712.
        /// </summary>
        private void textBox_calib_712_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_712);
        }

        /// <summary>
        /// Enter handler for 713, the first address of the unsigned group.
        /// </summary>
        private void textBox_calib_713_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_713);
            }
        }
        /// <summary>
        /// Focus-loss commit for 713.
        /// </summary>
        private void textBox_calib_713_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_713);
        }

        /// <summary>
        /// Enter handler for 714.
        /// </summary>
        private void textBox_calib_714_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_714);
            }
        }
        /// <summary>
        /// Focus-loss commit for 714.
        /// </summary>
        private void textBox_calib_714_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_714);
        }

        /// <summary>
        /// Enter handler for 715. Its characters are already limited by the KeyPress filter above.
        /// </summary>
        private void textBox_calib_715_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_715);
            }
        }
        /// <summary>
        /// Focus-loss commit for 715.
        /// </summary>
        private void textBox_calib_715_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_715);
        }

        /// <summary>
        /// Enter handler for 716, the box whose filter allows '-'.
        /// </summary>
        private void textBox_calib_716_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_716);
            }
        }
        /// <summary>
        /// Focus-loss commit for 716.
        /// </summary>
        private void textBox_calib_716_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_716);
        }

        /// <summary>
        /// Enter handler for 717, a signed address.
        /// </summary>
        private void textBox_calib_717_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_717);
            }
        }
        /// <summary>
        /// Focus-loss commit for 717.
        /// </summary>
        private void textBox_calib_717_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_717);
        }

        /// <summary>
        /// Enter handler for 718.
        /// </summary>
        private void textBox_calib_718_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_718);
            }
        }
        /// <summary>
        /// Focus-loss commit for 718.
        /// </summary>
        private void textBox_calib_718_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_718);
        }

        /// <summary>
        /// Enter handler for 719.
        /// </summary>
        private void textBox_calib_719_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_719);
            }
        }
        /// <summary>
        /// Focus-loss commit for 719.
        /// </summary>
        private void textBox_calib_719_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_719);
        }

        /// <summary>
        /// Enter handler for 720, which maps to slot 10.
        /// </summary>
        private void textBox_calib_720_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_720);
            }
        }
        /// <summary>
        /// Focus-loss commit for 720.
        /// </summary>
        private void textBox_calib_720_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_720);
        }

        /// <summary>
        /// Enter handler for 721, a signed address.
        /// </summary>
        private void textBox_calib_721_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_721);
            }
        }
        /// <summary>
        /// Focus-loss commit for 721.
        /// </summary>
        private void textBox_calib_721_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_721);
        }

        /// <summary>
        /// Enter handler for 722, signed.
        /// </summary>
        private void textBox_calib_722_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_722);
            }
        }
        /// <summary>
        /// Focus-loss commit for 722.
        /// </summary>
        private void textBox_calib_722_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_722);
        }

        /// <summary>
        /// Enter handler for 723.
        /// </summary>
        private void textBox_calib_723_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_723);
            }
        }
        /// <summary>
        /// Focus-loss commit for 723.
        /// </summary>
        private void textBox_calib_723_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_723);
        }

        /// <summary>
        /// Enter handler for 724.
        /// </summary>
        private void textBox_calib_724_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_724);
            }
        }
        /// <summary>
        /// Focus-loss commit for 724.
        /// </summary>
        private void textBox_calib_724_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_724);
        }

        /// <summary>
        /// Enter handler for 725.
        /// </summary>
        private void textBox_calib_725_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_725);
            }
        }
        /// <summary>
        /// Focus-loss commit for 725.
        /// </summary>
        private void textBox_calib_725_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_725);
        }

        /// <summary>
        /// Enter handler for 726, signed.
        /// </summary>
        private void textBox_calib_726_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_726);
            }
        }
        /// <summary>
        /// Focus-loss commit for 726.
        /// </summary>
        private void textBox_calib_726_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_726);
        }

        /// <summary>
        /// Enter handler for 727, signed.
        /// </summary>
        private void textBox_calib_727_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_727);
            }
        }
        /// <summary>
        /// Focus-loss commit for 727.
        /// </summary>
        private void textBox_calib_727_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_727);
        }

        /// <summary>
        /// Enter handler for 728.
        /// </summary>
        private void textBox_calib_728_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_728);
            }
        }
        /// <summary>
        /// Focus-loss commit for 728.
        /// </summary>
        private void textBox_calib_728_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_728);
        }

        /// <summary>
        /// Enter handler for 729.
        /// </summary>
        private void textBox_calib_729_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_729);
            }
        }
        /// <summary>
        /// Focus-loss commit for 729.
        /// </summary>
        private void textBox_calib_729_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_729);
        }

        /// <summary>
        /// Enter handler for 730, which maps to slot 20.
        /// </summary>
        private void textBox_calib_730_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_730);
            }
        }
        /// <summary>
        /// Focus-loss commit for 730.
        /// </summary>
        private void textBox_calib_730_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_730);
        }

        /// <summary>
        /// Enter handler for 731, signed.
        /// </summary>
        private void textBox_calib_731_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_731);
            }
        }
        /// <summary>
        /// Focus-loss commit for 731.
        /// </summary>
        private void textBox_calib_731_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_731);
        }

        /// <summary>
        /// Enter handler for 732, signed.
        /// </summary>
        private void textBox_calib_732_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_732);
            }
        }
        /// <summary>
        /// Focus-loss commit for 732.
        /// </summary>
        private void textBox_calib_732_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_732);
        }

        /// <summary>
        /// Enter handler for 733.
        /// </summary>
        private void textBox_calib_733_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_733);
            }
        }
        /// <summary>
        /// Focus-loss commit for 733.
        /// </summary>
        private void textBox_calib_733_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_733);
        }

        /// <summary>
        /// Enter handler for 734, the highest address with a handler pair here. The switch above
        /// also accepts types up to 798.
        /// </summary>
        private void textBox_calib_734_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_734);
            }
        }
        /// <summary>
        /// Focus-loss commit for 734, completing the Enter and Leave pair for this box.
        /// </summary>
        private void textBox_calib_734_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_734);
        }
        // --------------------------------------------------------------------

    }
}
