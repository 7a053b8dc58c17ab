using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Service : Form
    {
        #region =====[ textBox 이벤트 처리 ]=====
        private void service_set_calibration_data_input(ServiceCalibDataInputType type)
        {
            TextBox text;
            string input;
            bool is_key_return = false;
            ushort val_ushort;
            short val_short;
            bool is_change = false;

            try
            {
                switch (type)
                {
                    case ServiceCalibDataInputType.CALIB_710:
                        text = textBox_calib_710;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_710.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_710) is_change = true;

                        service_calib_data_710 = val_ushort;
                        text.Text = service_calib_data_710.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_711:
                        text = textBox_calib_711;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_711.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_711) is_change = true;

                        service_calib_data_711 = val_short;
                        text.Text = service_calib_data_711.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_712:
                        text = textBox_calib_712;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_712.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_712) is_change = true;

                        service_calib_data_712 = val_short;
                        text.Text = service_calib_data_712.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_713:
                        text = textBox_calib_713;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_713.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_713) is_change = true;

                        service_calib_data_713 = val_ushort;
                        text.Text = service_calib_data_713.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_714:
                        text = textBox_calib_714;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_714.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_714) is_change = true;

                        service_calib_data_714 = val_ushort;
                        text.Text = service_calib_data_714.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_715:
                        text = textBox_calib_715;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_715.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_715) is_change = true;

                        service_calib_data_715 = val_ushort;
                        text.Text = service_calib_data_715.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_716:
                        text = textBox_calib_716;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_716.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_716) is_change = true;

                        service_calib_data_716 = val_short;
                        text.Text = service_calib_data_716.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_717:
                        text = textBox_calib_717;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_717.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_717) is_change = true;

                        service_calib_data_717 = val_short;
                        text.Text = service_calib_data_717.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_718:
                        text = textBox_calib_718;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_718.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_718) is_change = true;

                        service_calib_data_718 = val_ushort;
                        text.Text = service_calib_data_718.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_719:
                        text = textBox_calib_719;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_719.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_719) is_change = true;

                        service_calib_data_719 = val_ushort;
                        text.Text = service_calib_data_719.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_720:
                        text = textBox_calib_720;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_720.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_720) is_change = true;

                        service_calib_data_720 = val_ushort;
                        text.Text = service_calib_data_720.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_721:
                        text = textBox_calib_721;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_721.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_721) is_change = true;

                        service_calib_data_721 = val_short;
                        text.Text = service_calib_data_721.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_722:
                        text = textBox_calib_722;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_722.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_722) is_change = true;

                        service_calib_data_722 = val_short;
                        text.Text = service_calib_data_722.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_723:
                        text = textBox_calib_723;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_723.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_723) is_change = true;

                        service_calib_data_723 = val_ushort;
                        text.Text = service_calib_data_723.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_724:
                        text = textBox_calib_724;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_724.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_724) is_change = true;

                        service_calib_data_724 = val_ushort;
                        text.Text = service_calib_data_724.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_725:
                        text = textBox_calib_725;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_725.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_725) is_change = true;

                        service_calib_data_725 = val_ushort;
                        text.Text = service_calib_data_725.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_726:
                        text = textBox_calib_726;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_726.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_726) is_change = true;

                        service_calib_data_726 = val_short;
                        text.Text = service_calib_data_726.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_727:
                        text = textBox_calib_727;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_727.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_727) is_change = true;

                        service_calib_data_727 = val_short;
                        text.Text = service_calib_data_727.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_728:
                        text = textBox_calib_728;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_728.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_728) is_change = true;

                        service_calib_data_728 = val_ushort;
                        text.Text = service_calib_data_728.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_729:
                        text = textBox_calib_729;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_729.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_729) is_change = true;

                        service_calib_data_729 = val_ushort;
                        text.Text = service_calib_data_729.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_730:
                        text = textBox_calib_730;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_730.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_730) is_change = true;

                        service_calib_data_730 = val_ushort;
                        text.Text = service_calib_data_730.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_731:
                        text = textBox_calib_731;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_731.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_731) is_change = true;

                        service_calib_data_731 = val_short;
                        text.Text = service_calib_data_731.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_732:
                        text = textBox_calib_732;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_732.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_732) is_change = true;

                        service_calib_data_732 = val_short;
                        text.Text = service_calib_data_732.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_733:
                        text = textBox_calib_733;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_733.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_733) is_change = true;

                        service_calib_data_733 = val_ushort;
                        text.Text = service_calib_data_733.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_734:
                        text = textBox_calib_734;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_734.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_734) is_change = true;

                        service_calib_data_734 = val_ushort;
                        text.Text = service_calib_data_734.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_735:
                        text = textBox_calib_735;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_735.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_735) is_change = true;

                        service_calib_data_735 = val_ushort;
                        text.Text = service_calib_data_735.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_736:
                        text = textBox_calib_736;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_736.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_736) is_change = true;

                        service_calib_data_736 = val_short;
                        text.Text = service_calib_data_736.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_737:
                        text = textBox_calib_737;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_737.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_737) is_change = true;

                        service_calib_data_737 = val_short;
                        text.Text = service_calib_data_737.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_738:
                        text = textBox_calib_738;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_738.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_738) is_change = true;

                        service_calib_data_738 = val_ushort;
                        text.Text = service_calib_data_738.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_739:
                        text = textBox_calib_739;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_739.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_739) is_change = true;

                        service_calib_data_739 = val_ushort;
                        text.Text = service_calib_data_739.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_740:
                        text = textBox_calib_740;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_740.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_740) is_change = true;

                        service_calib_data_740 = val_ushort;
                        text.Text = service_calib_data_740.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_741:
                        text = textBox_calib_741;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_741.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_741) is_change = true;

                        service_calib_data_741 = val_short;
                        text.Text = service_calib_data_741.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_742:
                        text = textBox_calib_742;
                        input = text.Text;
                        try
                        {
                            val_short = Convert.ToInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_742.ToString();
                            break;
                        }

                        if (val_short == service_calib_data_742) is_change = true;

                        service_calib_data_742 = val_short;
                        text.Text = service_calib_data_742.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_743:
                        text = textBox_calib_743;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_743.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_743) is_change = true;

                        service_calib_data_743 = val_ushort;
                        text.Text = service_calib_data_743.ToString();
                        break;

                    case ServiceCalibDataInputType.CALIB_744:
                        text = textBox_calib_744;
                        input = text.Text;
                        try
                        {
                            val_ushort = Convert.ToUInt16(input);
                        }
                        catch
                        {
                            text.Text = service_calib_data_744.ToString();
                            break;
                        }

                        if (val_ushort == service_calib_data_744) is_change = true;

                        service_calib_data_744 = val_ushort;
                        text.Text = service_calib_data_744.ToString();
                        break;

                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Service ### service_set_calibration_data_input() type error!");
