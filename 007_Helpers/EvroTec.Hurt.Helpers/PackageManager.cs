using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Helpers
{
	public static class PackageManager
	{
		/// <summary>
		/// Wykonuje zadany algorytm iterowany w paczkach podzielonych wartością packageSize. Dla pustej tablicy nie wykonuje żadnej iteracji.
		/// </summary>
		/// <typeparam name="T">Konkretny typ danych tablicy</typeparam>
		/// <param name="action">Zadana akcja do wykonania na danej paczce</param>
		/// <param name="packageSize">Rozmiar paczki, powinien byc > 0</param>
		/// <param name="data">Całość danych do iterowania w paczkach</param>
		public static void ExecuteInBatches<T>(Action<T[]> action, int packageSize, params T[] data)
		{
			// The size is checked before the data, so a bad size throws even when there is nothing
			// to process.
			if (packageSize <= 0)
			{
				throw new ArgumentException("Package size must be greater than zero.", nameof(packageSize));
			}

			if (data == null || data.Length == 0)
			{
				return;
			}

			// The last batch holds the remainder: 10 items in packages of 4 give batches of 4, 4
			// and 2. Each batch is a new array.
			for (var i = 0; i < data.Length; i += packageSize)
			{
				var batchSize = Math.Min(packageSize, data.Length - i);
				var batch = new T[batchSize];
				Array.Copy(data, i, batch, 0, batchSize);
				action(batch);
			}
		}

		public static void ExecuteInBatches<T, Tt>(Action<Dictionary<T, Tt>> action, int packageSize, Dictionary<T, Tt> data)
		{
			if (packageSize <= 0)
			{
				throw new ArgumentException("Package size must be greater than zero.", nameof(packageSize));
			}

			if (data == null || data.Count == 0)
			{
				return;
			}

			// One dictionary instance is reused and cleared after every call, so the action must
			// copy the batch if it keeps it.
			var batch = new Dictionary<T, Tt>(packageSize);
			var counter = 0;

			foreach (var item in data)
			{
				batch.Add(item.Key, item.Value);
				counter++;

				if (counter == packageSize)
				{
					action(batch);
					batch.Clear();
					counter = 0;
				}
			}

			// This sends the remainder. With 7 entries in packages of 3, it sends the final single
			// entry.
			if (batch.Count > 0)
			{
				action(batch);
			}
		}

		public static T[] GetDataPackage<T>(this IEnumerable<T> collection, int packageNumber,
			int packageSize)
		{
			if (packageNumber < 1)
			{
				throw new ArgumentOutOfRangeException(nameof(packageNumber), "Package number must be >= 1.");
			}

			if (packageSize <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(packageSize), "Package size must be > 0.");
			}

			// Package numbers start at 1. Package 3 of size 50 starts at offset 100.
			var offset = (packageNumber - 1) * packageSize;

			return collection.SkipAndTakeSafe(offset, packageSize).ToArray();
		}
	}
}
