/*
 * Four generic pairs of values, each named for its role: left/right, start/end, top/bottom and
 * minimum/maximum. Each overrides ToString to print both values with short labels. ToString throws
 * if either value is null.
 */
using System.Runtime.CompilerServices;namespace NorreLia.Common.Basic
{public class PairOfValuesLR<T>{public T Left;public T Right;[MethodImpl(MethodImplOptions.NoInlining)]public override string ToString(){return("L:"+Left.ToString()+" - R:"+Right.ToString());}
}
public class PairOfValuesSE<T>{public T Start;public T End;[MethodImpl(MethodImplOptions.NoInlining)]public override string ToString(){return("S:"+Start.ToString()+" - E:"+End.ToString());}
}
public class PairOfValuesTB<T>{public T Top;public T Bottom;[MethodImpl(MethodImplOptions.NoInlining)]public override string ToString(){return("T:"+Top.ToString()+" - B:"+Bottom.ToString());}
}
/// <summary>
/// Prints the two values as "Min:" and "Max:", for example "Min:2 - Max:5".
/// </summary>
public class PairOfValuesXN<T>{public T Minimum;public T Maximum;[MethodImpl(MethodImplOptions.NoInlining)]public override string ToString(){return("Min:"+Minimum.ToString()+" - Max:"+Maximum.ToString());}
}
}
