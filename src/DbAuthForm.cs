using System;
using System.Windows.Forms;

namespace orma_db_converter
{
	public partial class DbAuthForm : Form
	{
		/// <summary>
		/// Данные для подключения к серверу. Задаются до показа формы,
		/// после нажатия OK содержат введенные пользователем значения.
		/// </summary>
		public DbAuthData dbAuthData;

		public DbAuthForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Заполняет поля формы заданными данными для подключения
		/// </summary>
		private void DbAuthForm_Load(object sender, EventArgs e)
		{
			hostTextBox.Text = dbAuthData.Host;
			portNumericUpDown.Value = dbAuthData.Port;
			userTextBox.Text = dbAuthData.User;
			passwordTextBox.Text = dbAuthData.Password;
		}

		/// <summary>
		/// Запоминает введенные пользователем данные для подключения
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			dbAuthData = new DbAuthData(hostTextBox.Text, (int)portNumericUpDown.Value,
										userTextBox.Text, passwordTextBox.Text);
		}
	}
}