#endif
                        break;
                }

                if (is_key_return == true)
                {
                    if (is_change == false)
                    {
                        // 값 변경이 되지 않았을 때 아직 상위 Tab으로 넘어가지 못하도록 막는다.
                    }
                }

            }
            catch
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Service ### service_set_calibration_data_input() exception!");
#endif
                return;
            }
        }
        #region textBox_calib_the9_voltage_offset
        // the9_voltage_offset
        private void textBox_calib_715_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region textBox_calib_the9_voltage_gain
        // the9_voltage_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_716_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region textBox_calib_the15_voltage_offset
        // the15_voltage_offset
        // ushort (0 ~ 65535)
        private void textBox_calib_710_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_710);
            }
        }
        private void textBox_calib_710_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_710);
        }
        #endregion
        #region textBox_calib_the15_voltage_gain
        // the15_voltage_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_711_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_711);
            }
        }
        private void textBox_calib_711_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_711);
        }
        #endregion

        #region textBox_calib_the15_current_offset
        // the15_current_offset
        // short (-32768 ~ 32767)
        private void textBox_calib_712_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_712);
            }
        }
        private void textBox_calib_712_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_712);
        }
        #endregion
        #region textBox_calib_the15_current_gain
        // the15_current_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_713_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_713);
            }
        }
        private void textBox_calib_713_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_713);
        }
        #endregion
        #region textBox_calib_the15_power_offset
        // the15_power_offset 
        // ushort (0 ~ 65535)
        private void textBox_calib_714_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_714);
            }
        }
        private void textBox_calib_714_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_714);
        }
        #endregion
        #region textBox_calib_the15_power_gain
        // the15_power_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_715_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_715);
            }
        }
        private void textBox_calib_715_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_715);
        }
        #endregion

        #region textBox_calib_the30_voltage_offset
        // textBox_calib_the30_voltage_offset
        // short (-32768 ~ 32767)
        private void textBox_calib_716_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_716);
            }
        }
        private void textBox_calib_716_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_716);
        }
        #endregion
        #region textBox_calib_the30_voltage_gain
        // textBox_calib_the30_voltage_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_717_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_717);
            }
        }
        private void textBox_calib_717_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_717);
        }
        #endregion

        #region textBox_calib_the30_current_offset
        // textBox_calib_the30_current_offset
        // ushort (0 ~ 65535)
        private void textBox_calib_718_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_718);
            }
        }
        private void textBox_calib_718_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_718);
        }
        #endregion
        #region textBox_calib_the30_current_gain
        // textBox_calib_the30_current_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_719_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_719);
            }
        }
        private void textBox_calib_719_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_719);
        }
        #endregion
        #region textBox_calib_the30_power_offset
        // textBox_calib_the30_power_offset 
        // ushort (0 ~ 65535)
        private void textBox_calib_720_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_720);
            }
        }
        private void textBox_calib_720_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_720);
        }
        #endregion
        #region textBox_calib_the30_power_gain
        // textBox_calib_the30_power_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_721_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_721);
            }
        }
        private void textBox_calib_721_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_721);
        }
        #endregion

        #region textBox_calib_the45_voltage_offset
        // textBox_calib_the45_voltage_offset
        // short (-32768 ~ 32767)
        private void textBox_calib_722_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_722);
            }
        }
        private void textBox_calib_722_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_722);
        }
        #endregion
        #region textBox_calib_the45_voltage_gain
        // textBox_calib_the45_voltage_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_723_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_723);
            }
        }
        private void textBox_calib_723_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_723);
        }
        #endregion

        #region textBox_calib_the45_current_offset
        // textBox_calib_the45_current_offset
        // ushort (0 ~ 65535)
        private void textBox_calib_724_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_724);
            }
        }
        private void textBox_calib_724_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_724);
        }
        #endregion
        #region textBox_calib_the40_current_gain
        // textBox_calib_the40_current_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_725_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_725);
            }
        }
        private void textBox_calib_725_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_725);
        }
        #endregion
        #region textBox_calib_the45_power_offset
        // textBox_calib_the45_power_offset 
        // short (-32768 ~ 32767)
        private void textBox_calib_726_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_726);
            }
        }
        private void textBox_calib_726_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_726);
        }
        #endregion
        #region textBox_calib_the45_power_gain
        // textBox_calib_the45_power_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_727_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_727);
            }
        }
        private void textBox_calib_727_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_727);
        }
        #endregion

        #region textBox_calib_the60_voltage_offset
        // textBox_calib_the60_voltage_offset
        // ushort (0 ~ 65535)
        private void textBox_calib_728_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_728);
            }
        }
        private void textBox_calib_728_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_728);
        }
        #endregion
        #region textBox_calib_the60_voltage_gain
        // textBox_calib_the60_voltage_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_729_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_729);
            }
        }
        private void textBox_calib_729_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_729);
        }
        #endregion

        #region textBox_calib_the60_current_offset
        // textBox_calib_the60_current_offset
        // ushort (0 ~ 65535)
        private void textBox_calib_730_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_730);
            }
        }
        private void textBox_calib_730_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_730);
        }
        #endregion
        #region textBox_calib_the60_current_gain
        // textBox_calib_the60_current_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_731_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_731);
            }
        }
        private void textBox_calib_731_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_731);
        }
        #endregion
        #region textBox_calib_the60_power_offset
        // textBox_calib_the60_power_offset 
        // short (-32768 ~ 32767)
        private void textBox_calib_732_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_732);
            }
        }
        private void textBox_calib_732_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_732);
        }
        #endregion
        #region textBox_calib_the60_power_gain
        // textBox_calib_the60_power_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_733_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_733);
            }
        }
        private void textBox_calib_733_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_733);
        }
        #endregion

        #region textBox_calib_the75_voltage_offset
        // textBox_calib_the75_voltage_offset
        // ushort (0 ~ 65535)
        private void textBox_calib_734_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_734);
            }
        }
        private void textBox_calib_734_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_734);
        }
        #endregion
        #region textBox_calib_the75_voltage_gain
        // textBox_calib_the75_voltage_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_735_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_735);
            }
        }
        private void textBox_calib_735_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_735);
        }
        #endregion

        #region textBox_calib_the75_current_offset
        // textBox_calib_the75_current_offset
        // short (-32768 ~ 32767)
        private void textBox_calib_736_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_736);
            }
        }
        private void textBox_calib_736_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_736);
        }
        #endregion
        #region textBox_calib_the75_current_gain
        // textBox_calib_the75_current_gain 
        // short (-32768 ~ 32767)
        private void textBox_calib_737_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_737);
            }
        }
        private void textBox_calib_737_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_737);
        }
        #endregion
        #region textBox_calib_the75_power_offset
        // textBox_calib_the75_power_offset 
        // ushort (0 ~ 65535)
        private void textBox_calib_738_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_738);
            }
        }
        private void textBox_calib_738_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_738);
        }
        #endregion
        #region textBox_calib_the75_power_gain
        // textBox_calib_the75_power_gain 
        // ushort (0 ~ 65535)
        private void textBox_calib_739_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // keypress event 발생 안하게 한다.
                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_739);
            }
        }
        private void textBox_calib_739_Leave(System.Object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_739);
        }
        #endregion
        #endregion
    }
}
