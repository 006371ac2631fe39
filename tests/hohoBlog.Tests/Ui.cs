using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using hohoBlog;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace hohoBlog.Tests
{
	/// <summary>
	/// Drives a mainForm as Main builds it, in a folder of its own for UserData.xml.
	/// </summary>
	public class Ui : IDisposable
	{
		public mainForm Form;
		public string Folder;

		public Ui()
		{
			Folder = Path.Combine(Path.GetTempPath(), "ProgramTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			Environment.CurrentDirectory = Folder;
			Control.CheckForIllegalCrossThreadCalls = true;
			Form = Start();
		}

		public static mainForm Start()
		{
			mainForm form = new mainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public T Get<T>(string field)
		{
			return Get<T>(Form, field);
		}

		public static T Get<T>(object owner, string field)
		{
			return (T) owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>Picks the tab that holds the button, as a user would, and clicks it.</summary>
		public void Click(string button)
		{
			Control page = Get<Button>(button);
			while (!(page is TabPage))
				page = page.Parent;
			Get<TabControl>("OptionPanel").SelectedTab = (TabPage) page;
			Get<Button>(button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Pumps messages until the condition holds, for at most 20 seconds.</summary>
		public static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(condition());
		}

		/// <summary>Runs action; answers the first modal form it opens through answer.</summary>
		public static void Answer(Action action, Action<Form> answer)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal)
					{
						timer.Stop();
						answer(open);
						return;
					}
				}
			};
			timer.Start();
			action();
			timer.Stop();
		}

		/// <summary>Runs action; answers its message box with result.</summary>
		public static void Confirm(Action action, DialogResult result)
		{
			Answer(action, delegate(Form box) { box.DialogResult = result; });
		}

		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
			Environment.CurrentDirectory = Path.GetTempPath();
			Directory.Delete(Folder, true);
		}
	}
}
