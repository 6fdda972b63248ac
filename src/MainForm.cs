using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Text;

namespace orma_db_converter
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// InitializeComponent must run first because it creates
		/// every control that the following lines use.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
            // This overrides the designer's title with one that ends in the assembly version cut
            // to three parts, for example "1.2.3" from version 1.2.3.4.
            Text = string.Format("АРМ ОРМА-2 rev.5 Конвертер базы данных {0}",
							Assembly.GetExecutingAssembly().GetName().Version.ToString(3));

			// Выбираем стартовую вкладку
            tabControl.SelectedIndex = 0;
			// Сбрасываем текст в статусной строке
			StatusText = null;
			// Прячем прогресбар
			progressBar.Visible = false;
		}

		/// <summary>
		/// Возвращает/устанавливает текст статусной строки
		/// </summary>
		private string StatusText
		{
			get
			{
				return statusLabel.Text;
			}
			set
			{
				// Setting null shows the default "ready" text. The getter therefore never returns
				// null afterwards; it returns that default string.
				statusLabel.Text = ((value == null) ? "Готов..." : value);
			}
		}

		/// <summary>
		/// Выбирает каталог для сохранения базы данных.
		/// </summary>
		private void selectBackupDirButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.ShowNewFolderButton = true;
				dlg.Description = "Выберите каталог для сохранения базы данных";
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				pathToBackupDirTextBox.Text = dlg.SelectedPath;
				// The restore folder is filled in too, so a restore started right after a backup
				// reads from the same folder.
				pathToRestoreDirTextBox.Text = pathToBackupDirTextBox.Text;
			}
		}

		/// <summary>
		/// Сохраняет базу освных баз данных УР-02 и УР-03.
		/// </summary>
		private void backupDbButton_Click(object sender, EventArgs e)
		{
			// Спрашиваем у пользователя, можно ли продолжить выполнение этой операции
			if (!AskForUserToContinueDbOperation())
			{
				return;
			}

			// Путь к каталогу
			if (string.IsNullOrEmpty(pathToBackupDirTextBox.Text)
				|| !Directory.Exists(pathToBackupDirTextBox.Text))
			{
				MessageBox.Show(this,
								string.Format("Каталог \"{0}\" не найден.", pathToBackupDirTextBox.Text),
								"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Both sets start as None. Every early return inside the try below leaves the method,
			// so the result message at the end is skipped.
			DbType backupDbs = DbType.None;
			DbType targetBackupDbs = DbType.None;
			// Предупреждаем о необходимости отключить пользователей
			DialogResult dr = MessageBox.Show(this,
				"Перед сохранением базы данных отключите всех пользователей (ОРМА GPS Клиент, ОРМА GPS Сервер, ОРМА GPS Сервер МЕ)!",
				"Внимание", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			if (dr != DialogResult.OK)
			{
				return;
			}

			try
			{
				// Проводим аутентификацию
				using (DbAuthForm authForm = new DbAuthForm())
				{
					// The dialog is pre-filled with a local server on the default PostgreSQL port,
					// the postgres user and an empty password. The operator edits these in the
					// form.
					authForm.dbAuthData = new DbAuthData("localhost", 5432,
														 "postgres", string.Empty);
					// Выводим форму аутентификации для ввода данных
					if (authForm.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					// Спрашиваем у пользователя какие базы данных сохранять
					DbType exists = PgUtil.CheckExistsDb(authForm.dbAuthData);
					// The selection is built from the databases that CheckExistsDb found on the
					// server, passed as both arguments.
					using (SelectDbForm selectDbForm = new SelectDbForm(exists, exists))
					{
						if (selectDbForm.ShowDialog(this) != DialogResult.OK)
						{
							return;
						}
						targetBackupDbs = selectDbForm.SelectedDb;
						// None means the operator confirmed the dialog without ticking any
						// database.
						if (targetBackupDbs == DbType.None)
						{
							MessageBox.Show(this, "Не выбрана база данных.",
											"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}

						// Запрещаем вмешательство пользователя
						this.Enabled = false;
						// Показываем процесс
						StatusText = "Сохранение базы данных, подождите...";
						// Marquee is used because the dump tools report no measurable progress.
						progressBar.Style = ProgressBarStyle.Marquee;
						progressBar.Visible = true;
						// Очищаем консоль
						backupConsoleListBox.Items.Clear();

						// Сохраняем базу данных
						backupDbs = BackupUrDatabases(targetBackupDbs, pathToBackupDirTextBox.Text, authForm.dbAuthData);
					}
				}
			}
			finally
			{
				// Устанавливаем начальные значения элементов формы
				StatusText = null;
				// This runs on every early return and on an exception, so the form is never left
				// disabled. An exception still propagates, and no result message is shown.
				progressBar.Style = ProgressBarStyle.Blocks;
				progressBar.Visible = false;
				// Разлочиваем форму
				this.Enabled = true;
			}

			// Выводим сообщение о результатах
            if (backupDbs == targetBackupDbs)
            {
                // Reached only when every selected bit came back set. For example, if Ur02|Ur03
                // was selected and only the Ur02 dump exited with 0, the sets differ and the error
                // message is shown.
                MessageBox.Show(this, "База данных успешно сохранена.",
                    "Успех", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
				MessageBox.Show(this, "Ошибка сохранения базы данных.",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
		}

		/// <summary>
		/// Делегат методов подключения к событиям Exited, ErrorDataReceived и OutputDataReceived
		/// </summary>
		/// <param name="sender">объект вызвовший событие</param>
		/// <param name="e">аргумент события</param>
		private delegate void DataReceivedEventDelegate(object sender, DataReceivedEventArgs e);

		/// <summary>
		/// Выводит на консоли строки полученные дочерним процессом
		/// </summary>
		/// <param name="sender">объект вызвовший событие</param>
		/// <param name="e">аргумент события</param>
		private void pgDumpDataReceived(object sender, DataReceivedEventArgs e)
		{
			// The async output events arrive on a thread other than the UI thread. Invoke runs
			// this handler again on the UI thread and blocks the reader until it finishes. This
			// works only because the UI thread keeps pumping messages in the wait loops.
			if (backupConsoleListBox.InvokeRequired)
			{
				backupConsoleListBox.Invoke(
					new DataReceivedEventDelegate(pgDumpDataReceived), new object[] { sender, e });
				return;
			}
			// A null Data value marks the end of a redirected stream, so it is not logged.
			if ((e != null) && (e.Data != null))
			{
				// Add returns the new item's index. Making it the TopIndex scrolls the log to the
				// latest line.
				backupConsoleListBox.TopIndex = backupConsoleListBox.Items.Add(e.Data);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Сохраняет указанные базы данных УР-02 и УР-03.
		/// </summary>
		/// <param name="dbType">сохраняемая база данных</param>
		/// <param name="pathToBackupDir">путь к каталогу для сохранения</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Вернет те базы данных, которые успешно сохранились</returns>
		private DbType BackupUrDatabases(DbType dbType, string pathToBackupDir, DbAuthData dbAuthData)
		{
			// Bits are added one per database whose tool exits with 0. The caller compares this
			// set with what it asked for.
			DbType result = DbType.None;
			
			// Сохраняем базу УР-02
			if ((dbType & DbType.Ur02) == DbType.Ur02)
			{
				// Создаем объект работы с внешним процессом
				string fileName = Path.Combine(pathToBackupDir, "ur02db.backup");
				// The file names are fixed per database because restore looks for exactly these
				// names in the chosen folder.
				Process backupProcess = PgUtil.CreatePgDumpProcess(fileName, "orma02", dbAuthData);
				// Подключаем обработчики сообщений потока вывода и ошибок
				backupProcess.ErrorDataReceived +=
					new DataReceivedEventHandler(pgDumpDataReceived);
				backupProcess.OutputDataReceived +=
					new DataReceivedEventHandler(pgDumpDataReceived);
				// Redirection must be set before Start. Without it, BeginOutputReadLine and
				// BeginErrorReadLine throw InvalidOperationException.
				backupProcess.StartInfo.RedirectStandardError = true;
				backupProcess.StartInfo.RedirectStandardOutput = true;
				// Запускаем процесс файл
				backupProcess.Start();
				// Both streams are read asynchronously, so the child cannot stall on a full stdout
				// or stderr pipe while this thread waits.
				backupProcess.BeginOutputReadLine();
				backupProcess.BeginErrorReadLine();
				// Ждем завершения процесса, чтобы не мучал пользователь на форме
				while (!backupProcess.HasExited)
				{
					// DoEvents keeps the disabled form repainting and lets the queued Invoke calls
					// from the output handlers run. Without it, the reader threads would block.
					Application.DoEvents();
				}

				// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
				if (backupProcess.ExitCode == 0)
				{
					// Only a zero exit code counts as success for this database. Any other code
					// leaves its bit clear.
					result |= DbType.Ur02;
				}
				// Закрываем процесс
				backupProcess.Close();
			}

			// Сохраняем базу УР-03
			if ((dbType & DbType.Ur03) == DbType.Ur03)
			{
				// Создаем объект работы с внешним процессом
				string fileName = Path.Combine(pathToBackupDir, "ur03db.backup");
				Process backupProcess = PgUtil.CreatePgDumpProcess(fileName, "orma03", dbAuthData);
				// Подключаем обработчики сообщений потока вывода и ошибок
				backupProcess.ErrorDataReceived +=
					new DataReceivedEventHandler(pgDumpDataReceived);
				backupProcess.OutputDataReceived +=
					new DataReceivedEventHandler(pgDumpDataReceived);
				backupProcess.StartInfo.RedirectStandardError = true;
				backupProcess.StartInfo.RedirectStandardOutput = true;
				// Запускаем процесс файл
				backupProcess.Start();
				backupProcess.BeginOutputReadLine();
				backupProcess.BeginErrorReadLine();
				// Ждем завершения процесса, чтобы не мучал пользователь на форме
				while (!backupProcess.HasExited)
				{
					Application.DoEvents();
				}

				// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
				if (backupProcess.ExitCode == 0)
				{
					result |= DbType.Ur03;
				}
				// Закрываем процесс
				backupProcess.Close();
			}
            
			// Сохраняем базу УР-03 v2
			if ((dbType & DbType.Ur03v2) == DbType.Ur03v2)
			{
				// Создаем объект работы с внешним процессом
				string fileName = Path.Combine(pathToBackupDir, "ur03v2db.backup");
				Process backupProcess = PgUtil.CreatePgDumpProcess(fileName, "orma03_v2", dbAuthData);
				// Подключаем обработчики сообщений потока вывода и ошибок
				backupProcess.ErrorDataReceived +=
					new DataReceivedEventHandler(pgDumpDataReceived);
				backupProcess.OutputDataReceived +=
					new DataReceivedEventHandler(pgDumpDataReceived);
				backupProcess.StartInfo.RedirectStandardError = true;
				backupProcess.StartInfo.RedirectStandardOutput = true;
				// Запускаем процесс
				backupProcess.Start();
				backupProcess.BeginOutputReadLine();
				backupProcess.BeginErrorReadLine();
				// Ждем завершения процесса, чтобы не мучал пользователь на форме
				while (!backupProcess.HasExited)
				{
					Application.DoEvents();
				}

				// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
				if (backupProcess.ExitCode == 0)
				{
					result |= DbType.Ur03v2;
				}
				// Закрываем процесс
				backupProcess.Close();
			}

			// Сохраняем пользователей базы данных
			if (!BackupDbRoles(pathToBackupDir, dbAuthData))
			{
				// A failed roles dump only produces this warning. It does not change the returned
				// set, so the caller may still report success right after it.
				MessageBox.Show(this, "Не удалось сохранить пользователей базы данных.",
					"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			return result;
		}

		/// <summary>
		/// Выбирает каталог, из которого восстановится база данных.
		/// </summary>
		private void selectRestoreDirButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				// No new-folder button is offered because the folder must already contain backup
				// files.
				dlg.ShowNewFolderButton = false;
				dlg.Description = "Выберите каталог с сохраненной базой данных";
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				pathToRestoreDirTextBox.Text = dlg.SelectedPath;
			}
		}

		/// <summary>
		/// Восстанавливает базу освных баз данных УР-02 и УР-03.
		/// </summary>
		private void restoreDbButton_Click(object sender, EventArgs e)
		{
			// Спрашиваем у пользователя, можно ли продолжить выполнение этой операции
			if (!AskForUserToContinueDbOperation())
			{
				return;
			}

			// Путь к каталогу
			if (string.IsNullOrEmpty(pathToRestoreDirTextBox.Text)
				|| !Directory.Exists(pathToRestoreDirTextBox.Text))
			{
				MessageBox.Show(this,
								string.Format("Каталог \"{0}\" не найден.", pathToRestoreDirTextBox.Text),
								"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Проверяем есть ли сохраненная база данных в каталоге
			DbType existsDbs = PgUtil.CheckExistsDbBackup(pathToRestoreDirTextBox.Text);
			// None means no backup file for any known database was found in the folder.
			if (existsDbs == DbType.None)
			{
				MessageBox.Show(this,
								string.Format("В каталоге \"{0}\" отсутствуют файлы базы данных.", pathToRestoreDirTextBox.Text),
								"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			DbType targetRestoreDbs = DbType.None;
			DbType restoreDbs = DbType.None;
			// The same rules as in backup apply here. Early returns inside the try still reach the
			// finally block but skip the result message.
			try
			{
				// Проводим аутентификацию
				using (DbAuthForm authForm = new DbAuthForm())
				{
					authForm.dbAuthData = new DbAuthData("localhost", 5432,
														 "postgres", string.Empty);
					// Выводим форму аутентификации для ввода данных
					if (authForm.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					// Спрашиваем у пользователя какие базы данных восстанавливать
					using (SelectDbForm selectDbForm = new SelectDbForm(existsDbs, existsDbs))
					{
						if (selectDbForm.ShowDialog(this) != DialogResult.OK)
						{
							return;
						}
						targetRestoreDbs = selectDbForm.SelectedDb;
						if (targetRestoreDbs == DbType.None)
						{
							MessageBox.Show(this, "Не выбрана база данных.",
											"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}

						// Запрещаем вмешательство пользователя
						this.Enabled = false;
						// Показываем процесс
						StatusText = "Восстановление базы данных, подождите...";
						progressBar.Style = ProgressBarStyle.Marquee;
						progressBar.Visible = true;
						// Очищаем консоль
						restoreConsoleListBox.Items.Clear();

						// Восстанавливаем базу данных
						restoreDbs = RestoreUrDatabases(targetRestoreDbs, pathToRestoreDirTextBox.Text, authForm.dbAuthData);
					}
				}
			}
			finally
			{
				// Устанавливаем начальные значения элементов формы
				StatusText = null;
				progressBar.Style = ProgressBarStyle.Blocks;
				progressBar.Visible = false;
				// Разлочиваем форму
				this.Enabled = true;
			}

			// Выводим сообщение о результатах
			if (restoreDbs == targetRestoreDbs)
            {
				// Reached only if every selected database was restored. Declining a replace prompt
				// or a failed clean leaves bits missing, so the failure message follows.
				MessageBox.Show(this, "База данных успешно восстановлена.",
                    "Успех", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
				MessageBox.Show(this, "Не удалось восстановить базу данных.",
						"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}

		/// <summary>
		/// Восстанавливает указанные базы данных УР-02 и УР-03.
		/// </summary>
		/// <param name="dbType">восстанавливаемая база данных</param>
		/// <param name="pathToRestoreDir">каталог из которого восстанавливать базу данных</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Вернет те базы данных, которые успешно восстановились</returns>
		private DbType RestoreUrDatabases(DbType dbType, string pathToRestoreDir, DbAuthData dbAuthData)
		{
			DbType result = DbType.None;
			if ((dbType & DbType.Ur02) == DbType.Ur02)
			{
				// Answering No stops the whole restore here. The remaining databases and the roles
				// are skipped, and the caller then sees a smaller set than it asked for.
				DialogResult dr = MessageBox.Show(this, "Заменить текущую базу данных устройств УР-02 новой ?",
					"Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr != DialogResult.Yes)
				{
					return result;
				}

				// Удаляем существующую базу данных УР-02
				if (!PgUtil.CleanDb(dbAuthData, "orma02"))
				{
					// A failed clean also ends the method. No later database or the roles are
					// restored.
					MessageBox.Show(this, "Не удалось удалить базу данных УР-02.",
						"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return result;
				}

				// Создаем объект работы с внешним процессом
				string fileName = Path.Combine(pathToRestoreDir, "ur02db.backup");
				// The existing database was already cleaned before this process starts. A non-zero
				// exit code therefore leaves the cleaned database, not the previous contents.
				Process restoreProcess = PgUtil.CreatePgRestoreProcess(fileName, "orma02", dbAuthData);
				// Подключаем обработчики сообщений потока вывода и ошибок
				restoreProcess.ErrorDataReceived +=
					new DataReceivedEventHandler(pgRestoreDataReceived);
				restoreProcess.OutputDataReceived +=
					new DataReceivedEventHandler(pgRestoreDataReceived);
				restoreProcess.StartInfo.RedirectStandardError = true;
				restoreProcess.StartInfo.RedirectStandardOutput = true;
				// Запускаем процесс
				restoreProcess.Start();
				restoreProcess.BeginOutputReadLine();
				restoreProcess.BeginErrorReadLine();
				// Ждем завершения процесса, чтобы не мучал пользователь на форме
				while (!restoreProcess.HasExited)
				{
					Application.DoEvents();
				}

				// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
				if (restoreProcess.ExitCode == 0)
				{
					result |= DbType.Ur02;
				}
				// Закрываем процесс
				restoreProcess.Close();
			}

			if ((dbType & DbType.Ur03) == DbType.Ur03)
			{
				DialogResult dr = MessageBox.Show(this, "Заменить текущую базу данных устройств УР-03 новой ?",
					"Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr != DialogResult.Yes)
				{
					return result;
				}

				// Удаляем существующую базу данных УР-03
				if (!PgUtil.CleanDb(dbAuthData, "orma03"))
				{
					MessageBox.Show(this, "Не удалось удалить базу данных УР-03.",
						"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return result;
				}

				// Создаем объект работы с внешним процессом
				string fileName = Path.Combine(pathToRestoreDir, "ur03db.backup");
				Process restoreProcess = PgUtil.CreatePgRestoreProcess(fileName, "orma03", dbAuthData);
				// Подключаем обработчики сообщений потока вывода и ошибок
				restoreProcess.ErrorDataReceived +=
					new DataReceivedEventHandler(pgRestoreDataReceived);
				restoreProcess.OutputDataReceived +=
					new DataReceivedEventHandler(pgRestoreDataReceived);
				restoreProcess.StartInfo.RedirectStandardError = true;
				restoreProcess.StartInfo.RedirectStandardOutput = true;
				// Запускаем процесс
				restoreProcess.Start();
				restoreProcess.BeginOutputReadLine();
				restoreProcess.BeginErrorReadLine();
				// Ждем завершения процесса, чтобы не мучал пользователь на форме
				while (!restoreProcess.HasExited)
				{
					Application.DoEvents();
				}

				// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
				if (restoreProcess.ExitCode == 0)
				{
					result |= DbType.Ur03;
				}
				// Закрываем процесс
				restoreProcess.Close();
			}

			if ((dbType & DbType.Ur03v2) == DbType.Ur03v2)
			{
				DialogResult dr = MessageBox.Show(this, "Заменить текущую базу данных устройств УР-03 v2 новой ?",
					"Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr != DialogResult.Yes)
				{
					return result;
				}

				// Удаляем существующую базу данных УР-03 v2
				if (!PgUtil.CleanDb(dbAuthData, "orma03_v2"))
				{
					MessageBox.Show(this, "Не удалось удалить базу данных УР-03 v2.",
						"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return result;
				}

				// Создаем объект работы с внешним процессом
				string fileName = Path.Combine(pathToRestoreDir, "ur03v2db.backup");
				Process restoreProcess = PgUtil.CreatePgRestoreProcess(fileName, "orma03_v2", dbAuthData);
				// Подключаем обработчики сообщений потока вывода и ошибок
				restoreProcess.ErrorDataReceived +=
					new DataReceivedEventHandler(pgRestoreDataReceived);
				restoreProcess.OutputDataReceived +=
					new DataReceivedEventHandler(pgRestoreDataReceived);
				restoreProcess.StartInfo.RedirectStandardError = true;
				restoreProcess.StartInfo.RedirectStandardOutput = true;
				// Запускаем процесс
				restoreProcess.Start();
				restoreProcess.BeginOutputReadLine();
				restoreProcess.BeginErrorReadLine();
				// Ждем завершения процесса, чтобы не мучал пользователь на форме
				while (!restoreProcess.HasExited)
				{
					Application.DoEvents();
				}

				// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
				if (restoreProcess.ExitCode == 0)
				{
					result |= DbType.Ur03v2;
				}
				// Закрываем процесс
				restoreProcess.Close();
			}
			
			// Восстанавливаем роли базы данных
			if (File.Exists(Path.Combine(pathToRestoreDir, "roles.backup"))
				&& !RestoreDbRoles(pathToRestoreDir, dbAuthData))
			{
				// Roles are restored only if roles.backup exists, and a missing file is skipped
				// silently. Answering No to the roles prompt makes RestoreDbRoles return false, so
				// this warning also appears in that case.
				MessageBox.Show(this, "Не удалось восстановить пользователей базы данных.",
					"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			return result;
		}

		/// <summary>
		/// Выводит на консоли строки полученные дочерним процессом
		/// </summary>
		/// <param name="sender">объект вызвовший событие</param>
		/// <param name="e">аргумент события</param>
		private void pgRestoreDataReceived(object sender, DataReceivedEventArgs e)
		{
			// This works like pgDumpDataReceived but writes to the restore log.
			if (restoreConsoleListBox.InvokeRequired)
			{
				restoreConsoleListBox.Invoke(
					new DataReceivedEventDelegate(pgRestoreDataReceived), new object[] { sender, e });
				return;
			}
			if ((e != null) && (e.Data != null))
			{
				restoreConsoleListBox.TopIndex = restoreConsoleListBox.Items.Add(e.Data);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Сохраняет пользователей базы данных       
		/// </summary>
		/// <param name="pathToBackupDir">путь к каталогу для сохранения</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>True - если успешно сохранилась, иначе - False</returns>
		private bool BackupDbRoles(string pathToBackupDir, DbAuthData dbAuthData)
		{
			bool result = false;
            // Создаем объект работы с внешним процессом
			string fileName = Path.Combine(pathToBackupDir, "roles.backup");
			// The roles file goes into the same folder under the fixed name that
			// RestoreUrDatabases checks for.
			Process backupProcess = PgUtil.CreatePgDumpRolesProcess(fileName, dbAuthData);
            // Подключаем обработчики сообщений потока вывода и ошибок
            backupProcess.ErrorDataReceived +=
                new DataReceivedEventHandler(pgDumpDataReceived);
            backupProcess.OutputDataReceived +=
                new DataReceivedEventHandler(pgDumpDataReceived);
            backupProcess.StartInfo.RedirectStandardError = true;
            backupProcess.StartInfo.RedirectStandardOutput = true;
            // Запускаем процесс файл
            backupProcess.Start();
            backupProcess.BeginOutputReadLine();
            backupProcess.BeginErrorReadLine();
            // Ждем завершения процесса, чтобы не мучал пользователь на форме
            while (!backupProcess.HasExited)
            {
                Application.DoEvents();
            }

		    // Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
			result = (backupProcess.ExitCode == 0);
		    // Закрываем процесс
			backupProcess.Close();

			return result;
		}

		/// <summary>
		/// Восстанавливает пользователей базы данных       
		/// </summary>
        /// <param name="pathToRestoreDir">каталог из которого восстанавливать базу данных</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>True - если успешно восстановилась, иначе - False</returns>
		private bool RestoreDbRoles(string pathToRestoreDir, DbAuthData dbAuthData)
		{
			bool result = false;
			// Any answer other than Yes returns false without starting a process. The caller
			// treats that as a failure.
			DialogResult dr = MessageBox.Show(this, "Восстановить пользователей базы данных ?",
				"Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr != DialogResult.Yes)
			{
				return result;
			}

			// Создаем объект работы с внешним процессом
			string fileName = Path.Combine(pathToRestoreDir, "roles.backup");
			Process restoreProcess = PgUtil.CreatePgRestoreRolesProcess(fileName, dbAuthData);
			// Подключаем обработчики сообщений потока вывода и ошибок
			restoreProcess.ErrorDataReceived +=
				new DataReceivedEventHandler(pgRestoreDataReceived);
			restoreProcess.OutputDataReceived +=
				new DataReceivedEventHandler(pgRestoreDataReceived);
			restoreProcess.StartInfo.RedirectStandardError = true;
			restoreProcess.StartInfo.RedirectStandardOutput = true;
			// Запускаем процесс
			restoreProcess.Start();
			restoreProcess.BeginOutputReadLine();
			restoreProcess.BeginErrorReadLine();
			// Ждем завершения процесса, чтобы не мучал пользователь на форме
			while (!restoreProcess.HasExited)
			{
				Application.DoEvents();
			}

			// Узнаем вернувшийся код ответа дочернего приложения (0 - если успешное завершение)
            result = (restoreProcess.ExitCode == 0);
			// Закрываем процесс
			restoreProcess.Close();

			return result;
		}

		/// <summary>
		/// Конвертирует базу данных УР-03 в базу УР-03 v2
		/// </summary>
		private void convertButton_Click(object sender, EventArgs e)
		{
			// Спрашиваем у пользователя, можно ли продолжить выполнение этой операции
			if (!AskForUserToContinueDbOperation())
			{
				return;
			}

			// This stays false if authentication is cancelled, but that path returns before any
			// message is shown.
			bool success = false;
			try
			{
				// Проводим аутентификацию
				using (DbAuthForm authForm = new DbAuthForm())
				{
					authForm.dbAuthData = new DbAuthData("localhost", 5432,
														 "postgres", string.Empty);
					// Выводим форму аутентификации для ввода данных
					if (authForm.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					// Запрещаем вмешательство пользователя
					this.Enabled = false;
					// Показываем процесс
					StatusText = "Конвертация базы данных УР-03, подождите...";
					progressBar.Style = ProgressBarStyle.Marquee;
					progressBar.Visible = true;
					// Очищаем консоль
					convertConsoleListBox.Items.Clear();

					// Конвертируем базу данных
					success = PgUtil.ConvertUr03DbToUr03v2Db(authForm.dbAuthData,
						new PgUtil.ConvertUr03DbToUr03v2DbMessageDelegate(convertConsoleListBoxAddMessage));
				}
			}
			finally
			{
				// Устанавливаем начальные значения элементов формы
				StatusText = null;
				progressBar.Style = ProgressBarStyle.Blocks;
				progressBar.Visible = false;
				// Разлочиваем форму
				this.Enabled = true;
			}

            if (success)
            {
				MessageBox.Show(this, "Конвертация базы данных УР-03 успешно завершена.",
                    "Успех", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, "Ошибка конвертации базы данных УР-03.",
                	"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}

		/// <summary>
		/// Добавляет строки в сообщение конвертации
		/// </summary>
		private void convertConsoleListBoxAddMessage(string message)
		{
			// A null message adds nothing, but the UI is still pumped, so a null call can simply
			// keep the form responsive.
			if (message != null)
			{
				convertConsoleListBox.TopIndex = convertConsoleListBox.Items.Add(message);
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Предупреждает пользователя о возможных неприятных последствиях.
		/// </summary>
		/// <returns>True - если пользователь нажмет OK, иначе - False</returns>
		private bool AskForUserToContinueDbOperation()
		{
			// Only OK counts as consent. Closing the box with the window button yields Cancel.
			DialogResult dr = MessageBox.Show(this,
				"Данная операция может занять продолжительное время. В процессе выполнения, ее невозможно будет остановить. В случае перебоя с электропитанием возможна потеря данных. Продолжить выполнение операции ?",
				"Внимание", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			return (dr == DialogResult.OK);
		}

		/// <summary>
		/// Возвращает Listbox, с контекстным меню в котором было нажато меню
		/// Работает только с объектами-наследниками ListBox
		/// </summary>
		/// <param name="sender">объект, вызвавший событие</param>
		/// <returns>Если сработка успешна, вернет источник события</returns>
		private ListBox GetSourceListBox(object sender)
		{
			// One context menu is shared by the three log list boxes, so SourceControl is the only
			// way to tell which log was clicked. Null means the sender was not that kind of menu
			// item.
			if (!(sender is ToolStripMenuItem))
			{
				return null;
			}
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			if (!(menuItem.Owner is ContextMenuStrip))
			{
				return null;
			}
			ContextMenuStrip parentMenu = (ContextMenuStrip)menuItem.Owner;
			if (!(parentMenu.SourceControl is ListBox))
			{
				return null;
			}
			return (ListBox)parentMenu.SourceControl;
		}

		/// <summary>
		/// Собирает строковое представление данных, хранящихся в ListBox
		/// </summary>
		/// <param name="listBox">источник данных для копирования</param>
		/// <returns>Текст сообщения</returns>
		private string GetListBoxText(ListBox listBox)
		{
			StringBuilder result = new StringBuilder();
			// Every item must be a string, as added by the log handlers. Any other item type would
			// throw InvalidCastException here.
			foreach (string s in listBox.Items)
			{
				result.AppendLine(s);
			}
			// An empty log yields an empty string, and both callers then do nothing.
			if (result.Length > 0)
			{
				return result.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Копирует данные из элемента управления в буфер обмена
		/// </summary>
		private void copyMenuItem_Click(object sender, EventArgs e) 
		{
			ListBox listBox = GetSourceListBox(sender);
			if (listBox != null) 
			{
				string text = GetListBoxText(listBox);
				if (!string.IsNullOrEmpty(text)) 
				{
					Clipboard.Clear();
					Clipboard.SetText(text);
				}
			}
		}

		/// <summary>
		/// Сохраняет данные из элемента управления в файл
		/// </summary>
		private void saveMenuItem_Click(object sender, EventArgs e)
		{
			ListBox listBox = GetSourceListBox(sender);
			if (listBox != null) 
			{
				string text = GetListBoxText(listBox);
				if (!string.IsNullOrEmpty(text))
				{
					using (SaveFileDialog sfd = new SaveFileDialog())
					{
						sfd.CheckFileExists = false;
						sfd.CreatePrompt = false;
						sfd.OverwritePrompt = true;
						sfd.CheckPathExists = true;
						sfd.AddExtension = true;
						sfd.DefaultExt = "log";
						sfd.Filter = "Log files (*.log)|*.log";
						sfd.InitialDirectory = "C:\\";
						if (sfd.ShowDialog(this) == DialogResult.OK) 
						{
							// Encoding.Default is the system ANSI code page, so Cyrillic log lines
							// are saved in that code page rather than UTF-8.
							File.WriteAllText(sfd.FileName, text, Encoding.Default);
						}
					}
				}
			}
		}

		/// <summary>
		/// Обновляет базу данных УР-03
		/// </summary>
		private void updateDbButton_Click(object sender, EventArgs e)
		{
			bool success = false;
			try
			{
				// Проводим аутентификацию
				using (DbAuthForm authForm = new DbAuthForm())
				{
					authForm.dbAuthData = new DbAuthData("localhost", 5432,
					                                     "postgres", string.Empty);
					// Выводим форму аутентификации для ввода данных
					if (authForm.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					// Проверяем есть ли многопользовательская версия
					DbType dbType = PgUtil.CheckExistsDb(authForm.dbAuthData);
					// Only the Ur03v2 bit is required. The update is refused when that database is
					// absent, whatever else exists.
					if ((dbType & DbType.Ur03v2) == DbType.None)
					{
						MessageBox.Show(this, "Многопользовательская версия базы данных УР-03 не найдена.",
							"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					// Запрещаем вмешательство пользователя
					this.Enabled = false;
					// Показываем процесс
					StatusText = "Обновление базы данных УР-03, подождите...";
					// Marquee is used because the update call reports no progress.
					progressBar.Style = ProgressBarStyle.Marquee;
					progressBar.Visible = true;

					// Обновляем базу данных УР-03
					success = PgUtil.Update1Db(authForm.dbAuthData);
				}
			}
			finally
			{
				// Устанавливаем начальные значения элементов формы
				StatusText = null;
				progressBar.Style = ProgressBarStyle.Blocks;
				progressBar.Visible = false;
				// Разлочиваем форму
				this.Enabled = true;
			}

			if (success)
			{
				MessageBox.Show(this, "Обновление базы данных УР-03 успешно завершено.",
					"Успех", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(this, "Ошибка конвертации базы данных УР-03.",
					"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
