// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves. It holds only the members that the program's forms use, on top of the plain Windows
// Forms controls: a button and a label show Values.Text (and Values.Image), a header group shows
// ValuesPrimary.Heading above its Panel, and the back colours of the
// common and normal states paint the background.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum LabelStyle
	{
		NormalPanel,
		TitleControl
	}

	public enum PaletteDrawBorders
	{
		All
	}

	public class PaletteBack
	{
		private readonly Control owner;
		private Color color1 = Color.Empty;

		public PaletteBack(Control owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// For the states that are always in force, Color1 paints the owner's background.
		/// </summary>
		public Color Color1
		{
			get { return color1; }
			set
			{
				color1 = value;
				if (owner != null) owner.BackColor = value;
			}
		}

		public Color Color2 { get; set; }
	}

	public class PaletteBorder
	{
		public PaletteDrawBorders DrawBorders { get; set; }
	}

	public class PaletteState
	{
		public PaletteState(Control owner)
		{
			Back = new PaletteBack(owner);
			Border = new PaletteBorder();
		}

		public PaletteBack Back { get; private set; }

		public PaletteBorder Border { get; private set; }
	}

	public class ImageStates
	{
		public Image ImageCheckedNormal { get; set; }

		public Image ImageCheckedPressed { get; set; }

		public Image ImageCheckedTracking { get; set; }
	}

	/// <summary>
	/// Text and image of a button or label, kept on the control itself.
	/// </summary>
	public class ContentValues
	{
		private readonly ButtonBase button;
		private readonly Label label;

		public ContentValues(ButtonBase button, Label label)
		{
			this.button = button;
			this.label = label;
			ImageStates = new ImageStates();
		}

		private Control Owner
		{
			get { return button != null ? (Control) button : label; }
		}

		public String Text
		{
			get { return Owner.Text; }
			set { Owner.Text = value; }
		}

		public String ExtraText { get; set; }

		public Image Image
		{
			get { return button != null ? button.Image : label.Image; }
			set
			{
				if (button != null) button.Image = value;
				else label.Image = value;
			}
		}

		public ImageStates ImageStates { get; private set; }
	}

	public class HeaderValues
	{
		private readonly Label header;

		public HeaderValues(Label header)
		{
			this.header = header;
		}

		public String Heading
		{
			get { return header.Text; }
			set { header.Text = value; }
		}

		public String Description { get; set; }

		public Image Image
		{
			get { return header.Image; }
			set { header.Image = value; }
		}
	}

	public class KryptonButton : Button, ISupportInitialize
	{
		public KryptonButton()
		{
			Values = new ContentValues(this, null);
			StateCommon = new PaletteState(this);
			StateNormal = new PaletteState(this);
			StatePressed = new PaletteState(null);
			StateTracking = new PaletteState(null);
			OverrideDefault = new PaletteState(null);
			OverrideFocus = new PaletteState(null);
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		public Int32 DirtyPaletteCounter { get; set; }

		public ContentValues Values { get; private set; }

		public PaletteState StateCommon { get; private set; }

		public PaletteState StateNormal { get; private set; }

		public PaletteState StatePressed { get; private set; }

		public PaletteState StateTracking { get; private set; }

		public PaletteState OverrideDefault { get; private set; }

		public PaletteState OverrideFocus { get; private set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class KryptonLabel : Label, ISupportInitialize
	{
		private LabelStyle labelStyle = LabelStyle.NormalPanel;

		public KryptonLabel()
		{
			Values = new ContentValues(null, this);
			AutoSize = true;
			BackColor = Color.Transparent;
		}

		public Int32 DirtyPaletteCounter { get; set; }

		public ContentValues Values { get; private set; }

		/// <summary>
		/// A title is shown bold and larger.
		/// </summary>
		public LabelStyle LabelStyle
		{
			get { return labelStyle; }
			set
			{
				labelStyle = value;
				Font = value == LabelStyle.TitleControl ? new Font(Font.FontFamily, 12f, FontStyle.Bold) : DefaultFont;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class KryptonGroupPanel : Panel, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A heading bar above a panel that holds the group's controls.
	/// </summary>
	public class KryptonHeaderGroup : Panel, ISupportInitialize
	{
		private readonly Label primary = new Label();
		private readonly Label secondary = new Label();

		public KryptonHeaderGroup()
		{
			Panel = new KryptonGroupPanel();
			Panel.Dock = DockStyle.Fill;
			primary.Dock = DockStyle.Top;
			primary.Height = 24;
			primary.Font = new Font(Font, FontStyle.Bold);
			primary.BackColor = Color.FromArgb(170, 209, 244);
			primary.ImageAlign = ContentAlignment.MiddleLeft;
			primary.TextAlign = ContentAlignment.MiddleLeft;
			primary.Padding = new Padding(20, 0, 0, 0);
			secondary.Dock = DockStyle.Bottom;
			Controls.Add(Panel);
			Controls.Add(secondary);
			Controls.Add(primary);
			ValuesPrimary = new HeaderValues(primary);
			ValuesSecondary = new HeaderValues(secondary);
			BorderStyle = BorderStyle.FixedSingle;
		}

		public Int32 DirtyPaletteCounter { get; set; }

		public KryptonGroupPanel Panel { get; private set; }

		public HeaderValues ValuesPrimary { get; private set; }

		public HeaderValues ValuesSecondary { get; private set; }

		public bool HeaderVisibleSecondary
		{
			get { return secondary.Visible; }
			set { secondary.Visible = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
