/*
 * Builds a 3 by 8 grid of toggle buttons when the form loads and tracks each button's state in a
 * parallel float matrix. Every button carries its 1-based number in Tag, which the shared click
 * handler turns back into a row and column. A click flips the button's text and color between off
 * and on and writes 0 or 1 into the matching matrix cell, so the background color is the toggle
 * state the handler reads.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Button_Matrix: Form
    {
        private Panel panel_button_matrix;
        private const int yDim = 3;
        private const int xDim = 8;
        private const int BUTTON_WIDTH = 80;
        private const int BUTTON_HEIGHT = 30;
        private const int BUTTON_OFFSET = 20;
        private const int BUTTON_SPACE = 10;
        private const string TEXT_OFF = "OFF";
        private const string TEXT_ON = "ON";
        /// <summary>
        /// Both matrices are indexed [row, column] and stay null until the Load handler creates
        /// them.
        /// </summary>
        private Button[,] button_matrix = null;
        private float[,] value_matrix = null;
        private Color color_on = Color.LightGreen;
        private Color color_off = Color.DarkGreen;
        public Button_Matrix()
        {
            InitializeComponent();
        }

        private void Button_Matrix_Load(object sender, EventArgs e)
        {
            generate_button_matrix();
        }

        private void generate_button_matrix()
        {
            try
            {
                button_matrix = new Button[yDim, xDim];
                value_matrix = new float[yDim, xDim];
                // Numbers run row by row from 1, so row 1, column 2 gets 1*8+2+1 = 11.
                int index = 1;
                for (int y = 0; y < yDim; y++)
                {
                    for (int x = 0; x < xDim; x++)
                    {
                        // Cells step 90 pixels across and 40 down from a 20-pixel margin, so
                        // column 2, row 1 lands at (200, 60).
                        button_matrix[y, x] = new Button
                        {
                            Width = BUTTON_WIDTH,
                            Height = BUTTON_HEIGHT,
                            Location = new Point(x * (BUTTON_WIDTH + BUTTON_SPACE) + BUTTON_OFFSET,
                                y * (BUTTON_HEIGHT + BUTTON_SPACE) + BUTTON_OFFSET),
                            Parent = panel_button_matrix,
                            BackColor = color_off
                        };
                        button_matrix[y, x].Text = index.ToString() + " " + TEXT_OFF;

                        button_matrix[y, x].Tag = index;
                        button_matrix[y, x].Click += matrix_button_click;

                        index++;
                    }
                }
            }
            catch
            {
               // Failures are only written to debug output, and any buttons already created stay
               // on the panel.
               Debug.WriteLine("### Button_Matrix ### generate_button_matrix() exception!");
            }
        }
        private void matrix_button_click(object sender, EventArgs e)
        {
            try
            {
                if (sender is Button)
                {
                    Button button = sender as Button;
                    int index = (int)button.Tag;
                    // Inverts the numbering: Tag 11 gives row 10/8 = 1 and column 10%8 = 2.
                    int yPos = (index - 1) / xDim;
                    int xPos = (index - 1) % xDim;
                    // The back color doubles as the on/off state, so the toggle depends on
                    // color_on and color_off staying distinct.
                    if (button.BackColor == color_off)
                    {
                        button.Text = button.Tag.ToString() + " " + TEXT_ON;
                        button.BackColor = color_on;
                        value_matrix[yPos, xPos] = 1.0f;
                    }
                    else
                    {
                        button.Text = button.Tag.ToString() + " " + TEXT_OFF;
                        button.BackColor = color_off;
                        value_matrix[yPos, xPos] = 0.0f;
                    }
                    Debug.WriteLine("### Button_Matrix ### You clicked button " + index.ToString() + ", X =" + xPos.ToString() + ", Y =" + yPos.ToString());
                }
            }
            catch
            {
                Debug.WriteLine("### Button_Matrix ### matrix_button_click() exception!");
            }
        }
    }
}
