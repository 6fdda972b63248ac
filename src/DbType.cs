using System;

namespace orma_db_converter
{
	/// <summary>
	/// Базы данных, с которыми работает конвертер
	/// </summary>
	[Flags]
	public enum DbType
	{
		/// <summary>
		/// Ни одной базы данных
		/// </summary>
		None = 0,
		/// <summary>
		/// База данных устройств УР-02 (orma02)
		/// </summary>
		Ur02 = 1,
		/// <summary>
		/// База данных устройств УР-03 (orma03)
		/// </summary>
		Ur03 = 2,
		/// <summary>
		/// Многопользовательская база данных устройств УР-03 v2 (orma03_v2)
		/// </summary>
		Ur03v2 = 4
	}
}
