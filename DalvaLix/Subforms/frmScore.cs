/*
 * Draws a ZedGraph bar chart of correct and other answers when Show is clicked. The chart combo is
 * bound to value/display pairs, so SelectedValue holds the key the click handler switches on. The
 * segment combo lists the TimeSegment values. The handler fetches a score matrix and its axis
 * labels from DB, splits the matrix's two columns into two bar series, and replaces any earlier
 * curves in the same pane.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using SyriLio.Core;
using SyriLio.Data;
using ZedGraph;

namespace DalvaLix.Subforms
{
    /// <summary>
    /// Score page: a bar chart of correct and other answers for the chosen chart and time segment.
    /// </summary>
    public class frmScore : System.Windows.Forms.Form
    {
        public System.Windows.Forms.ComboBox cmbChart;
        public System.Windows.Forms.ComboBox cmbSegment;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ZedGraph.ZedGraphControl zedGraphControl1;

        public frmScore()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cmbChart = new System.Windows.Forms.ComboBox();
            this.cmbSegment = new System.Windows.Forms.ComboBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // cmbChart
            // 
            this.cmbChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChart.Location = new System.Drawing.Point(12, 12);
            this.cmbChart.Name = "cmbChart";
            this.cmbChart.Size = new System.Drawing.Size(180, 21);
            this.cmbChart.TabIndex = 0;
            this.cmbChart.DisplayMember = "Display";
            this.cmbChart.ValueMember = "Value";
            this.cmbChart.DataSource = new ArrayList(new ValueDisplayItem[] {
                new ValueDisplayItem("Summary", "Summary"),
                new ValueDisplayItem("IntervalMelodic", "Melodic Intervals"),
                new ValueDisplayItem("IntervalHarmonic", "Harmonic Intervals"),
                new ValueDisplayItem("Chord", "Chords"),
                new ValueDisplayItem("Scale", "Scales")});
            // 
            // cmbSegment
            // 
            this.cmbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegment.Location = new System.Drawing.Point(198, 12);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Size = new System.Drawing.Size(120, 21);
            this.cmbSegment.TabIndex = 1;
            this.cmbSegment.DataSource = Enum.GetValues(typeof(TimeSegment));
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(324, 10);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(90, 25);
            this.kryptonButton1.TabIndex = 2;
            this.kryptonButton1.Values.Text = "Show";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Location = new System.Drawing.Point(12, 45);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.Size = new System.Drawing.Size(670, 480);
            this.zedGraphControl1.TabIndex = 3;
            // 
            // frmScore
            // 
            this.BackColor = System.Drawing.Color.FromArgb(222, 236, 255);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.kryptonButton1);
            this.Controls.Add(this.cmbSegment);
            this.Controls.Add(this.cmbChart);
            this.Name = "frmScore";
            this.Text = "frmScore";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the chosen chart. The time segment applies to the summary.
        /// </summary>
        public void kryptonButton1_Click(object sender, EventArgs e)
        {
            double[,] scores;
            StringCollection axis;
            // "Summary", and any value not matched below, falls to the default branch, which is
            // the only branch that reads cmbSegment.
            switch ((string)cmbChart.SelectedValue)
            {
                case "IntervalMelodic":
                    scores = DB.GetIntervalMelodicScore();
                    axis = DB.GetAxisInterval();
                    break;
                case "IntervalHarmonic":
                    scores = DB.GetIntervalHarmonicScore();
                    axis = DB.GetAxisInterval();
                    break;
                case "Chord":
                    scores = DB.GetChordScore();
                    axis = DB.GetAxisChord();
                    break;
                case "Scale":
                    scores = DB.GetScaleScore();
                    axis = DB.GetAxisScale();
                    break;
                default:
                    scores = DB.GetSummary((TimeSegment)cmbSegment.SelectedItem);
                    axis = DB.GetAxisSummary();
                    break;
            }

            // The axis count sets the number of bars. Each score matrix must therefore have at
            // least that many rows and two columns, or the indexing below throws
            // IndexOutOfRangeException.
            double[] correct = new double[axis.Count];
            double[] other = new double[axis.Count];
            string[] labels = new string[axis.Count];
            for (int i = 0; i < axis.Count; i++)
            {
                // Column 0 is the correct count and column 1 the other count. For example, a row
                // of [3, 1] gives a green bar of 3 and a red bar of 1 at that label.
                correct[i] = scores[i, 0];
                other[i] = scores[i, 1];
                labels[i] = axis[i];
            }

            GraphPane pane = zedGraphControl1.GraphPane;
            // Clearing first stops repeated Show clicks from stacking old bars onto the new chart.
            pane.CurveList.Clear();
            pane.Title.Text = cmbChart.Text;
            pane.XAxis.Title.Text = "";
            pane.YAxis.Title.Text = "Answers";
            // A text axis places bar i at the i-th label, which is why AddBar can be given null X
            // values.
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = labels;
            pane.AddBar("Correct", null, correct, Color.Green);
            pane.AddBar("Other", null, other, Color.Red);
            // AxisChange rescales the axes to the new data, and Invalidate then repaints the
            // control.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }
    }
}
