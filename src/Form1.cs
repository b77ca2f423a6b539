/*
 * An empty window whose constructor only applies the designer's size and title.
 */
using System;
using System.Windows.Forms;

namespace PunchingMistake
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
