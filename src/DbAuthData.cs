namespace orma_db_converter
{
	/// <summary>
	/// Данные для подключения к серверу базы данных
	/// </summary>
	public class DbAuthData
	{
		/// <summary>
		/// Создает данные для подключения к серверу
		/// </summary>
		/// <param name="host">адрес сервера</param>
		/// <param name="port">порт сервера</param>
		/// <param name="user">имя пользователя</param>
		/// <param name="password">пароль пользователя</param>
		public DbAuthData(string host, int port, string user, string password)
		{
			Host = host;
			Port = port;
			User = user;
			Password = password;
		}

		/// <summary>
		/// Адрес сервера
		/// </summary>
		public string Host { get; private set; }

		/// <summary>
		/// Порт сервера
		/// </summary>
		public int Port { get; private set; }

		/// <summary>
		/// Имя пользователя
		/// </summary>
		public string User { get; private set; }

		/// <summary>
		/// Пароль пользователя
		/// </summary>
		public string Password { get; private set; }
	}
}
