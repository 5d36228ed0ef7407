using System;
using System.Collections.Generic;

namespace ArCalcCad
{
	/// <summary>
	/// Bildung einer Wertetabelle der übergebenen Wert- id und des Klartextes
	/// </summary>
	public class AvailableValue
		{
		/// <summary>
		/// class for comparing <see cref="AvailableValue"/> instances
		/// </summary>
		public class Comparer : IComparer<AvailableValue>
		{
			/// <summary>
			/// compares two instances
			/// </summary>
			/// <param name="av1"></param>
			/// <param name="av2"></param>
			/// <returns>
			/// <code>&lt; 0 </code> if first parameter is "less" then second<br></br>
			/// <code> 0 </code> if first parameter "equals" second<br></br>
			/// <code>&gt; 0 </code> if first parameter is "greater" then second<br></br>
			/// </returns>
			public virtual int Compare(AvailableValue av1, AvailableValue av2)
			{
				// Null instances or null names sort as an empty string, so they come first.
				string s1 = av1?.Name ?? string.Empty;
				string s2 = av2?.Name ?? string.Empty;

				// Culture-sensitive comparison on the German name only. Id and NeutralName do not
				// affect the order.
				return (s1.CompareTo(s2));
			}
		}

		/// <summary>
		/// Wert ID
		/// </summary>
		public int Id { get; }

		/// <summary>
		/// Bezeichnung der Wert ID/ deutsch
		/// </summary>
		public string Name { get; } = string.Empty;

		/// <summary>
		/// Bezeichnung der Wert ID/ englisch
		/// </summary>
		public string NeutralName { get; } = string.Empty;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="id">Wert ID</param>
		/// <param name="name">Bezeichnung der Wert ID/ deutsch</param>
		/// <param name="neutralName">Bezeichnung der Wert ID/ englisch</param>
		public AvailableValue(int id, string name, string neutralName)
		{
			Id = id;
			Name = name;
			NeutralName = neutralName;
		}
	}
}
