/*
 * Hosts two filtration editors, an edit box and a track bar, both docked to fill the control, and
 * shows only one at a time. The edit box is active after construction. Most properties forward to
 * the active editor, but Values and Min always go to the track bar. Setting ControlType to Listed
 * activates the track bar, and any other value activates the edit box. Outside subscribers are
 * recorded privately so they move with each switch.
 */
using CommonControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace APC2kAlwDevicePlugin
{
	public class FiltrationControl : UserControl, IFiltrationControl
	{
		private IContainer components;

		private FiltrationEditBoxControl textBox = new FiltrationEditBoxControl();

		private FiltrationTrackBarControl trackBar = new FiltrationTrackBarControl();

		/// <summary>
		/// Null until the end of the constructor, and every forwarding property dereferences it.
		/// </summary>
		private IFiltrationControl currentControl = null;

		[Localizable(false)]
		[Category("Customize")]
		public string[] Values
		{
			get
			{
				return this.trackBar.Values;
			}
			set
			{
				this.trackBar.Values = value;
			}
		}

		public object Tag
		{
			get
			{
				return this.currentControl.Tag;
			}
			set
			{
				this.currentControl.Tag = value;
			}
		}

		public byte Filtration
		{
			get
			{
				return this.currentControl.Filtration;
			}
			set
			{
				this.currentControl.Filtration = value;
			}
		}

		public bool IsChanged
		{
			set
			{
				this.currentControl.IsChanged = value;
			}
		}

		public bool IsNotValid
		{
			set
			{
				this.currentControl.IsNotValid = value;
			}
		}

		[Category("Customize")]
		public FiltrationControlType ControlType
		{
			get
			{
				return this.currentControl.ControlType;
			}
			set
			{
				// Setting the type already in use does nothing, so handlers are not detached and
				// reattached needlessly.
				if (value != this.ControlType)
				{
					this.ChangeControlType(value);
				}
			}
		}

		[Category("Customize"), Localizable(true)]
		public string QuicklyLabel
		{
			get
			{
				return this.currentControl.QuicklyLabel;
			}
			set
			{
				this.currentControl.QuicklyLabel = value;
			}
		}

		[Localizable(true), Category("Customize")]
		public string PreciselyLabel
		{
			get
			{
				return this.currentControl.PreciselyLabel;
			}
			set
			{
				this.currentControl.PreciselyLabel = value;
			}
		}

		[Category("Customize"), Localizable(false)]
		public int Min
		{
			get
			{
				return this.trackBar.Min;
			}
			set
			{
				this.trackBar.Min = value;
			}
		}

        public FiltrationControl()
        {
            this.InitializeComponent();
            // Both children share the same area, so the track bar starts hidden and only the edit
            // box shows.
            this.SuspendLayout();
            this.trackBar.Visible = false;
            this.trackBar.Dock = DockStyle.Fill;
            this.textBox.Dock = DockStyle.Fill;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.trackBar);
            this.ResumeLayout(false);
            this.currentControl = this.textBox;
        }

		private void ChangeControlType(FiltrationControlType value)
		{
			// Detaches all recorded subscribers from the old editor at once, then attaches them to
			// the new one, so outside handlers follow the switch.
			this.currentControl.FiltrationChange -= this.filtrationChange;
			((UserControl)this.currentControl).Visible = false;
			// Only Listed picks the track bar; every other type falls back to the edit box.
			this.currentControl = (value == FiltrationControlType.Listed) ? (IFiltrationControl)this.trackBar : this.textBox;
			this.currentControl.FiltrationChange += this.filtrationChange;
			((UserControl)this.currentControl).Visible = true;
		}

		/// <summary>
		/// Holds every outside subscriber so ChangeControlType can move them between editors.
		/// </summary>
		private event EventHandler<ObjectEventArgs> filtrationChange;

		public event EventHandler<ObjectEventArgs> FiltrationChange
		{
			add
			{
				this.filtrationChange = (EventHandler<ObjectEventArgs>)Delegate.Combine(this.filtrationChange, value);
				// Attaches only to the active editor; the recorded copy covers later switches.
				this.currentControl.FiltrationChange += value;
			}
			remove
			{
				this.filtrationChange = (EventHandler<ObjectEventArgs>)Delegate.Remove(this.filtrationChange, value);
				this.currentControl.FiltrationChange -= value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this branch finds it null.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Name = "FiltrationControl";
			base.Size = new System.Drawing.Size(275, 62);
			base.ResumeLayout(false);
		}
	}
}
