namespace UIntCollections
{
	/// <summary>
	/// A read-only list of unsigned integers, by uint or int index.
	/// </summary>
	abstract class UIntListBase
	{
		public abstract uint Length { get; }

		public abstract int Count { get; }

		public abstract uint this[uint index] { get; }

		public abstract uint this[int index] { get; }
	}
}
