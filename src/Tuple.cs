/*
 * Serializable, mutable pair, triple and quadruple types with public fields. The pair and triple
 * override equality and hashing so they can act as dictionary keys by value, while the
 * four-element version keeps reference equality and default hashing.
 */
using UnityEngine;
using System;

[Serializable]
public class Tuple<T1,T2> {
	[SerializeField]
	public T1 _1;
	[SerializeField]
	public T2 _2;

	public Tuple(){
		_1 = default(T1);
		_2 = default(T2);
	}
	public Tuple(Tuple<T1,T2> src){
		_1 = src._1;
		_2 = src._2;
	}
	public Tuple(T1 t1, T2 t2){
		_1 = t1;
		_2 = t2;
	}
	/// <summary>
	/// Swaps the 16-bit halves of the second hash before the XOR so that swapped pairs hash apart:
	/// (1,2) gives 1 ^ 0x20000 = 0x20001, while (2,1) gives 0x10002. _1 and _2 must be non-null,
	/// since GetHashCode is called on each; Equals and ToString have the same need.
	/// </summary>
	public override int GetHashCode ()
	{
		int h2 = _2.GetHashCode();
		return _1.GetHashCode() ^ 
		unchecked((int)(((uint)(h2 & 0x0000FFFF)<<16) | ((uint)(h2 & 0xFFFF0000)>>16)));
	}
	public override bool Equals (object obj)
	{
		// Requires exactly Tuple<T1,T2>, so an instance of a subclass never equals one, even when
		// its fields are equal.
		if (obj == null || obj.GetType()!=typeof(Tuple<T1,T2>)) return false;
		return _1.Equals(((Tuple<T1,T2>)obj)._1) && _2.Equals(((Tuple<T1,T2>)obj)._2);
	}
	public override string ToString ()
	{
		return "<" + _1.ToString() + "," + _2.ToString() + ">";
	}
}

[Serializable]
public class Tuple<T1,T2,T3> {
	[SerializeField]
	public T1 _1;
	[SerializeField]
	public T2 _2;
	[SerializeField]
	public T3 _3;

	public Tuple(){
		_1 = default(T1);
		_2 = default(T2);
		_3 = default(T3);
	}
	public Tuple(Tuple<T1,T2,T3> src){
		_1 = src._1;
		_2 = src._2;
		_3 = src._3;
	}
	public Tuple(T1 t1, T2 t2, T3 t3){
		_1 = t1;
		_2 = t2;
		_3 = t3;
	}
	/// <summary>
	/// Rotates the third hash by 12 bits rather than 16, so each position is mixed differently
	/// before the XOR.
	/// </summary>
	public override int GetHashCode ()
	{
		int h2 = _2.GetHashCode();
		int h3 = _3.GetHashCode();
		return _1.GetHashCode() ^ 
			unchecked((int)(((uint)(h2 & 0x0000FFFF)<<16) | ((uint)(h2 & 0xFFFF0000)>>16))) ^ 
			unchecked((int)(((uint)(h3 & 0x000FFFFF)<<12) | ((uint)(h3 & 0xFFF00000)>>20)));
	}
	public override bool Equals (object obj)
	{
		if (obj == null || obj.GetType()!=typeof(Tuple<T1,T2,T3>)) return false;
		return 	_1.Equals(((Tuple<T1,T2,T3>)obj)._1) && 
				_2.Equals(((Tuple<T1,T2,T3>)obj)._2) && 
				_3.Equals(((Tuple<T1,T2,T3>)obj)._3);
	}
	public override string ToString ()
	{
		return "<" + _1.ToString() + "," + _2.ToString()+ "," + _3.ToString() + ">";
	}
}

[Serializable]
public class Tuple<T1, T2, T3, T4>
{
	[SerializeField]
	public T1 _1;
	[SerializeField]
	public T2 _2;
	[SerializeField]
	public T3 _3;
	[SerializeField]
	public T4 _4;

	public Tuple()
	{
		_1 = default(T1);
		_2 = default(T2);
		_3 = default(T3);
		_4 = default(T4);
	}
	public Tuple (Tuple<T1, T2, T3, T4> src)
	{
		_1 = src._1;
		_2 = src._2;
		_3 = src._3;
		_4 = src._4;
	}
	public Tuple (T1 t1, T2 t2, T3 t3, T4 t4)
	{
		_1 = t1;
		_2 = t2;
		_3 = t3;
		_4 = t4;
	}
}
