using System;
using System.Diagnostics;
using System.IO;
using Npgsql;

namespace orma_db_converter
{
	/// <summary>
	/// Вспомогательные методы работы с сервером PostgreSQL и его утилитами
	/// </summary>
	public static class PgUtil
	{
		/// <summary>
		/// Делегат вывода сообщений о ходе конвертации базы данных
		/// </summary>
		/// <param name="message">текст сообщения</param>
		public delegate void ConvertUr03DbToUr03v2DbMessageDelegate(string message);

		/// <summary>
		/// Имя базы данных УР-02 на сервере
		/// </summary>
		private const string Ur02DbName = "orma02";
		/// <summary>
		/// Имя базы данных УР-03 на сервере
		/// </summary>
		private const string Ur03DbName = "orma03";
		/// <summary>
		/// Имя многопользовательской базы данных УР-03 v2 на сервере
		/// </summary>
		private const string Ur03v2DbName = "orma03_v2";
		/// <summary>
		/// Служебная база данных, к которой подключаемся для создания и удаления баз данных
		/// </summary>
		private const string ServiceDbName = "postgres";

		/// <summary>
		/// Скрипт обновления Update 1: калибровочная таблица датчика топлива,
		/// сопоставляющая показание датчика устройства объему топлива
		/// </summary>
		private const string Update1Script =
			"CREATE TABLE fuel_sensor_calibration (" +
			"device_id integer, " +
			"sensor_value integer, " +
			"fuel_volume double precision, " +
			"PRIMARY KEY (device_id, sensor_value))";

		/// <summary>
		/// Проверяет какие базы данных есть на сервере
		/// </summary>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Существующие базы данных, None - если их нет или к серверу не удалось подключиться</returns>
		public static DbType CheckExistsDb(DbAuthData dbAuthData)
		{
			DbType result = DbType.None;
			try
			{
				using (NpgsqlConnection connection = OpenConnection(dbAuthData, ServiceDbName))
				{
					if (ExistsDb(connection, Ur02DbName))
					{
						result |= DbType.Ur02;
					}
					if (ExistsDb(connection, Ur03DbName))
					{
						result |= DbType.Ur03;
					}
					if (ExistsDb(connection, Ur03v2DbName))
					{
						result |= DbType.Ur03v2;
					}
				}
			}
			catch (Exception)
			{
				return DbType.None;
			}
			return result;
		}

		/// <summary>
		/// Проверяет какие сохраненные базы данных есть в каталоге
		/// </summary>
		/// <param name="pathToDir">каталог с сохраненными базами данных</param>
		/// <returns>Базы данных, файлы которых найдены в каталоге</returns>
		public static DbType CheckExistsDbBackup(string pathToDir)
		{
			DbType result = DbType.None;
			// Имена файлов те же, под которыми MainForm сохраняет базы данных
			if (File.Exists(Path.Combine(pathToDir, "ur02db.backup")))
			{
				result |= DbType.Ur02;
			}
			if (File.Exists(Path.Combine(pathToDir, "ur03db.backup")))
			{
				result |= DbType.Ur03;
			}
			if (File.Exists(Path.Combine(pathToDir, "ur03v2db.backup")))
			{
				result |= DbType.Ur03v2;
			}
			return result;
		}

		/// <summary>
		/// Создает процесс pg_dump, сохраняющий базу данных в файл
		/// </summary>
		/// <param name="fileName">файл для сохранения</param>
		/// <param name="dbName">имя базы данных</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Незапущенный процесс</returns>
		public static Process CreatePgDumpProcess(string fileName, string dbName, DbAuthData dbAuthData)
		{
			return CreateProcess("pg_dump",
				string.Format("--format=custom --verbose --file=\"{0}\" \"{1}\"", fileName, dbName), dbAuthData);
		}

		/// <summary>
		/// Создает процесс pg_dumpall, сохраняющий пользователей базы данных в файл
		/// </summary>
		/// <param name="fileName">файл для сохранения</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Незапущенный процесс</returns>
		public static Process CreatePgDumpRolesProcess(string fileName, DbAuthData dbAuthData)
		{
			return CreateProcess("pg_dumpall",
				string.Format("--roles-only --verbose --file=\"{0}\"", fileName), dbAuthData);
		}

