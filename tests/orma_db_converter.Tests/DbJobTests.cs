/*
 * Runs PgUtil's server checks, dump and restore processes, database recreation, the UR-03 to UR-03
 * v2 copy and Update 1 against a local PostgreSQL server, logging in as postgres with an empty
 * password. xUnit creates a new instance for each test, so every test gets its own temporary
 * directory and starts and ends with orma02, orma03 and orma03_v2 dropped. Tests build their
 * fixtures and check results through Exec and Scalar, each of which opens its own short-lived
 * connection. Run drives the utility processes and collects their output lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Npgsql;
using Xunit;

// Тесты создают и удаляют одни и те же базы данных, поэтому выполняются по очереди
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace orma_db_converter.Tests
{
	/// <summary>
	/// Задания вкладок формы на сервере PostgreSQL (localhost:5432, postgres, без пароля),
	/// через PgUtil в том порядке, в каком его вызывает MainForm
	/// </summary>
	public class DbJobTests : IDisposable
	{
		/// <summary>
		/// Данные для подключения, которыми заполнена форма аутентификации
		/// </summary>
		private static readonly DbAuthData Auth = new DbAuthData("localhost", 5432, "postgres", string.Empty);

		/// <summary>
		/// Каталог для сохранения баз данных
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public DbJobTests()
		{
			Directory.CreateDirectory(dir);
			// Dropping before the test as well as after keeps databases left by an interrupted run
			// from changing the results.
			DropDbs();
		}

		public void Dispose()
		{
			DropDbs();
			// The recursive delete also removes any backup files the test wrote.
			Directory.Delete(dir, true);
		}

		[Fact]
		public void BackupWritesDumpsAndRoles()
		{
			CreateDevicesDb("orma02");
			CreateDevicesDb("orma03");
			// The flags combine as Ur02 (1) | Ur03 (2) = 3; orma03_v2 does not exist, so its bit
			// stays clear.
			Assert.Equal(DbType.Ur02 | DbType.Ur03, PgUtil.CheckExistsDb(Auth));

			List<string> log = new List<string>();
			string fileName = Path.Combine(dir, "ur02db.backup");
			// A zero exit code means the utility succeeded; both runs append to the same log.
			Assert.Equal(0, Run(PgUtil.CreatePgDumpProcess(fileName, "orma02", Auth), log));
			Assert.Equal(0, Run(PgUtil.CreatePgDumpRolesProcess(Path.Combine(dir, "roles.backup"), Auth), log));

			// Подробный вывод утилиты попадает в журнал, файл сохранен в формате custom
			Assert.Contains(log, line => line.StartsWith("pg_dump:"));
			// Custom-format archives from pg_dump begin with the text PGDMP.
			Assert.StartsWith("PGDMP", File.ReadAllText(fileName));
			Assert.Contains("CREATE ROLE postgres", File.ReadAllText(Path.Combine(dir, "roles.backup")));
			// roles.backup is not one of the three file names CheckExistsDbBackup looks for, so
			// only Ur02 is found.
			Assert.Equal(DbType.Ur02, PgUtil.CheckExistsDbBackup(dir));
		}

		[Fact]
		public void RestoreReturnsChangedRow()
		{
			CreateDevicesDb("orma02");
			string fileName = Path.Combine(dir, "ur02db.backup");
			string rolesFileName = Path.Combine(dir, "roles.backup");
			List<string> log = new List<string>();
			Assert.Equal(0, Run(PgUtil.CreatePgDumpProcess(fileName, "orma02", Auth), log));
			Assert.Equal(0, Run(PgUtil.CreatePgDumpRolesProcess(rolesFileName, Auth), log));
			// The change is made after the dump, so reading back 'beta' later shows that the row
			// came from the archive.
			Exec("orma02", "UPDATE devices SET name = 'changed' WHERE id = 2");

			Assert.True(PgUtil.CleanDb(Auth, "orma02"));
			Assert.Equal(0L, Scalar("postgres", "SELECT count(*) FROM pg_tables WHERE tablename = 'devices'"));
			Assert.Equal(0, Run(PgUtil.CreatePgRestoreProcess(fileName, "orma02", Auth), log));
			// psql run without ON_ERROR_STOP still exits with 0 when the CREATE ROLE for an
			// existing role fails.
			Assert.Equal(0, Run(PgUtil.CreatePgRestoreRolesProcess(rolesFileName, Auth), log));

			Assert.Equal("beta", Scalar("orma02", "SELECT name FROM devices WHERE id = 2"));
			// Three rows confirm that the whole table was restored, not just the changed row.
			Assert.Equal(3L, Scalar("orma02", "SELECT count(*) FROM devices"));
		}

		[Fact]
		public void CheckExistsDbBackupFindsOnlyBackupFiles()
		{
			Assert.Equal(DbType.None, PgUtil.CheckExistsDbBackup(dir));
			File.WriteAllText(Path.Combine(dir, "ur03db.backup"), string.Empty);
			File.WriteAllText(Path.Combine(dir, "ur03v2db.backup"), string.Empty);
			// Only file existence is checked, so empty files count. roles.backup is ignored,
			// giving Ur03 (2) | Ur03v2 (4) = 6.
			File.WriteAllText(Path.Combine(dir, "roles.backup"), string.Empty);
			Assert.Equal(DbType.Ur03 | DbType.Ur03v2, PgUtil.CheckExistsDbBackup(dir));
		}

		[Fact]
		public void RefusedLoginFindsNoDbAndCleansNothing()
		{
			CreateDevicesDb("orma02");
			DbAuthData refused = new DbAuthData("localhost", 5432, "no_such_user", string.Empty);

			// The login fails, and both methods catch the exception: CheckExistsDb returns None
			// and CleanDb returns false.
			Assert.Equal(DbType.None, PgUtil.CheckExistsDb(refused));
			Assert.False(PgUtil.CleanDb(refused, "orma02"));
			// The helpers still connect as postgres; three rows prove that the drop never ran.
			Assert.Equal(3L, Scalar("orma02", "SELECT count(*) FROM devices"));
		}

		[Fact]
		public void ConvertCopiesUr03IntoUr03v2()
		{
			CreateDevicesDb("orma03");
			List<string> messages = new List<string>();

			// The list's Add method serves as the message delegate, so every progress or error
			// line is kept.
			Assert.True(PgUtil.ConvertUr03DbToUr03v2Db(Auth, messages.Add));

			Assert.NotEmpty(messages);
			Assert.Equal(3L, Scalar("orma03_v2", "SELECT count(*) FROM devices"));
			Assert.Equal(3L, Scalar("orma03", "SELECT count(*) FROM devices"));
			// The source survives the copy, so both bits are set: 2 | 4 = 6.
			Assert.Equal(DbType.Ur03 | DbType.Ur03v2, PgUtil.CheckExistsDb(Auth));
		}

		[Fact]
		public void SecondConvertIsRefusedAndKeepsUr03v2()
		{
			CreateDevicesDb("orma03");
			Assert.True(PgUtil.ConvertUr03DbToUr03v2Db(Auth, delegate(string message) { }));
			// The copy is changed so that a second conversion that replaced it would show up as
			// three rows instead of two.
			Exec("orma03_v2", "DELETE FROM devices WHERE id = 1");
			List<string> messages = new List<string>();

			// CREATE DATABASE fails because orma03_v2 exists, and the server's message reaches the
			// delegate.
			Assert.False(PgUtil.ConvertUr03DbToUr03v2Db(Auth, messages.Add));

			// В журнал выводится ответ сервера
			Assert.Contains(messages, message => message.Contains("already exists"));
			Assert.Equal(2L, Scalar("orma03_v2", "SELECT count(*) FROM devices"));
		}

		[Fact]
		public void UpdateAddsEmptyCalibrationTable()
		{
			// Update1Db connects only to orma03_v2, so an empty database is enough.
			Exec("postgres", "CREATE DATABASE orma03_v2");

			Assert.True(PgUtil.Update1Db(Auth));

			Assert.Equal(0L, Scalar("orma03_v2", "SELECT count(*) FROM fuel_sensor_calibration"));
			Exec("orma03_v2", "INSERT INTO fuel_sensor_calibration VALUES (7, 100, 12.5)");
			// The composite primary key (device_id, sensor_value) rejects a second row for the
			// pair (7, 100), even with a different volume.
			Assert.Throws<PostgresException>(
				() => Exec("orma03_v2", "INSERT INTO fuel_sensor_calibration VALUES (7, 100, 13.0)"));
		}

		[Fact]
		public void SecondUpdateFailsAndKeepsData()
		{
			Exec("postgres", "CREATE DATABASE orma03_v2");
			Assert.True(PgUtil.Update1Db(Auth));
			Exec("orma03_v2", "INSERT INTO fuel_sensor_calibration VALUES (7, 100, 12.5)");

			// CREATE TABLE fails because the table exists, and the transaction is disposed without
			// Commit, which rolls it back.
			Assert.False(PgUtil.Update1Db(Auth));

			Assert.Equal(12.5, Scalar("orma03_v2", "SELECT fuel_volume FROM fuel_sensor_calibration"));
		}

		/// <summary>
		/// Создает базу данных с таблицей устройств из трех строк
		/// </summary>
		private static void CreateDevicesDb(string dbName)
		{
			Exec("postgres", "CREATE DATABASE " + dbName);
			// Npgsql runs both statements in one command.
			Exec(dbName, "CREATE TABLE devices (id integer PRIMARY KEY, name text); "
				+ "INSERT INTO devices VALUES (1, 'alpha'), (2, 'beta'), (3, 'gamma')");
		}

		/// <summary>
		/// Удаляет базы данных конвертера
		/// </summary>
		private static void DropDbs()
		{
			foreach (string dbName in new string[] { "orma02", "orma03", "orma03_v2" })
			{
				Exec("postgres", "DROP DATABASE IF EXISTS " + dbName);
			}
		}

		/// <summary>
		/// Открывает подключение к базе данных без пула
		/// </summary>
		private static NpgsqlConnection Open(string dbName)
		{
			// Without pooling, closing the connection ends the server session. Otherwise an idle
			// pooled session would block DROP DATABASE and CREATE DATABASE ... TEMPLATE on that
			// database.
			NpgsqlConnection connection = new NpgsqlConnection(
				"Host=localhost;Port=5432;Username=postgres;Pooling=false;Database=" + dbName);
			connection.Open();
			return connection;
		}

		/// <summary>
		/// Выполняет команду SQL в базе данных
		/// </summary>
		private static void Exec(string dbName, string sql)
		{
			using (NpgsqlConnection connection = Open(dbName))
			using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
			{
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Возвращает первое значение результата запроса
		/// </summary>
		private static object Scalar(string dbName, string sql)
		{
			using (NpgsqlConnection connection = Open(dbName))
			using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
			{
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// Запускает процесс так же, как MainForm, и ждет его завершения
		/// </summary>
		/// <returns>Код завершения процесса</returns>
		private static int Run(Process process, List<string> log)
		{
			DataReceivedEventHandler handler = delegate(object sender, DataReceivedEventArgs e)
			{
				// A null Data value marks the end of the stream and is not logged.
				if (e.Data != null)
				{
					// Stdout and stderr callbacks can arrive on different threads at the same
					// time, so additions to the list are serialized.
					lock (log)
					{
						log.Add(e.Data);
					}
				}
			};
			process.ErrorDataReceived += handler;
			process.OutputDataReceived += handler;
			// Redirection must be set before Start, or BeginOutputReadLine and BeginErrorReadLine
			// throw.
			process.StartInfo.RedirectStandardError = true;
			process.StartInfo.RedirectStandardOutput = true;
			process.Start();
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			// WaitForExit without a timeout also waits for both redirected streams to be read to
			// their end, so the log is complete afterwards.
			process.WaitForExit();
			// The exit code is read before Close, because Close releases the process and ExitCode
			// would then throw.
			int exitCode = process.ExitCode;
			process.Close();
			return exitCode;
		}
	}
}
