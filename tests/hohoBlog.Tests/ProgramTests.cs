/*
 * Starts the main form in a fresh folder and checks what the user sees and what is kept: the menu
 * and tabs, the account pane shown for each picked tree node, the About box, and account fields
 * saved to UserData.xml on close and on exit, reloaded on start and put back by undo.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WRM.Windows.Forms;
using Xunit;

namespace hohoBlog.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void StartShowsMenuAndTabs()
		{
			using (Ui ui = new Ui())
			{
				Assert.True(ui.Form.Visible);
				Assert.Equal(new[] { "&File", "&Download Latest Version", "&Help" },
					ui.Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.Equal(new[] { "Accounts", "Publish Blogs" },
					ui.Get<TabControl>("OptionPanel").TabPages.Cast<TabPage>().Select(t => t.Text));
			}
		}

		[Fact]
		public void EachAccountPaneShowsItsFieldsWhenPicked()
		{
			using (Ui ui = new Ui())
			{
				// The node list is the only TreeView among the PropertyTree's child controls.
				TreeView tree = ui.Get<PropertyTree>("propertyTree1").Controls.OfType<TreeView>().Single();
				string[] names = { "Blog-City", "Bravenet", "eBloggy", "MindSay", "tBLOG", "Tripod" };
				TextBox[] fields = { ui.Form.txtBlogCityusername, ui.Form.txtBravenetUsername, ui.Form.txteBloggyUsername,
									   ui.Form.txtMindSayUsername, ui.Form.txttBLOGusername, ui.Form.txtTripodUsername };
				Assert.Equal(names, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.True(fields[0].Visible);
				// Walks from the last node back, so every pick changes the selection, ending on
				// the first node, whose pane was already shown.
				for (int i = names.Length - 1; i >= 0; i--)
				{
					tree.SelectedNode = tree.Nodes[i];
					Application.DoEvents();
					for (int j = 0; j < fields.Length; j++)
						Assert.Equal(i == j, fields[j].Visible);
				}
			}
		}

		[Fact]
		public void AccountsAreKeptOnCloseAndExitAndUndoPutsThemBack()
		{
			using (Ui ui = new Ui())
			{
				ui.Form.txtBlogCityusername.Text = "me@example.org";
				ui.Form.Close();
				// Close writes the accounts to UserData.xml in this test's own folder; the
				// Blog-City username field is stored under BlogCityEmail.
				Assert.Contains("<BlogCityEmail>me@example.org</BlogCityEmail>", File.ReadAllText("UserData.xml"));

				ui.Form = Ui.Start();
				Assert.Equal("me@example.org", ui.Form.txtBlogCityusername.Text);
				ui.Form.txtTripodBlogId.Text = "42";
				ui.Get<MenuItem>("menuExit").PerformClick();
				Assert.Contains("<TripodBlogId>42</TripodBlogId>", File.ReadAllText("UserData.xml"));

				ui.Form = Ui.Start();
				ui.Form.txtTripodBlogId.Text = "43";
				// Cancel keeps the edit; OK reloads 42, the value saved at exit.
				Ui.Confirm(() => ui.Click("butUndo"), DialogResult.Cancel);
				Assert.Equal("43", ui.Form.txtTripodBlogId.Text);
				Ui.Confirm(() => ui.Click("butUndo"), DialogResult.OK);
				Assert.Equal("42", ui.Form.txtTripodBlogId.Text);
			}
		}

		[Fact]
		public void StartWithoutUserDataLeavesFieldsEmpty()
		{
			using (Ui ui = new Ui())
			{
				Assert.Equal("", ui.Form.txtMindSayUsername.Text);
				// Each Ui gets an empty folder, so starting finds no data and writes none.
				Assert.False(File.Exists("UserData.xml"));
			}
		}

		[Fact]
		public void AboutShowsItsPictureAndCloses()
		{
			using (Ui ui = new Ui())
			{
				Form shown = null;
				System.Drawing.Image picture = null;
				// The About box is modal, so Answer's timer finds it while PerformClick is still
				// waiting, reads its picture and presses its button, after which the box is
				// hidden.
				Ui.Answer(() => ui.Get<MenuItem>("menuAbout").PerformClick(), delegate(Form about)
				{
					shown = about;
					picture = Ui.Get<PictureBox>(about, "pictureBox1").Image;
					Ui.Get<Button>(about, "button1").PerformClick();
				});
				Assert.IsType<About>(shown);
				Assert.Equal(64, picture.Width);
				Assert.False(shown.Visible);
			}
		}
	}
}
