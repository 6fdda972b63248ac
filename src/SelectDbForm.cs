using System.Windows.Forms;

namespace orma_db_converter
{
	public partial class SelectDbForm : Form
	{
		/// <summary>
		/// Создает форму выбора баз данных
		/// </summary>
		/// <param name="enabledDb">базы данных, доступные для выбора</param>
		/// <param name="checkedDb">базы данных, выбранные изначально</param>
		public SelectDbForm(DbType enabledDb, DbType checkedDb)
		{
			InitializeComponent();
			// Доступны для выбора только указанные базы данных
			ur02CheckBox.Enabled = ((enabledDb & DbType.Ur02) == DbType.Ur02);
			ur03CheckBox.Enabled = ((enabledDb & DbType.Ur03) == DbType.Ur03);
			ur03v2CheckBox.Enabled = ((enabledDb & DbType.Ur03v2) == DbType.Ur03v2);
			// Отмечаем изначально выбранные базы данных
			ur02CheckBox.Checked = ((checkedDb & DbType.Ur02) == DbType.Ur02);
			ur03CheckBox.Checked = ((checkedDb & DbType.Ur03) == DbType.Ur03);
			ur03v2CheckBox.Checked = ((checkedDb & DbType.Ur03v2) == DbType.Ur03v2);
		}

		/// <summary>
		/// Возвращает выбранные пользователем базы данных
		/// </summary>
		public DbType SelectedDb
		{
			get
			{
				DbType result = DbType.None;
				if (ur02CheckBox.Checked)
				{
					result |= DbType.Ur02;
				}
				if (ur03CheckBox.Checked)
				{
					result |= DbType.Ur03;
				}
				if (ur03v2CheckBox.Checked)
				{
					result |= DbType.Ur03v2;
				}
				return result;
			}
		}
	}
}
