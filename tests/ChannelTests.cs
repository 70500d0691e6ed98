/*
 * Tests DemoForm's channel helpers from a derived form, as the demos use them. Channels are put
 * into the inherited configuration so that name lookups find them. Rows go into one details
 * ListView and are read back as subitem texts. The selection and drag helpers are driven by
 * selecting rows or by synthetic mouse points inside the shown list.
 */
namespace CyveDex.Tests
{
	using System;
	using System.Windows.Forms;
	using CyveDex.Channels;
	using CyveDex.Demonstrations;
	using CyveDex.Logic.Channels;
	using Xunit;

	/// <summary>
	/// A derived demo window, as the demos are, reaching DemoForm's channel helpers.
	/// </summary>
	public class ChannelTests : DemoForm
	{
		private ListView listView = new ListView();

		public ChannelTests()
		{
			listView.View = View.Details;
			listView.Columns.Add("Name", 100, HorizontalAlignment.Left);
			Controls.Add(listView);
		}

		/// <summary>
		/// Returns every subitem text of a row, first column included, so a whole row is compared
		/// at once.
		/// </summary>
		private string[] Row(int index)
		{
			ListViewItem item = listView.Items[index];
			string[] texts = new string[item.SubItems.Count];
			for (int i = 0; i < texts.Length; i++) texts[i] = item.SubItems[i].Text;
			return texts;
		}

		private NumericChannel AddNumeric(string name)
		{
			NumericChannel channel = new NumericChannel();
			channel.Name = name;
			// Registering in configuration.Children is what lets isValidChannel and
			// configuration_ObjectSearch find the channel by Name.
			configuration.Children.Add(channel);
			return channel;
		}

		[Fact]
		public void ChannelDetailsAddRowsOfSixColumns()
		{
			NumericChannel speed = AddNumeric("spd");
			ConfigureChannelDetails(speed, "Speed", 0, 120.5, "Road speed", "km/h", listView);
			NumericChannel count = AddNumeric("cnt");
			ConfigureChannelDetails(count, "Count", "Parts made", listView);
			InfoChannel status = new InfoChannel();
			status.Name = "sts";
			ConfigureChannelDetails(status, "Status", "Line status", listView);

			// The expected maximum uses the current culture's formatting, and the helper is
			// expected to set the "N" format with 2 decimal digits.
			Assert.Equal(new[] { "Speed", "Road speed", "km/h", "0", (120.5).ToString(), "spd" }, Row(0));
			Assert.Equal("N", speed.Format);
			Assert.Equal(2, speed.DecimalDigits);
			// The overload without range or units leaves those three columns empty; the last
			// column always holds the channel's Name.
			Assert.Equal(new[] { "Count", "Parts made", "", "", "", "cnt" }, Row(1));
			// An InfoChannel still gets a row even though it is never added to the configuration.
			Assert.Equal(new[] { "Status", "Line status", "", "", "", "sts" }, Row(2));
		}

		[Fact]
		public void SelectedRowGivesChannelName()
		{
			ConfigureChannelDetails(AddNumeric("spd"), "Speed", "Road speed", listView);
			ConfigureChannelDetails(AddNumeric("rpm"), "Revs", "Engine revs", listView);
			Show();
			// With no row selected the helper returns an empty string.
			Assert.Equal("", getSelectedListViewItem(listView));
			listView.Items[1].Selected = true;
			Assert.Equal("rpm", getSelectedListViewItem(listView));
		}

		[Fact]
		public void DropIsValidOnlyForAConfiguredChannel()
		{
			NumericChannel speed = AddNumeric("spd");
			ConfigureChannelDetails(speed, "Speed", "Road speed", listView);
			Show();
			Application.DoEvents();

			System.Drawing.Rectangle row = listView.Items[0].Bounds;
			// A point 5 pixels into the first row's bounds yields a DataObject carrying that
			// channel's Name; the next point, near the bottom of the list below the only row,
			// yields an empty string.
			DataObject dragged = getSelectedListViewItem(listView, new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 2, 0));
			Assert.Equal("spd", dragged.GetData("System.String"));
			Assert.Equal("", getSelectedListViewItem(listView, new MouseEventArgs(MouseButtons.Left, 1, 5, listView.Height - 5, 0)).GetData("System.String"));

			Assert.True(isValidChannel(configuration, new DragEventArgs(dragged, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None)));
			// "gear" names no channel in the configuration, so the drop is rejected.
			Assert.False(isValidChannel(configuration, new DragEventArgs(new DataObject("gear"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None)));
			Assert.Same(speed, configuration_ObjectSearch("spd"));
		}

		[Fact]
		public void RandomUserIsOneOfTheNamesAndSetsTheVariable()
		{
			string[] names = { "Alex", "Blake", "Casey", "Dana", "Eden", "Frankie", "Glen", "Harper", "Indy", "Jordan" };
			TextVariable user = new TextVariable();
			string name = getRandomUser(new Random(7), user);
			Assert.Contains(name, names);
			Assert.Equal(name, user.Value.ToString());

			CyveDex.Values.Text before = user.Value;
			// A null Random yields an empty string, and Value keeps the same object.
			Assert.Equal("", getRandomUser(null, user));
			Assert.Same(before, user.Value);
		}
	}
}
