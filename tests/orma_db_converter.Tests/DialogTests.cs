/*
 * Tests two WinForms dialogs by building them in code, finding their controls by name and driving
 * those controls directly. One test checks that the database selection form enables only the
 * offered databases, pre-ticks the default, and reports ticked boxes as combined DbType flags. The
 * other fills the auth form from a DbAuthData, edits its fields, clicks OK and reads the edits
 * back.
 */
using System.Windows.Forms;
using Xunit;

namespace orma_db_converter.Tests
{
	/// <summary>
	/// Диалоги аутентификации и выбора баз данных
	/// </summary>
	public class DialogTests
	{
		[Fact]
		public void SelectDbFormEnablesTicksAndReturnsSelection()
		{
			// Ur03v2 is left out of the first argument, so its checkbox should stay disabled.
			using (SelectDbForm form = new SelectDbForm(DbType.Ur02 | DbType.Ur03, DbType.Ur02))
			{
				CheckBox ur02 = Find<CheckBox>(form, "ur02CheckBox");
				CheckBox ur03 = Find<CheckBox>(form, "ur03CheckBox");
				CheckBox ur03v2 = Find<CheckBox>(form, "ur03v2CheckBox");
				Assert.True(ur02.Enabled && ur03.Enabled);
				Assert.False(ur03v2.Enabled);
				Assert.True(ur02.Checked);
				Assert.False(ur03.Checked || ur03v2.Checked);
				Assert.Equal(DbType.Ur02, form.SelectedDb);

				ur03.Checked = true;
				// Ticking a second box adds its flag instead of replacing the first.
				Assert.Equal(DbType.Ur02 | DbType.Ur03, form.SelectedDb);
				ur02.Checked = false;
				ur03.Checked = false;
				Assert.Equal(DbType.None, form.SelectedDb);
			}
		}

		[Fact]
		public void DbAuthFormShowsLoginAndReturnsTypedOne()
		{
			using (DbAuthForm form = new DbAuthForm())
			{
				form.dbAuthData = new DbAuthData("localhost", 5432, "postgres", string.Empty);
				form.Show();
				Assert.Equal("localhost", Find<TextBox>(form, "hostTextBox").Text);
				Assert.Equal(5432m, Find<NumericUpDown>(form, "portNumericUpDown").Value);
				Assert.Equal("postgres", Find<TextBox>(form, "userTextBox").Text);
				Assert.True(Find<TextBox>(form, "passwordTextBox").UseSystemPasswordChar);

				Find<TextBox>(form, "hostTextBox").Text = "db.local";
				Find<NumericUpDown>(form, "portNumericUpDown").Value = 5433;
				Find<TextBox>(form, "userTextBox").Text = "operator";
				Find<TextBox>(form, "passwordTextBox").Text = "secret";
				// PerformClick runs the OK handler, which writes the edited values back into
				// dbAuthData.
				Find<Button>(form, "okButton").PerformClick();

				Assert.Equal("db.local", form.dbAuthData.Host);
				Assert.Equal(5433, form.dbAuthData.Port);
				Assert.Equal("operator", form.dbAuthData.User);
				Assert.Equal("secret", form.dbAuthData.Password);
			}
		}

		/// <summary>
		/// Находит элемент управления формы по имени
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			// The search descends into nested containers, and an absent name makes the indexing
			// throw.
			return (T)form.Controls.Find(name, true)[0];
		}
	}
}
