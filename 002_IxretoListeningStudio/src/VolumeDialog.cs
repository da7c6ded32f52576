/*
 * A borderless popup, kept out of the taskbar, holding a vertical 0–100 track bar that sets
 * FormMain.theInstance_.SoundVolume while dragged and reads it on load. When it loses activation,
 * it asks its owner, which is cast to ScreenForm, to close it through BeginInvoke.
 */
using System;
using System.Runtime.ExceptionServices;

using Ixreto;

namespace Ixreto.ListeningStudio
{
	public class VolumeDialog : System.Windows.Forms.Form
	{
		System.Windows.Forms.Form f_;
		private System.ComponentModel.Container components=null;
		internal System.Windows.Forms.TrackBar tbVolume;

		public VolumeDialog(System.Windows.Forms.Form f)
		{
			bool success = false;
			try
			{
				InitializeComponent();
				f_ = f;
				success = true;
			}
			finally
			{
				// If InitializeComponent throws, the partly built form is disposed before the
				// exception leaves the constructor.
				if (!success)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// This hides Form.Dispose() and only releases the designer components; the override below
		/// calls it before base disposal.
		/// </summary>
		new private void Dispose()
		{
			if(components != null)
				components.Dispose();
		}
		private void InitializeComponent()
		{
			System.Windows.Forms.TrackBar trackBar1 = new System.Windows.Forms.TrackBar();
			this.tbVolume = trackBar1;
			((System.ComponentModel.ISupportInitialize)(trackBar1)).BeginInit();
			this.SuspendLayout();

			this.tbVolume.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbVolume.LargeChange = 20;
			System.Drawing.SizeF sizeF1;
			System.Drawing.Size size2;
			System.Drawing.Point point1 = new System.Drawing.Point(0, 0);
			this.tbVolume.Location = point1;
			this.tbVolume.Maximum = 100;
			this.tbVolume.Name = "tbVolume";
			this.tbVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
			System.Drawing.Size size3 = new System.Drawing.Size(33, 217);
			this.tbVolume.Size = size3;
			this.tbVolume.TabIndex = 0;
			this.tbVolume.TickFrequency = 10;
			this.tbVolume.Scroll += new System.EventHandler(this.tbVolume_Scroll);
			sizeF1 = new System.Drawing.SizeF(6, 12);
			this.AutoScaleDimensions = sizeF1;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			size2 = new System.Drawing.Size(33, 217);
			this.ClientSize = size2;
			this.ControlBox = false;
			this.Controls.Add(this.tbVolume);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "VolumeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			base.Text = "Vol";
			this.Deactivate += new System.EventHandler(this.VolumeDialog_Deactivate);
			this.Load += new System.EventHandler(this.VolumeDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void VolumeDialog_Deactivate(object sender, System.EventArgs e)
		{
			this.BeginInvoke(new global::InvokeVVDelegate(((ScreenForm)f_).CloseVolumeDialog));
		}

		
		private void tbVolume_Scroll(object sender, System.EventArgs e)
		{
			FormMain.theInstance_.SoundVolume = tbVolume.Value;
		}

		private void VolumeDialog_Load(object sender, System.EventArgs e)
		{
			this.Size = new System.Drawing.Size(33, 217);
			tbVolume.Value = FormMain.theInstance_.SoundVolume;
		}

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
