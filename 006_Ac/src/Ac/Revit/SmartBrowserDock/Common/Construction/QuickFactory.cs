/*
 * Wraps a delegate as an IFactory: Construct passes its helper to the delegate given at
 * construction and returns that delegate's result.
 */
using RensaTec.Repository.Data.Factory.Interfaces;
using System;

namespace Ac.Revit.SmartBrowserDock.Common.Construction
{
	public class QuickFactory<T, THelper> : IFactory<T, THelper>
	{
		#region Private

		#region Properties

		private Func<THelper, T> _factoryMethod;

		#endregion

		#endregion

		#region Constructor

		public QuickFactory(Func<THelper, T> factoryMethod)
		{
			// Rejecting null here lets Construct call the delegate without a guard of its own.
			if (factoryMethod == null) { throw new ArgumentNullException(nameof(factoryMethod)); }
			_factoryMethod = factoryMethod;
		}

		#endregion

		#region Public

		public T Construct(THelper helper)
		{
			return _factoryMethod.Invoke(helper);
		}

		#endregion
	}
}
