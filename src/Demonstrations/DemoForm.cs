/*
 * Base form for the demonstration windows, holding a Server configuration and helpers shared by
 * the derived forms. HideShowInforArea collapses the window to its minimum size and restores it
 * later, calling the virtual hooks so subclasses can relabel buttons and redo their layout.
 * AddFunctionToExpr and AddToExpression insert function templates into an expression text box and
 * select the arguments for typing. The channel helpers configure channels and list them in a
 * ListView whose sixth column holds the channel name. The drag helpers read that name back and
 * look it up in a server's children.
 */
namespace CyveDex.Demonstrations
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.Diagnostics;
	using CyveDex.Channels;

	public class DemoForm : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button cmdClose;

		// constants
		protected const int PANEL_TAB_WIDTH = 760;
		protected const int PANEL_TAB_HEIGHT = 480;

		/// <summary>
		/// Starts true. HideShowInforArea compares the requested state with this flag, so a
		/// repeated call with the same value does nothing.
		/// </summary>
		protected bool bDisplayInfo = true;
		/// <summary>
		/// The window state and size saved on collapse are put back on expand.
		/// </summary>
		protected FormWindowState previousWindowState;
		protected int iPreviousWidth = 0;
		protected int iPreviousHeight = 0;
		protected int iBeforePanelWidth = 0;
		protected int iBeforePanelHeight = 0;

		private System.Windows.Forms.ToolTip toolTip;
		protected System.Windows.Forms.TabControl tabControl;
		protected CyveDex.Server configuration;
	
		private System.ComponentModel.IContainer components;

		public DemoForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Create a configuration
			//

			configuration = new Server();
			// The children collection starts empty; configuration_ObjectSearch looks names up in
			// it.
			configuration.Children = new ObjectCollection();

		}										   

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DemoForm));
			this.cmdClose = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(656, 416);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(88, 24);
			this.cmdClose.TabIndex = 8;
			this.cmdClose.Text = "Close";
			this.toolTip.SetToolTip(this.cmdClose, "Close the demonstration");
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// tabControl
			// 
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(736, 400);
			this.tabControl.TabIndex = 9;
			// 
			// DemoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 451);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.tabControl,
                                                                          this.cmdClose});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DemoForm";
			this.Text = "DemoForm";
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			// close this form
			Close();
		}

		/// <summary>
		/// Copies both the position and the size of From onto To.
		/// </summary>
		protected static void MatchControlAspect(System.Windows.Forms.Control To, System.Windows.Forms.Control From)
		{
			To.SetBounds(From.Location.X, From.Location.Y, From.Width, From.Height);
		}

		/// <summary>
		/// Passes a null button, which only reaches UpdateInformationButtonLabels.
		/// </summary>
		protected void HideShowInforArea(Boolean showArea)
		{
			HideShowInforArea(showArea, null);
		}

		protected void HideShowInforArea(Boolean showArea, Button button)
		{
			// Acts only on a real change of state, so the saved size is not overwritten by a
			// second collapse.
			if (showArea != bDisplayInfo)
			{
				bDisplayInfo = showArea;
				if (!showArea)
				{
					UpdateInformationButtonLabels("Information >>", button);
					previousWindowState = WindowState;
					// Leaves the maximized state first, so the size saved next is the normal
					// window size.
					if(previousWindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal;
					iPreviousWidth = Width;
					iPreviousHeight = Height;
					// Shrinks the form to MinimumSize. The fixed tool-window border and the
					// missing maximize box then stop the user from resizing the collapsed form.
					Height = MinimumSize.Height;
					Width = MinimumSize.Width;
					FormBorderStyle = FormBorderStyle.FixedToolWindow;
					MaximizeBox = false;
				}
				else
				{
					UpdateInformationButtonLabels("Information <<", button);
					// Restores the sizing border before applying the saved size. Maximizing again
					// comes last, so the saved size becomes the size the window returns to.
					FormBorderStyle = FormBorderStyle.Sizable;
					MaximizeBox = true;
					Height = iPreviousHeight;
					Width = iPreviousWidth;
					if(previousWindowState == FormWindowState.Maximized) WindowState = previousWindowState;
					// Lets derived forms lay out their controls again for the restored size.
					Demo_Resize(null, null);
				}
			}
		}

		/// <summary>
		/// Empty here; derived forms override it to position their controls.
		/// </summary>
		protected virtual void Demo_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty here; derived forms override it to set the text of the given button.
		/// </summary>
		protected virtual void UpdateInformationButtonLabels(string label, Button button)
		{
		}

		/// <summary>
		/// Inserts a function template at the caret and selects its first argument so the user can
		/// type over it. If text was selected beforehand, that text fills the first argument and
		/// the second argument is selected instead. For example, with arguments "F(x,y)", initSel
		/// is 2 and the comma is at 3, so numChars is 1 and "x" is selected.
		/// </summary>
		protected void AddFunctionToExpr(string arguments, System.Windows.Forms.TextBox textBox)
		{
			int initSel;
			int numChars = 0;
			int curSel;
			string exprSel = "";

			if (textBox.SelectionLength > 0)
			{
				exprSel = textBox.SelectedText;
			}

			// find first arguement
			initSel = arguments.IndexOf("(") + 1;
			// initSel is 0 when there is no "(", because IndexOf returns -1; in that case no
			// argument is selected.
			if (initSel > 0)
			{
				// there is at least one comma
				if (arguments.IndexOf(",",initSel) > 0)
				{
					// A "[" before the next comma ends the argument there. For "F(a[b],c)",
					// initSel is 2, "[" is at 3 and the comma at 6, so only "a" is selected.
					if (arguments.IndexOf("[",initSel) < arguments.IndexOf(",",initSel) && arguments.IndexOf("[",initSel) != -1)
					{
						numChars = arguments.IndexOf("[",initSel) - initSel;
					}
					else
					{
						numChars = arguments.IndexOf(",",initSel) - initSel;
					}
				}
				else if (arguments.IndexOf(")",initSel) > 0)
				{
					// With no comma left, the argument runs up to the closing parenthesis.
					numChars = arguments.IndexOf(")",initSel) - initSel;
				}
			}

			// insert item into expression text box
			curSel = textBox.SelectionStart;
			AddToExpression(arguments, textBox);
			if (initSel != 0)
			{
				textBox.SelectionStart = initSel + curSel;
				textBox.SelectionLength = numChars;
				textBox.Select();
			}

			// exprSel is non-empty only when text was selected before the insert.
			if (exprSel != "")
			{
				// replace selected item in expr
				textBox.SelectedText = exprSel;

				// check if there are more arguments
				if (arguments.IndexOf(",",initSel) > 0)
				{
					// the first argument (numChars long) was replaced by exprSel
					curSel += exprSel.Length - numChars;
					// select to the next comma
					initSel = arguments.IndexOf(",",initSel) + 1;
					// there is at least one comma
					if (arguments.IndexOf(",",initSel) > 0)
					{
						if (arguments.IndexOf("[",initSel) < arguments.IndexOf(",",initSel) && arguments.IndexOf("[",initSel) != -1)
						{
							numChars = arguments.IndexOf("[",initSel) - initSel;
						}
						else
						{
							numChars = arguments.IndexOf(",",initSel) - initSel;
						}
					}
					else if (arguments.IndexOf(")",initSel) > 0)
					{
						numChars = arguments.IndexOf(")",initSel) - initSel;
					}

					// check new char is not a [
					if (arguments.Substring(initSel + numChars, 1) == "[")
					{
						numChars = arguments.IndexOf(")",initSel) - initSel;
					}
					// now select to next arg
					textBox.SelectionStart = initSel + curSel;
					textBox.SelectionLength = numChars;
					textBox.Select();
				}
			}
		}

		/// <summary>
		/// Replaces the current selection with item and focuses the box. Leading whitespace is
		/// dropped when inserting at the very start; TrimStart(null) trims every leading
		/// white-space character.
		/// </summary>
		protected void AddToExpression(string item, System.Windows.Forms.TextBox textBox)
		{
			// check that if start add space then THEN check for a previous space - if previous space then remove
			if (textBox.SelectionStart == 0 && item.StartsWith(" "))
			{
				item = item.TrimStart(null);
			}

			textBox.SelectedText = item;
			textBox.Focus();
		}

		/// <summary>
		/// Load the expression function cateogiries in the list box
		/// </summary>
		/// <param name="listBox">The list box to load the functions in</param>
		protected void LoadFunctiongroupList(ExpressionFunctions functions, System.Windows.Forms.ListBox listBox)
		{
			// clear list box
			listBox.Items.Clear();

			// initialise list box with All
			listBox.Items.Add("All");

			// get categories
			IEnumerator myEnumerator = functions.FunctionList.GetEnumerator();
			while (myEnumerator.MoveNext())
			{
				ExpressionFunction function = (ExpressionFunction) myEnumerator.Current;
				// find exact to category
				if (listBox.FindStringExact(function.Type) == -1)
				{
					listBox.Items.Add(function.Type);
				}
			}
		}

		/// <summary>
		/// User has selected an expression cateogiry so update the functions
		/// that are shown appropriately
		/// </summary>
		/// <param name="listFunctionGroup">The source ListBox containing the Category</param>
		/// <param name="listFunctions">The ListBox containing the Functions</param>
		protected void selectExprFunctionGroup(ExpressionFunctions functions, System.Windows.Forms.ListBox listFunctionGroup, System.Windows.Forms.ListBox listFunctions)
		{
			listFunctions.Items.Clear();
			
			// get the Functions
			IEnumerator myEnumerator = functions.FunctionList.GetEnumerator();
			ExpressionFunction currentFunction;

			// get the selected Group
			String currentGroup = listFunctionGroup.SelectedItem.ToString();
			// "All" matches every function whatever its Type.
			bool selectAny = currentGroup == "All";

			while (myEnumerator.MoveNext())
			{
				currentFunction = (ExpressionFunction) myEnumerator.Current;
				// add to the ListBox when its the current selected group or ANY group is selected
				if ((selectAny == true) || (currentFunction.Type == currentGroup))
				{
					// Adds the function objects themselves, so the list shows their ToString text.
					listFunctions.Items.Add(currentFunction);
				}
			}

			// set the ListBox of functions to the first item
			listFunctions.SelectedIndex = 0;
		}

		protected void configurePropertyGrid(System.Windows.Forms.PropertyGrid propertyGrid)
		{
			propertyGrid.ToolbarVisible = true;
			propertyGrid.HelpVisible = true;
		}

		/// <summary>
		/// Builds a six-column row: name, description, units, minimum, maximum and the channel's
		/// own Name. getSelectedListViewItem reads the name back from column 5. Minimum and maximum
		/// stay empty unless showMinMax is set, and a null channel still adds a row of empty cells.
		/// </summary>
		protected void AddChannelToChannelList(NumericChannel channel, System.Windows.Forms.ListView ListView, string name, bool showMinMax)
		{
			string[] items = new string[6];

			if (channel != null)
			{
				items[0] = name;
				items[1] = channel.Description;
				items[2] = channel.Units;
				if (showMinMax)
				{
					items[3] = channel.Minimum.ToString();
					items[4] = channel.Maximum.ToString();
				}
				items[5] = channel.Name;
			}

			//Add the list item to the list
			ListViewItem lstItem = new ListViewItem(items);
			ListView.Items.Add(lstItem);
		}

		/// <summary>
		/// Info channels fill only the name, description and column 5; units and range stay empty.
		/// </summary>
		protected void AddChannelToChannelList(InfoChannel channel, System.Windows.Forms.ListView ListView, string name)
		{
			string[] items = new string[6];

			if (channel != null)
			{
				items[0] = name;
				items[1] = channel.Description;
				items[5] = channel.Name;
			}

			//Add the list item to the list
			ListViewItem lstItem = new ListViewItem(items);
			ListView.Items.Add(lstItem);
		}

		protected void ConfigureChannelDetails(InfoChannel channel, string name, string description)
		{
			ConfigureChannelDetails(channel, name, description, null);
		}

		/// <summary>
		/// The name is only displayed in the list and is not stored on the channel. The row is
		/// added only when a ListView is given.
		/// </summary>
		protected void ConfigureChannelDetails(InfoChannel channel, string name, string description, ListView listViewControl)
		{
			// channel configuration
			channel.Description = description;

			if (listViewControl != null)
			{
				// add item to the view control
				AddChannelToChannelList(channel, listViewControl, name);
			}
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, double min, double max, string description, string units, int decimalPlaces)
		{
			ConfigureChannelDetails(channel, name, min, max, description, units, decimalPlaces, null);
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, double min, double max, string description, string units)
		{
			ConfigureChannelDetails(channel, name, min, max, description, units, null);
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, double min, double max, string description, string units, ListView listViewControl)
		{
			ConfigureChannelDetails(channel, name, min, max, description, units, 2, listViewControl);
		}

		/// <summary>
		/// The overloads chain down to the full version. Omitted decimal places default to 2, and
		/// overloads that take a range always show it.
		/// </summary>
		protected void ConfigureChannelDetails(NumericChannel channel, string name, double min, double max, string description, string units, int decimalPlaces, ListView listViewControl)
		{
			ConfigureChannelDetails(channel, name, min, max, description, units, decimalPlaces, listViewControl, true);
		}

		/// <summary>
		/// Without a range, the channel gets 0 and 0, empty units, 0 decimals, and its minimum and
		/// maximum are hidden in the list.
		/// </summary>
		protected void ConfigureChannelDetails(NumericChannel channel, string name, string description)
		{
			ConfigureChannelDetails(channel, name, 0.0, 0.0, description, "", 0, null, false);
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, string description, ListView listViewControl)
		{
			ConfigureChannelDetails(channel, name, 0.0, 0.0, description, "", 0, listViewControl, false);
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, double min, double max, string description, string units, int decimalPlaces, ListView listViewControl, bool showMinMax)
		{
			// channel configuration
			channel.Maximum = max;
			channel.Minimum = min;
			channel.Description = description;
			channel.Units = units;
			// Every numeric channel is set to format "N" with the given number of decimal digits.
			channel.Format = "N";
			channel.DecimalDigits = decimalPlaces;

			if (listViewControl != null)
			{
				// add item to the view control
				AddChannelToChannelList(channel, listViewControl, name, showMinMax);
			}
		}

		/// <summary>
		/// Treats the dragged data as a string holding an object name and reports whether server's
		/// children contain an object by that name.
		/// </summary>
		protected bool isValidChannel(CyveDex.Server server, System.Windows.Forms.DragEventArgs arguments)
		{
			return (server.Children.GetObject(arguments.Data.GetData("System.String", false).ToString()) == null)?false:true;
		}

		/// <summary>
		/// Returns column 5 (the channel name) of the first selected row, or "" when nothing is
		/// selected.
		/// </summary>
		protected string getSelectedListViewItem(ListView listViewControl)
		{
			// returns the control name
			IEnumerator myEnumerator;
			ListViewItem itemSelected;
			string sel = "";

			if (listViewControl.SelectedItems.Count > 0)
			{
				myEnumerator = listViewControl.SelectedItems.GetEnumerator();
				myEnumerator.MoveNext();
				itemSelected = (ListViewItem) myEnumerator.Current;
				sel = itemSelected.SubItems[5].Text;
			}
	
			return sel;
		}

		/// <summary>
		/// Wraps the name of the row under the mouse for dragging. It is an empty string when no
		/// row is under the pointer.
		/// </summary>
		protected DataObject getSelectedListViewItem(ListView listViewControl, System.Windows.Forms.MouseEventArgs e)
		{
			ListViewItem item;
			string itemName = "";

			item = listViewControl.GetItemAt(e.X, e.Y);
			if (item != null)
			{
				itemName = item.SubItems[5].Text;
			}
			
			return new DataObject(itemName);
		}

		protected void setBorderStyle(object sender, CyveDex.Controls.Control control)
		{
			RadioButton rdioButton = (RadioButton) sender;
			// Only the checked radio button acts, so the event raised for the button being
			// unchecked does not override the choice. Text with no matching case leaves the style
			// unchanged.
			if (rdioButton.Checked)
			{
				switch (rdioButton.Text)
				{
					case "None":
						control.BorderStyle = CyveDex.Controls.BorderStyles.None;
						break;
					case "Flat":
						control.BorderStyle = CyveDex.Controls.BorderStyles.Flat;
						break;
					case "Raised":
						control.BorderStyle = CyveDex.Controls.BorderStyles.Raised;
						break;
					case "Indented":
						control.BorderStyle = CyveDex.Controls.BorderStyles.Indented;
						break;
					case "Edit Box":
						control.BorderStyle = CyveDex.Controls.BorderStyles.EditBox;
						break;
					case "Shaded":
						control.BorderStyle = CyveDex.Controls.BorderStyles.Shaded;
						break;
					case "Shaded with Inset":
						control.BorderStyle = CyveDex.Controls.BorderStyles.ShadedWithInset;
						break;
					case "Rounded":
						control.BorderStyle = CyveDex.Controls.BorderStyles.Rounded;
						break;
					case "Rounded with Inset":
						control.BorderStyle = CyveDex.Controls.BorderStyles.RoundedWithInset;
						break;
				}
			}
		}

		protected void setShape(object sender, CyveDex.Controls.Control control)
		{
			RadioButton rdioButton = (RadioButton) sender;
			if (rdioButton.Checked)
			{
				switch (rdioButton.Text)
				{
					case "Ellipse":
						control.Shape = CyveDex.Controls.Shapes.Ellipse;
						break;
					case "Rectangle":
						control.Shape = CyveDex.Controls.Shapes.Rectangle;
						break;
					case "Rounded Rectangle":
						// "Rounded Rectangle" maps to Shapes.Rounded.
						control.Shape = CyveDex.Controls.Shapes.Rounded;
						break;
				}
			}
		}

		/// <summary>
		/// Enable or disable threshold flashing
		/// </summary>
		/// <param name="enable">True to enable the flashing, False to disable it</param>
		/// <param name="scale">The scale to alter the setting for</param>
		protected void enableThresholds(bool enable, CyveDex.Controls.Scale scale)
		{
			// Applies the same Enabled value to every threshold of the scale.
			IEnumerator myEnumerator = scale.Thresholds.GetEnumerator();
			while (myEnumerator.MoveNext())
			{
				CyveDex.Controls.Threshold threshold = (CyveDex.Controls.Threshold) myEnumerator.Current;
				threshold.Enabled = enable;
			}
		}

		/// <summary>
		/// Launch notepad or similar to access a text file
		/// </summary>
		/// <param name="appName">The name of the application to launch</param>
		/// <param name="fileName">The name of the file or file and path</param>
		protected void launchApp(string appName, string fileName)
		{
			// Passes the file name as the command-line arguments. Any failure to start is caught
			// and reported in a message box instead of propagating.
			try
			{
				Process myProcess = new Process();
			
				myProcess.StartInfo.FileName = appName;
				myProcess.StartInfo.Arguments = fileName;
				myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				myProcess.Start();
			}
			catch (Exception)
			{
				MessageBox.Show("Failure to load notepad", "View Text Log in Notepad");
			}
		}

		/// <summary>
		/// Generate a random username and output it to a labelled channel
		/// </summary>
		/// <returns>The username as a string</returns>
		protected string getRandomUser(Random random, CyveDex.Logic.Channels.TextVariable textVariable)
		{
			String username = "";
			if (random != null)
			{
				// Next(1, 11) returns a value from 1 to 10, and each value maps to one name. With
				// a null random the result is "" and the text variable is left untouched.
				switch (random.Next(1, 11))
				{
					case 1:
						username = "Alex";
						break;
					case 2:
						username = "Blake";
						break;
					case 3:
						username = "Casey";
						break;
					case 4:
						username = "Dana";
						break;
					case 5:
						username = "Eden";
						break;
					case 6:
						username = "Frankie";
						break;
					case 7:
						username = "Glen";
						break;
					case 8:
						username = "Harper";
						break;
					case 9:
						username = "Indy";
						break;
					case 10:
						username = "Jordan";
						break;
				}

				if (textVariable != null)
				{
					// The text variable is optional; when given, it receives the chosen name.
					textVariable.Value = new Values.Text(username);
				}
			}

			return username;
		}

		protected Object configuration_ObjectSearch(string ObjectName)
		{
			// Looks the name up in this form's own configuration; isValidChannel searches whatever
			// server it is passed instead.
			return configuration.Children.GetObject(ObjectName);
		}
	}
}
