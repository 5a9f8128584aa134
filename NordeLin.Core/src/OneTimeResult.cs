/*
 * Pairs a value with a CanExecute flag; both are set only by the constructor.
 */
namespace NordeLin.Core {
	public class OneTimeResult<T> {
		public bool CanExecute { get; private set; }
		public T Result { get; private set; }
		
		public OneTimeResult( bool canExecute, T result ) {
			CanExecute = canExecute;
			Result = result;
		}
	}
}
