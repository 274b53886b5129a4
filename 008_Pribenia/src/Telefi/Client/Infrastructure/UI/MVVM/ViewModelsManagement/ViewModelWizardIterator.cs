/*
 * Walks a ViewModelPathBag forward or backward from a start index and returns the first item a
 * test accepts. The stepping functions are picked from the wizard behavior: Linear and Brothers
 * share plain increments, while Cyclic wraps around the ends. All candidate indexes are built
 * first and then tested in order.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
	internal class ViewModelWizardIterator<T> where T : class
	{
		private static readonly Func<int, int, int> LinearNextFunc = (i, nb) => i + 1;
		private static readonly Func<int, int, int> LinearPreviousFunc = (i, nb) => i - 1;
		private static readonly Func<int, int, int> CyclicNextFunc = (i, nb) => (i + 1) % nb;
		/// <summary>
		/// Stepping back from 0 wraps to the last index, nb - 1.
		/// </summary>
		private static readonly Func<int, int, int> CyclicPreviousFunc = (i, nb) => i != 0 ? i - 1 : nb - 1;

		private readonly Func<int, int, int> NextFunc;
		private readonly Func<int, int, int> PreviousFunc;
		private readonly ViewModelPathBag<T> List;

		public ViewModelWizardIterator(ViewModelWizardBehavior wizardBehavior, ViewModelPathBag<T> list)
		{
			switch (wizardBehavior)
			{
				case ViewModelWizardBehavior.Linear:
				case ViewModelWizardBehavior.Brothers:
					NextFunc = LinearNextFunc;
					PreviousFunc = LinearPreviousFunc;
					break;
				case ViewModelWizardBehavior.Cyclic:
					NextFunc = CyclicNextFunc;
					PreviousFunc = CyclicPreviousFunc;
					break;
			}

			List = list;
		}

		public bool TryGetNext(int startIndex, Func<T, bool> testFunc, out T found)
		{
			return TryGet(startIndex, NextFunc, testFunc, out found);
		}

		public bool TryGetPrevious(int startIndex, Func<T, bool> testFunc, out T found)
		{
			return TryGet(startIndex, PreviousFunc, testFunc, out found);
		}

		/// <summary>
		/// The do-while always adds at least one index. It stops after an index leaves the range or
		/// after nb steps. For example, linear from 0 with nb = 3 gives 1, 2, 3. Cyclic from 1
		/// gives 2, 0, 1, which ends on the start item itself.
		/// </summary>
		private List<int> BuildIndexToTestInOrderFrom(int startIndex, Func<int, int, int> computeIndexFunc)
		{
			var indexes = new List<int>();
			var nb = List.Count;
			var nextIndex = startIndex;
			var step = 0;
			do
			{
				nextIndex = computeIndexFunc(nextIndex, nb);
				indexes.Add(nextIndex);
				step++;
			} while (0 <= nextIndex && nextIndex < nb && step < nb);

			return indexes;
		}

		private bool TryGet(int startIndex, Func<int, int, int> computeIndexFunc, Func<T, bool> testFunc, out T found)
		{
			found = default(T);

			var indexes = BuildIndexToTestInOrderFrom(startIndex, computeIndexFunc);
			if (indexes.Count == 0)
				return false;

			for (int i = 0; i < indexes.Count; i++)
			{
				var index = indexes[i];

				// An out-of-range index ends the search, because linear stepping has run past an
				// end of the list. With linear stepping, an empty list therefore gives false.
				if (index < 0 || index >= List.Count)
					return false;

				T current = List[index];

				if (testFunc(current))
				{
					found = current;
					return true;
				}
			}

			return false;
		}
	}
}
