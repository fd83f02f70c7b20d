/*
 * Draws a five-column summary grid directly onto the control's surface and lets the user select
 * one row by clicking. The five public LIST fields are parallel columns indexed by row, and
 * ComponentName's element count alone sets how many rows exist. repaint() redraws every visible
 * row from top_index and clears the surface first only when the selection, the scroll position or
 * the not_valid flag has changed; repaint(idx) redraws one row in place. The Paint event and the
 * scroll bar both lead to repaint(). A mouse click changes current_index and redraws only the old
 * and the new selected row. Rows are 20 pixels high and start at y 21, just below the header
 * image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace spiritxml
{
	public class gridControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.VScrollBar GridScrollBar;
		/// <summary>
		/// Shows the header image across the top 21 pixels, which is why the first row is drawn at
		/// y 21.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.Container components = null;
		
		private Graphics pg = null;
		/// <summary>
		/// Row count comes from ComponentName alone, so every drawn row also reads the other four
		/// lists at the same index; each list needs at least as many entries as ComponentName.
		/// </summary>
		public LIST ComponentName;	// 1. Summary Grid
		public LIST ComponentFileName;	// 2. Summary Grid
		public LIST ComponentBaseAddress;	// 3. Summary Grid
		public LIST ComponentGroupPrefix;	// 4. Summary Grid
		public LIST ComponentExcluded;	// 5. Summary Grid

		/// <summary>
		/// Nonzero makes the next repaint() clear the whole surface even if neither the selection
		/// nor the scroll position changed; repaint() resets it to 0 after clearing.
		/// </summary>
		public int not_valid	= 1;

		/// <summary>
		/// Index of the first visible row, kept equal to the scroll bar's Value.
		/// </summary>
		public int top_index	= 0;
		public int old_top_index	= 0;
		/// <summary>
		/// Selected row index, or -1 when nothing is selected.
		/// </summary>
		public int current_index	= -1;
		/// <summary>
		/// The old_ pair records the selection and top row as of the last full clear, so repaint()
		/// can tell whether stale pixels must be wiped.
		/// </summary>
		public int old_current_index	= -1;



		public gridControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ComponentName	= new LIST();	// 1. Summary Grid
			ComponentFileName	= new LIST();	// 2. Summary Grid
			ComponentBaseAddress	= new LIST();	// 3. Summary Grid
			ComponentGroupPrefix	= new LIST();	// 4. Summary Grid
			ComponentExcluded	= new LIST();	// 5. Summary Grid

			top_index	= 0;
			current_index	= -1;
			old_top_index	= 0;
			old_current_index	= -1;

			not_valid	= 1;

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    if( disposing )
		    {
		        if (components != null) 
		        {
		            components.Dispose();
		        }
		    }
		    base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(gridControl));
			this.GridScrollBar = new System.Windows.Forms.VScrollBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// GridScrollBar
			// 
			this.GridScrollBar.Enabled = false;
			this.GridScrollBar.LargeChange = 1;
			this.GridScrollBar.Location = new System.Drawing.Point(592, 0);
			this.GridScrollBar.Maximum = 0;
			this.GridScrollBar.Name = "GridScrollBar";
			this.GridScrollBar.Size = new System.Drawing.Size(16, 224);
			this.GridScrollBar.TabIndex = 0;
			this.GridScrollBar.ValueChanged += new System.EventHandler(this.GridScrollBar_ValueChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(591, 21);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// gridControl
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.GridScrollBar);
			this.Name = "gridControl";
			this.Size = new System.Drawing.Size(608, 224);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDown);
			this.ResumeLayout(false);

		}
		#endregion

		private void gridControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.repaint();

		}

		
		/// <summary>
		/// Redraws only row idx at its on-screen position, filling its band first so the previous
		/// look is erased; callers pass only rows inside the ten visible slots, since nothing here
		/// checks the range.
		/// </summary>
		public void repaint( int idx )
		{	
			pg = this.CreateGraphics();

			Pen grayPen	= new Pen(System.Drawing.Color.LightGray);
			SolidBrush grayBrush	= new SolidBrush(Color.Gray);
			SolidBrush blackBrush	= new SolidBrush(Color.Black);
			SolidBrush whiteBrush	= new SolidBrush(Color.White);

			Font drawFont = new Font("Arial", 8);
			StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);

			float y;
			// For example, idx 5 with top_index 3 gives y = 2 * 20 + 21 = 61, and the band is
			// filled from 62 to 80.
			y = (idx - top_index) * 20 + 21;

			if (idx == current_index)
			{
				int y20;

				// HIGHLIGHT REGION
				y20	= (int)(y + 1);
				// The dark blue band spans x 1 to 589, inside the black side borders that
				// repaint() draws at x 0 and 590.
				pg.FillRectangle(System.Drawing.Brushes.DarkBlue, 1, y20, 589, 19);

				float topY, topX;

				topY = y;
				topX = 17 + y;

				//1.
				RectangleF ComponentNameRect = new RectangleF (5, topY + 3, 170, topX);
				pg.DrawString (ComponentName.Element(idx), drawFont, whiteBrush, ComponentNameRect, drawFormat);

				//2.
				RectangleF ComponentFileNameRect = new RectangleF (185, topY + 3, 110, topX);
				pg.DrawString (ComponentFileName.Element(idx), drawFont, whiteBrush, ComponentFileNameRect, drawFormat);

				//3.
				RectangleF ComponentBaseAddressRect = new RectangleF (305, topY + 3, 90, topX);
				pg.DrawString (ComponentBaseAddress.Element(idx), drawFont, whiteBrush, ComponentBaseAddressRect, drawFormat);

				//4.
				RectangleF ComponentGroupPrefixRect = new RectangleF (405, topY + 3, 90, topX);
				pg.DrawString (ComponentGroupPrefix.Element(idx), drawFont, whiteBrush, ComponentGroupPrefixRect, drawFormat);

				//5.
				RectangleF ComponentExcludedRect = new RectangleF (505, topY + 3, 80, topX);
				pg.DrawString (ComponentExcluded.Element(idx), drawFont, whiteBrush, ComponentExcludedRect, drawFormat);

			}
			else
			{
				int y20;

				// HIGHLIGHT REGION
				y20	= (int)(y + 1);
				// A white fill is needed here because this row may have just lost the highlight,
				// and no full clear happens on this path.
				pg.FillRectangle(System.Drawing.Brushes.White, 1, y20, 589, 19);

				float topY, topX;

				topY = y;
				topX = 17 + y;

				//1.
				RectangleF ComponentNameRect = new RectangleF (5, topY + 3, 170, topX);
				string valid_selection = ComponentName.Element(idx);
				// Rows whose Excluded column is exactly "Yes" under string.Compare are drawn in
				// gray and all others in black; the selected branch ignores this and draws every
				// column in white.
				if (string.Compare(ComponentExcluded.Element(idx), "Yes") == 0)
				{
					pg.DrawString(valid_selection, drawFont, grayBrush, ComponentNameRect, drawFormat);
				}
				else
				{
					pg.DrawString(valid_selection, drawFont, blackBrush, ComponentNameRect, drawFormat);
				}

				//2.
				RectangleF ComponentFileNameRect = new RectangleF (185, topY + 3, 110, topX);
				valid_selection = ComponentFileName.Element(idx);
				if (string.Compare(ComponentExcluded.Element(idx), "Yes") == 0)
				{
					pg.DrawString(valid_selection, drawFont, grayBrush, ComponentFileNameRect, drawFormat);
				}
				else
				{
					pg.DrawString(valid_selection, drawFont, blackBrush, ComponentFileNameRect, drawFormat);
				}

				//3.
				RectangleF ComponentBaseAddressRect = new RectangleF (305, topY + 3, 90, topX);
				valid_selection = ComponentBaseAddress.Element(idx);
				if (string.Compare(ComponentExcluded.Element(idx), "Yes") == 0)
				{
					pg.DrawString(valid_selection, drawFont, grayBrush, ComponentBaseAddressRect, drawFormat);
				}
				else
				{
					pg.DrawString(valid_selection, drawFont, blackBrush, ComponentBaseAddressRect, drawFormat);
				}

				//4.
				RectangleF ComponentGroupPrefixRect = new RectangleF (405, topY + 3, 90, topX);
				valid_selection = ComponentGroupPrefix.Element(idx);
				if (string.Compare(ComponentExcluded.Element(idx), "Yes") == 0)
				{
					pg.DrawString(valid_selection, drawFont, grayBrush, ComponentGroupPrefixRect, drawFormat);
				}
				else
				{
					pg.DrawString(valid_selection, drawFont, blackBrush, ComponentGroupPrefixRect, drawFormat);
				}

				//5.
				RectangleF ComponentExcludedRect = new RectangleF (505, topY + 3, 80, topX);
				valid_selection = ComponentExcluded.Element(idx);
				if (string.Compare(ComponentExcluded.Element(idx), "Yes") == 0)
				{
					pg.DrawString(valid_selection, drawFont, grayBrush, ComponentExcludedRect, drawFormat);
				}
				else
				{
					pg.DrawString(valid_selection, drawFont, blackBrush, ComponentExcludedRect, drawFormat);
				}
			}

			// vertical bar lines
			int y20_2, y20_3;
			// The dividers at x 180, 300, 400 and 500 fall 5 pixels left of each text rectangle,
			// which starts at 185, 305, 405 and 505.
			y20_2	= (int)(y + 1);
			y20_3	= (int)(y + 19);
			pg.DrawLine( grayPen,  180, y20_2,  180, y20_3);
			pg.DrawLine( grayPen,  300, y20_2,  300, y20_3);
			pg.DrawLine( grayPen,  400, y20_2,  400, y20_3);
			pg.DrawLine( grayPen,  500, y20_2,  500, y20_3);

			// Every pen, brush, font and format is built on each call and released here, so no
			// drawing object outlives one repaint.
			grayPen.Dispose();
			grayBrush.Dispose();
			blackBrush.Dispose();
			whiteBrush.Dispose();
			drawFont.Dispose();
			drawFormat.Dispose();
			if (pg != null)
			{
				pg.Dispose();
			}


		}


		
		/// <summary>
		/// Runs in three steps: it first resizes the scroll bar to the row count, then clears the
		/// surface only if something has changed, and then draws up to 11 rows with dividers, side
		/// borders and separators.
		/// </summary>
		public void repaint( )
		{
			int i;
			Pen blackPen	= new Pen(System.Drawing.Color.Black);
			Pen grayPen	= new Pen(System.Drawing.Color.LightGray);
			SolidBrush grayBrush	= new SolidBrush(Color.Gray);
			SolidBrush blackBrush	= new SolidBrush(Color.Black);
			SolidBrush whiteBrush	= new SolidBrush(Color.White);

			// With no rows the scroll state is reset, so the selection cannot point past an empty
			// list.
			if (ComponentName.element_count == 0)
			{
				top_index = 0;
				current_index = -1;
			}
			// The scroll range is set so that the last ten rows can fill the view; with 25 rows
			// Maximum is 15, and with LargeChange 1 the Value can reach 15, showing rows 15 to 24.
			if (ComponentName.element_count > 10)
			{
				GridScrollBar.Enabled = true;
				GridScrollBar.Minimum = 0;
				GridScrollBar.Maximum = ComponentName.element_count - 10;
			}
			else
			{
				GridScrollBar.Enabled = false;
				// Every row fits, so the view goes back to the top; a position left from a longer
				// list would hide the first rows.
				top_index = 0;
				GridScrollBar.Value = 0;
			}

			// A new Graphics is created for each call and disposed at the end, so the pg field
			// holds nothing valid between calls.
			pg = this.CreateGraphics();

			// Clearing only on change keeps a plain repaint from flicker. Unselected rows are not
			// filled in the loop below, so they rely on this clear to remove an old highlight.
			if (	(old_current_index != current_index)
				||	(old_top_index != top_index) 
				||  (not_valid != 0) )
			{
				pg.Clear(System.Drawing.Color.White);
				old_current_index = current_index;
				old_top_index = top_index;
				not_valid = 0;
			}


			Font drawFont = new Font("Arial", 8);
			StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);

			// ****** DEVICE STUFF
			int y;
			y = 21;
			// Eleven slots are tried: with a 224-pixel-high control the eleventh row starts at y
			// 221, so only its top edge shows. The break stops the loop at the end of a short
			// list.
			for (i=top_index; i<(top_index + 11); i++)
			{
				if (i >= ComponentName.element_count)
				{
					break;
				}

				if (i == current_index)
				{
					int y20;

					// HIGHLIGHT REGION
					y20	= y + 1;
					pg.FillRectangle(System.Drawing.Brushes.DarkBlue, 1, y20, 589, 19);

					float topY, topX;

					topY = y;
					topX = 17 + y;

					//1.
					RectangleF ComponentNameRect = new RectangleF (5, topY + 3, 170, topX);
					pg.DrawString (ComponentName.Element(i), drawFont, whiteBrush, ComponentNameRect, drawFormat);

					//2.
					RectangleF ComponentFileNameRect = new RectangleF (185, topY + 3, 110, topX);
					pg.DrawString (ComponentFileName.Element(i), drawFont, whiteBrush, ComponentFileNameRect, drawFormat);

					//3.
					RectangleF ComponentBaseAddressRect = new RectangleF (305, topY + 3, 90, topX);
					pg.DrawString (ComponentBaseAddress.Element(i), drawFont, whiteBrush, ComponentBaseAddressRect, drawFormat);

					//4.
					RectangleF ComponentGroupPrefixRect = new RectangleF (405, topY + 3, 90, topX);
					pg.DrawString (ComponentGroupPrefix.Element(i), drawFont, whiteBrush, ComponentGroupPrefixRect, drawFormat);

					//5.
					RectangleF ComponentExcludedRect = new RectangleF (505, topY + 3, 80, topX);
					pg.DrawString (ComponentExcluded.Element(i), drawFont, whiteBrush, ComponentExcludedRect, drawFormat);

				}
				else
				{
					float topY, topX;

					topY = y;
					topX = 17 + y;

					//1.
					RectangleF ComponentNameRect = new RectangleF (5, topY + 3, 170, topX);
					string valid_selection = ComponentName.Element(i);
					if (string.Compare(ComponentExcluded.Element(i), "Yes") == 0)
					{
						pg.DrawString(valid_selection, drawFont, grayBrush, ComponentNameRect, drawFormat);
					}
					else
					{
						pg.DrawString(valid_selection, drawFont, blackBrush, ComponentNameRect, drawFormat);
					}

					//2.
					RectangleF ComponentFileNameRect = new RectangleF (185, topY + 3, 110, topX);
					valid_selection = ComponentFileName.Element(i);
					if (string.Compare(ComponentExcluded.Element(i), "Yes") == 0)
					{
						pg.DrawString(valid_selection, drawFont, grayBrush, ComponentFileNameRect, drawFormat);
					}
					else
					{
						pg.DrawString(valid_selection, drawFont, blackBrush, ComponentFileNameRect, drawFormat);
					}

					//3.
					RectangleF ComponentBaseAddressRect = new RectangleF (305, topY + 3, 90, topX);
					valid_selection = ComponentBaseAddress.Element(i);
					if (string.Compare(ComponentExcluded.Element(i), "Yes") == 0)
					{
						pg.DrawString(valid_selection, drawFont, grayBrush, ComponentBaseAddressRect, drawFormat);
					}
					else
					{
						pg.DrawString(valid_selection, drawFont, blackBrush, ComponentBaseAddressRect, drawFormat);
					}

					//4.
					RectangleF ComponentGroupPrefixRect = new RectangleF (405, topY + 3, 90, topX);
					valid_selection = ComponentGroupPrefix.Element(i);
					if (string.Compare(ComponentExcluded.Element(i), "Yes") == 0)
					{
						pg.DrawString(valid_selection, drawFont, grayBrush, ComponentGroupPrefixRect, drawFormat);
					}
					else
					{
						pg.DrawString(valid_selection, drawFont, blackBrush, ComponentGroupPrefixRect, drawFormat);
					}

					//5.
					RectangleF ComponentExcludedRect = new RectangleF (505, topY + 3, 80, topX);
					valid_selection = ComponentExcluded.Element(i);
					if (string.Compare(ComponentExcluded.Element(i), "Yes") == 0)
					{
						pg.DrawString(valid_selection, drawFont, grayBrush, ComponentExcludedRect, drawFormat);
					}
					else
					{
						pg.DrawString(valid_selection, drawFont, blackBrush, ComponentExcludedRect, drawFormat);
					}
				}

				// vertical bar lines
				int y20_2, y20_3;
				y20_2	= y + 1;
				y20_3	= y + 19;
				pg.DrawLine( grayPen,  180, y20_2,  180, y20_3);
				pg.DrawLine( grayPen,  300, y20_2,  300, y20_3);
				pg.DrawLine( grayPen,  400, y20_2,  400, y20_3);
				pg.DrawLine( grayPen,  500, y20_2,  500, y20_3);

				// border
				int y19, y17;
				// Each row's side borders run from its top y to y + 20, so consecutive rows join
				// into one continuous black frame.
				y19	= y + 20;
				y17	= y;


				// left vertical border	
				pg.DrawLine( blackPen,  0, y17,  0, y19);

				// right vertical border	
				pg.DrawLine( blackPen,  590, y17,  590, y19);

				y += 20;
				
				// bottom border for last device
				if (i == (ComponentName.element_count - 1))
				{
					int yy;
					yy = y;
					pg.DrawLine( blackPen,  1, yy,  589, yy);
				}
				else
				{
					int yy;
					yy = y;
					pg.DrawLine( grayPen,  1, yy,  589, yy);
				}

			}
			blackPen.Dispose();
			grayPen.Dispose();
			grayBrush.Dispose();
			blackBrush.Dispose();
			whiteBrush.Dispose();
			drawFont.Dispose();
			drawFormat.Dispose();
			if (pg != null)
			{
				pg.Dispose();
			}

		}

		/// <summary>
		/// Hit-tests a click against the visible rows, moves the selection and redraws only the
		/// rows whose look changed, so no full clear is needed.
		/// </summary>
		private void gridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (ComponentName.element_count == 0)
			{
				return;
			}
			int x,y;
			int i;
			int idx_save;


			x = e.X;
			y = e.Y;

			// ****** DEVICE STUFF
			
			if (ComponentName.element_count > 10)
			{
				// Only ten rows count as clickable, which excludes the partly visible eleventh
				// slot that repaint() draws.
				i = 10;
			}
			else
			{
				i = ComponentName.element_count;
			}
			// The clickable height covers i rows below the header; with 4 rows, y may run from 22
			// to 101.
			if ((x >= 1) && (x <= 589) && (y >= 22) && (y <= ((i * 20) + 21)))
			{
				idx_save = current_index;
				// For example, y 65 with top_index 3 gives (65 - 22) / 20 = 2, so row 5 is
				// selected; integer division maps each 20-pixel band to one row.
				current_index = ((y - 22)/20) + top_index;

				// The old row is redrawn only if it lies in one of the ten visible slots; this
				// also skips -1, so no off-screen or missing row is drawn.
				if ((idx_save >= top_index) && (idx_save <= (top_index + 9)))
				{
					repaint(idx_save);
				}
				repaint(current_index);
				
			}
			else
			{
				// A click outside the rows clears the selection and removes the old highlight.
				idx_save = current_index;
				current_index = -1;
				if ((idx_save >= top_index) && (idx_save <= (top_index + 9)))
				{
					repaint(idx_save);
				}
			}
		}


		/// <summary>
		/// Moving the scroll bar shifts the first visible row and forces a full clear, since every
		/// slot now shows a different row.
		/// </summary>
		private void GridScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			top_index = GridScrollBar.Value;
			not_valid = 1;
			repaint();
		}

	}

}
