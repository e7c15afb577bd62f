/*
 * Builds a help window with a tree of topics on the left and the selected topic's text on the
 * right. Each topic is a root node with a lookup key, a display title and its text stored in the
 * node's Tag. Selecting a node copies that Tag into the read-only text box. The parameterless
 * constructor adds every topic and selects the first one. The overload that takes a node name then
 * reselects by that key, so a page can open the dialog at its own topic.
 */
using System;
using System.Windows.Forms;

namespace DalvaLix.Subforms
{
    /// <summary>
    /// Help dialog: a tree of topics and the text of the selected one. The pages open it at their
    /// own topic by node name.
    /// </summary>
    public class frmHelp : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TextBox txtTopic;

        public frmHelp()
        {
            InitializeComponent();
            // Topics are added in display order, and the keys do not follow that order: "node2"
            // comes last. Callers therefore look topics up by key, not by position.
            AddTopic("node1", "Overview",
                "Choose a page in the menu on the left, or press the keys 1 to 8: Start, Melodic Intervals, " +
                "Harmonic Intervals, Chords, Scales, Score, Options and Help.\r\n\r\n" +
                "On each quiz page, Play asks a new question, Repeat plays it again and Skip leaves it. " +
                "The counters show how many questions you answered right and wrong at the first try; " +
                "every answer is stored for the Score page.\r\n\r\n" +
                "With Caps Lock on (LISTEN is shown), a choice only plays its sound and counts as no guess.");
            AddTopic("node3", "Start",
                "Begin Daily Training runs the melodic intervals, the harmonic intervals, the chords and the " +
                "scales in turn, each for the number of questions set in Options (AUTO is shown). " +
                "At the end the Score page shows the summary of today.");
            AddTopic("node4", "Melodic Intervals",
                "The root and a second note sound one after another. Name the interval with its button, or " +
                "with the keys 0 (unison) and F1 to F12 (minor second to octave). " +
                "A and B choose whether the note lies above or below the root. A wrong choice is disabled.");
            AddTopic("node5", "Harmonic Intervals",
                "The root and a second note sound together. Name the interval with its button, or with the " +
                "keys 0 (unison) and F1 to F12 (minor second to octave). " +
                "A and B choose whether the note lies above or below the root. A wrong choice is disabled.");
            AddTopic("node6", "Chords",
                "A chord sounds on the root note. Choose it from the list, or with F1 to F12 for the buttons " +
                "from the top. The Guesses list shows each try.");
            AddTopic("node7", "Scales",
                "A scale sounds upwards from the root note. Choose it from the list, or with F1 to F12 for the " +
                "buttons from the top. The Guesses list shows each try.");
            AddTopic("node2", "Score and Options",
                "The Score page charts your right and other answers: choose a chart and a time segment, then " +
                "Show.\r\n\r\n" +
                "Options: the root note, the number of questions of the daily training, how many semitones " +
                "an interval may span, the scale the interval notes come from, and the direction (Up, Down " +
                "or Both). Apply stores them. A serial number is stored and the program restarts.");
            // Selecting only after all topics exist makes the first topic the one shown, unless
            // the overload picks another.
            treeView1.SelectedNode = treeView1.Nodes[0];
        }

        public frmHelp(string node) : this()
        {
            // The indexer searches only the root nodes by key, such as "node4". The name must
            // match one passed to AddTopic.
            treeView1.SelectedNode = treeView1.Nodes[node];
        }

        private void AddTopic(string name, string title, string text)
        {
            // Nodes.Add(key, text) makes the name the lookup key and the title the shown label.
            TreeNode node = treeView1.Nodes.Add(name, title);
            // Keeping the text in Tag means the AfterSelect handler needs no separate table of
            // topics.
            node.Tag = text;
        }

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.txtTopic = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(180, 360);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // txtTopic
            // 
            this.txtTopic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTopic.Multiline = true;
            this.txtTopic.Name = "txtTopic";
            this.txtTopic.ReadOnly = true;
            this.txtTopic.TabIndex = 1;
            // 
            // frmHelp
            // 
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.txtTopic);
            this.Controls.Add(this.treeView1);
            this.Name = "frmHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The cast relies on every node carrying a string Tag, which holds because AddTopic is
            // the only code that adds nodes.
            txtTopic.Text = (string)e.Node.Tag;
        }
    }
}