		/// <summary>
		/// Удаляет базу данных, если она есть, и создает ее пустой
		/// </summary>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <param name="dbName">имя базы данных</param>
		/// <returns>True - если база данных пересоздана, иначе - False</returns>
		public static bool CleanDb(DbAuthData dbAuthData, string dbName)
		{
			try
			{
				using (NpgsqlConnection connection = OpenConnection(dbAuthData, ServiceDbName))
				{
					ExecuteNonQuery(connection, "DROP DATABASE IF EXISTS " + QuoteIdentifier(dbName));
					ExecuteNonQuery(connection, "CREATE DATABASE " + QuoteIdentifier(dbName));
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Создает процесс pg_restore, восстанавливающий базу данных из файла
		/// </summary>
		/// <param name="fileName">файл сохраненной базы данных</param>
		/// <param name="dbName">имя базы данных</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Незапущенный процесс</returns>
		public static Process CreatePgRestoreProcess(string fileName, string dbName, DbAuthData dbAuthData)
		{
			return CreateProcess("pg_restore",
				string.Format("--verbose --dbname=\"{0}\" \"{1}\"", dbName, fileName), dbAuthData);
		}

		/// <summary>
		/// Создает процесс psql, восстанавливающий пользователей базы данных из файла
		/// </summary>
		/// <param name="fileName">файл сохраненных пользователей</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Незапущенный процесс</returns>
		public static Process CreatePgRestoreRolesProcess(string fileName, DbAuthData dbAuthData)
		{
			return CreateProcess("psql",
				string.Format("--dbname=\"{0}\" --file=\"{1}\"", ServiceDbName, fileName), dbAuthData);
		}

		/// <summary>
		/// Создает многопользовательскую базу данных УР-03 v2 копированием базы данных УР-03
		/// </summary>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <param name="messageDelegate">метод вывода сообщений о ходе конвертации</param>
		/// <returns>True - если база данных УР-03 v2 создана, иначе - False</returns>
		public static bool ConvertUr03DbToUr03v2Db(DbAuthData dbAuthData,
			ConvertUr03DbToUr03v2DbMessageDelegate messageDelegate)
		{
			try
			{
				messageDelegate(string.Format("Подключение к серверу {0}:{1}...", dbAuthData.Host, dbAuthData.Port));
				using (NpgsqlConnection connection = OpenConnection(dbAuthData, ServiceDbName))
				{
					messageDelegate("Создание базы данных УР-03 v2 из базы данных УР-03...");
					// База данных создается целиком одной командой: либо полностью, либо никак
					ExecuteNonQuery(connection, "CREATE DATABASE " + QuoteIdentifier(Ur03v2DbName)
						+ " TEMPLATE " + QuoteIdentifier(Ur03DbName));
				}
				messageDelegate("База данных УР-03 v2 создана.");
			}
			catch (Exception ex)
			{
				messageDelegate("Ошибка: " + ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Применяет к базе данных УР-03 v2 обновление Update 1 одной транзакцией
		/// </summary>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>True - если обновление применено, иначе - False</returns>
		public static bool Update1Db(DbAuthData dbAuthData)
		{
			try
			{
				using (NpgsqlConnection connection = OpenConnection(dbAuthData, Ur03v2DbName))
				using (NpgsqlTransaction transaction = connection.BeginTransaction())
				{
					ExecuteNonQuery(connection, Update1Script);
					transaction.Commit();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Создает процесс утилиты PostgreSQL с параметрами подключения к серверу
		/// </summary>
		/// <param name="utilityName">имя утилиты</param>
		/// <param name="arguments">параметры утилиты</param>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <returns>Незапущенный процесс</returns>
		private static Process CreateProcess(string utilityName, string arguments, DbAuthData dbAuthData)
		{
			Process process = new Process();
			process.StartInfo.FileName = utilityName;
			// Пароль утилита не запрашивает: он передается через переменную окружения
			process.StartInfo.Arguments = string.Format("--host=\"{0}\" --port={1} --username=\"{2}\" --no-password {3}",
				dbAuthData.Host, dbAuthData.Port, dbAuthData.User, arguments);
			process.StartInfo.EnvironmentVariables["PGPASSWORD"] = dbAuthData.Password;
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.CreateNoWindow = true;
			return process;
		}

		/// <summary>
		/// Открывает подключение к базе данных
		/// </summary>
		/// <param name="dbAuthData">данные для подключения к серверу</param>
		/// <param name="dbName">имя базы данных</param>
		/// <returns>Открытое подключение</returns>
		private static NpgsqlConnection OpenConnection(DbAuthData dbAuthData, string dbName)
		{
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
			builder.Host = dbAuthData.Host;
			builder.Port = dbAuthData.Port;
			builder.Username = dbAuthData.User;
			builder.Password = dbAuthData.Password;
			builder.Database = dbName;
			// Подключение не остается в пуле, иначе базу данных, к которой подключались, не удалить
			builder.Pooling = false;
			NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString);
			connection.Open();
			return connection;
		}

		/// <summary>
		/// Проверяет есть ли база данных на сервере
		/// </summary>
		/// <param name="connection">открытое подключение к серверу</param>
		/// <param name="dbName">имя базы данных</param>
		/// <returns>True - если база данных есть, иначе - False</returns>
		private static bool ExistsDb(NpgsqlConnection connection, string dbName)
		{
			using (NpgsqlCommand command = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @name", connection))
			{
				command.Parameters.AddWithValue("name", dbName);
				return (command.ExecuteScalar() != null);
			}
		}

		/// <summary>
		/// Выполняет команду SQL без результата
		/// </summary>
		/// <param name="connection">открытое подключение к серверу</param>
		/// <param name="sql">текст команды</param>
		private static void ExecuteNonQuery(NpgsqlConnection connection, string sql)
		{
			using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
			{
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Заключает имя базы данных в кавычки для подстановки в команду SQL
		/// </summary>
		/// <param name="name">имя</param>
		/// <returns>Имя в кавычках</returns>
		private static string QuoteIdentifier(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}
	}
}
